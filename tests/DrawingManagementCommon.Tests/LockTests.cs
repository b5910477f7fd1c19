/*
 * Checks record and search-condition locks taken through DmsBaseForm. In the first test two
 * logged-in users contend for one record; in the second, one form's lock list gets repeated,
 * released and keyless entries. Env.Login switches the current user, so later locks belong to
 * whoever logged in last. Lock state is read back through isHaitaEditable and the status bar text.
 */
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lock;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

public class LockTests
{
    /// <summary>
    /// Reads the lock message from the form's status bar; Single throws unless exactly one
    /// top-level control is named statusbar.
    /// </summary>
    static string LockText(DmsBaseForm form)
    {
        var bar = (ToolStrip)form.Controls.Find("statusbar", false).Single();
        return bar.Items["Lbl_Haita"].Text;
    }

    [Fact]
    public void Job07_RecordLockShownAndReleasedOnClose()
    {
        var user1 = Env.Login("user1", "user1pass");
        var first = new DmsBaseForm { GamenId = FormId.Main };
        first.Show();
        first.HaitaLock(HAITA.RECORD_ID, new[] { "R0001" });
        Assert.True(first.isHaitaEditable());
        Assert.Equal("編集可能です", LockText(first));

        var user2 = Env.Login("user2", "user2pass");
        using (var second = new DmsBaseForm { GamenId = FormId.Main })
        {
            second.Show();
            second.HaitaLock(HAITA.RECORD_ID, new[] { "R0001" });
            // The second user's lock on R0001 fails while the first form holds it, and the status
            // text begins with the holder's display name.
            Assert.False(second.isHaitaEditable());
            Assert.StartsWith("設計 一郎さんが", LockText(second));
            second.HaitaLock(HAITA.RECORD_ID, new[] { "R0003" });
            // isHaitaEditable(0) still reports false after R0003 is added, and the status text
            // still names the first user.
            Assert.False(second.isHaitaEditable(0));
            Assert.StartsWith("設計 一郎さんが", LockText(second));

            // Each user is a host of its own: the first one closes its form.
            UserInfo.SetInstance(user1);
            first.Close();
            UserInfo.SetInstance(user2);
            // Closing the first form as its own user releases R0001, so this retry succeeds.
            second.HaitaLock(HAITA.RECORD_ID, new[] { "R0001" });
            Assert.True(second.isHaitaEditable());
        }
    }

    [Fact]
    public void LockListKeepsOneEntryPerKeyAndItsCurrentEntry()
    {
        Env.Login("user1", "user1pass");
        using (var form = new DmsBaseForm { GamenId = FormId.SearchJoken })
        {
            form.Show();
            form.HaitaLock(HAITA.SEARCH_JOKEN, new[] { "S0001" });
            // Locking S0001 twice leaves a single entry, so there is nothing editable at index 1.
            form.HaitaLock(HAITA.SEARCH_JOKEN, new[] { "S0001" });
            Assert.True(form.isHaitaEditable(0));
            Assert.False(form.isHaitaEditable(1));
            form.HaitaRelese(HAITA.SEARCH_JOKEN, new[] { "S0001" });
            // After the release the list has no entry left, so index 0 is no longer editable.
            Assert.False(form.isHaitaEditable(0));

            // Releasing an entry before the current one, or one without keys, keeps the current entry.
            form.HaitaLock(HAITA.SEARCH_JOKEN, new[] { "S0002" });
            form.HaitaLock(HAITA.SEARCH_JOKEN, new[] { "S0003" });
            form.HaitaRelese(HAITA.SEARCH_JOKEN, new[] { "S0002" });
            Assert.True(form.isHaitaEditable());
            form.HaitaLock(HAITA.SEARCH_JOKEN, null);
            form.HaitaRelese(HAITA.SEARCH_JOKEN, null);
            Assert.True(form.isHaitaEditable());
        }
    }
}
