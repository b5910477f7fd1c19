/*
 * Covers login by password and by saved ticket, licence checking and per-screen access levels,
 * against the test server that Env sets up. Env.Login authenticates and makes that user current.
 * Env.Answering presses the given button on each message box raised inside the action and returns
 * their texts, so failure paths run without anyone at the screen.
 */
using DrawingManagementCommon.Common;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Utility;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

public class LoginTests
{
    /// <summary>
    /// The static constructor loads the system tables once, before any test in the class runs.
    /// </summary>
    static LoginTests() { Env.LoadSystemTables(); }

    [Fact]
    public void Job01_LogInWithUserIdAndPassword()
    {
        var user = Env.Login("user1", "user1pass");
        Assert.Equal("設計 一郎", user.UserName);
        Assert.False(user.AdminFlg);
        // The ticket is the encrypted concatenation of the user's random key and processing date,
        // so the test can recompute it.
        Assert.Equal(StringUtility.Encryption(user.RandamKey + user.ShoriDate), user.LoginTicket);
        Assert.Equal(4, user.Rolls.Rows.Count);

        var wrong = new TestUser();
        bool ok = true;
        var shown = Env.Answering(DialogResult.OK, () => ok = wrong.Authenticate("user1", "nope", "JPN", "G0001"));
        Assert.False(ok);
        Assert.Equal(new[] { "認証に失敗しました。" }, shown);
        // A failed password shows exactly one message and leaves the user name empty.
        Assert.Equal("", wrong.UserName);
    }

    [Fact]
    public void Job01_LicenceManagementReadsTheRefusal()
    {
        var option = Env.Server.Options.First(o => (string)o["OPTION_ID"] == "LICENSE_MANAGEMENT");
        // Turning the licence option on and reloading the tables makes login run the licence
        // check, which the test server refuses with a code and a message.
        option["OPTION_VALUE"] = "1";
        try
        {
            Env.LoadSystemTables();
            var user = Env.Login("user1", "user1pass");
            Assert.False(user.CheckLicense);
            Assert.False(user.CountCheck);
            Assert.NotEqual(0, user.LicenseErrorCode);
            Assert.False(string.IsNullOrEmpty(user.LicenseErrorMsg));
        }
        finally
        {
            // Restored in finally, so later tests that expect licence management off see the
            // original tables even when an assertion fails.
            option["OPTION_VALUE"] = "0";
            Env.LoadSystemTables();
        }
    }

    [Fact]
    public void Job02_LogInAgainWithTheSavedTicket()
    {
        var user = Env.Login("user1", "user1pass");
        var ticket = new DmsLoginTicket();
        // Deleting first makes the existence checks independent of any ticket left by an earlier
        // run.
        ticket.DeleteTicket();
        Assert.False(ticket.isExist());
        ticket.writeTicketInfo();
        Assert.True(ticket.isExist());

        var saved = new DmsLoginTicket();
        saved.ReadTicketInfo();
        Assert.Equal(user.LoginTicket, saved.LoginTicket);
        Assert.True(new TestUser().AuthenticateTicket("user1", saved.LoginTicket, saved.ShoriDate, "G0001"));

        bool ok = true;
        // Replace swaps every occurrence of the first character for 'a', or for 'b' when it
        // already is 'a', so the tampered ticket always differs from the saved one.
        var shown = Env.Answering(DialogResult.OK, () => ok = new TestUser().AuthenticateTicket("user1", saved.LoginTicket.Replace(saved.LoginTicket[0], saved.LoginTicket[0] == 'a' ? 'b' : 'a'), saved.ShoriDate, "G0001"));
        Assert.False(ok);
        Assert.Single(shown);
        saved.DeleteTicket();
        Assert.False(saved.isExist());
    }

    [Fact]
    public void Job03_ScreenRightsFromTheRoleTable()
    {
        var user = Env.Login("user1", "user1pass");
        Assert.Equal(SECURITY.WRITEDELETE, user.getAccessLevel(FormId.Main));
        Assert.Equal(SECURITY.WRITE, user.getAccessLevel(FormId.Property));
        Assert.Equal(SECURITY.READ, user.getAccessLevel(FormId.SearchJoken));
        Assert.Equal(SECURITY.NG, user.getAccessLevel(FormId.ZokuseiMaster));
        Assert.Equal(SECURITY.NG, user.getAccessLevel(FormId.Option));
        // checkAccessLevel needs the exact level, while checkAccessLevelOver accepts any level at
        // or above it. So WRITE fails the first check for READ and passes the second.
        Assert.False(user.checkAccessLevel(FormId.Property, SECURITY.READ));
        Assert.True(user.checkAccessLevelOver(FormId.Property, SECURITY.READ));
        Assert.False(user.checkAccessLevelOver(FormId.Property, SECURITY.WRITEDELETE));

        using (var form = new DmsBaseForm { GamenId = FormId.Property })
        {
            Assert.True(form.isAccessWritable());
            Assert.False(form.isAccessDeletable());
            Assert.False(form.isAccessReadOnly());
            form.ShowForm();
            Assert.True(form.Visible);
        }
        using (var form = new DmsBaseForm { GamenId = FormId.ZokuseiMaster })
        {
            // Without rights, ShowForm only shows the refusal message and the form stays hidden;
            // ShowDialogForm behaves the same.
            var shown = Env.Answering(DialogResult.OK, () => form.ShowForm());
            Assert.False(form.Visible);
            Assert.Equal(new[] { "表示に対して十分な権限がありません。" }, shown);
            Env.Answering(DialogResult.OK, () => form.ShowDialogForm());
            Assert.False(form.Visible);
        }
    }
}
