/*
 * Checks what a host reads at start from the loaded system tables and config file: label text and
 * icons, messages by id, option flags and the web server section. Three of the four tests reload
 * the tables first, so changes made by other tests do not carry over. The message test also shows
 * that, while a form is open, each message box's text is copied into that form's status message.
 */
using DrawingManagementCommon.Config;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Option;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

/// <summary>Labels, messages, options and the config file: what a host reads at start.</summary>
public class TextTests
{
    static TextTests() { Env.LoadSystemTables(); }

    [Fact]
    public void Job04_LabelsAndIcons()
    {
        Env.LoadSystemTables();
        Assert.Equal("ログイン", DmsLanguage.GetText(LabelId.login));
        // An unknown label id gives an empty string rather than an error.
        Assert.Equal("", DmsLanguage.GetText("noSuchLabel"));
        // The icon name is whatever the table holds for the label, so checkIn maps to checkout,
        // while download has none.
        Assert.Equal("checkout", DmsLanguage.GetIcon(LabelId.checkIn));
        Assert.Equal("", DmsLanguage.GetIcon(LabelId.download));

        var button = new DmsButton { LabelTypeId = LabelId.checkIn };
        Assert.Equal("チェックイン", button.Text);
        // Setting LabelTypeId fills Text, and fills Image only when the label has an icon.
        Assert.NotNull(button.Image);
        var plain = new DmsButton { LabelTypeId = LabelId.download };
        Assert.Equal("ダウンロード", plain.Text);
        Assert.Null(plain.Image);
        Assert.Equal("ファイル名", new DmsLabel { LabelTypeId = LabelId.fileName }.Text);
        Assert.Equal("削除", new DmsToolStripMenuItem { LabelTypeId = LabelId.delete }.Text);
    }

    [Fact]
    public void Job05_MessagesFromTableXmlOrId()
    {
        Env.LoadSystemTables();
        Assert.Equal("編集可能です", DmsMessage.GetMessageWithId("S0001"));
        // Arguments are formatted into the message; an id with no message comes back as the id
        // itself.
        Assert.Equal("ファイルが存在しません。(a.txt)", DmsMessage.GetMessageWithId("E0099", "a.txt"));
        Assert.Equal("Z9999", DmsMessage.GetMessageWithId("Z9999", "x"));
        Assert.True(DmsMessage.IsQuestion("Q0009") && DmsMessage.IsCritical("C0004") && DmsMessage.IsExclamation("E0001")
            && DmsMessage.IsWarning("W0001") && DmsMessage.IsInformation("I0001") && !DmsMessage.IsQuestion("I0001"));
        Assert.False(DmsMessage.IsCanContinu("C0006"));
        Assert.True(DmsMessage.IsCanContinu("E0061"));

        var english = SystemVariable.ApplicationLanguage;
        // With the language set to ENG, reloading the defaults still yields the Japanese text for
        // E0086.
        SystemVariable.ApplicationLanguage = "ENG";
        DmsMessage.LoadDefaultMessages();
        Assert.Equal("ファイルが登録されていません。", DmsMessage.GetMessageWithId("E0086"));
        SystemVariable.ApplicationLanguage = english;

        using (var form = new DmsBaseForm { GamenId = FormId.Main })
        {
            // The form gets GenericEventAdd before Show; while it is open, each message box's text
            // also becomes its StatusMessage.
            form.GenericEventAdd();
            form.Show();
            DialogResult answer = DialogResult.None;
            var shown = Env.Answering(DialogResult.Yes, () => answer = DMSMessageBox.ShowMessage("Q0009", "フォルダ"));
            Assert.Equal(DialogResult.Yes, answer);
            Assert.Equal(new[] { "フォルダを削除しますか？" }, shown);
            Assert.Equal("フォルダを削除しますか？", form.StatusMessage);

            Env.Answering(DialogResult.OK, () => form.ShowMessage("I0001", new[] { "保存" }));
            Assert.Equal("保存が正常に終了しました。", form.StatusMessage);
            form.StatusMessageFromMessageId("E0086");
            Assert.Equal("ファイルが登録されていません。", form.StatusMessage);
            // A blank id leaves the previous status message in place.
            form.StatusMessageFromMessageId(" ");
            Assert.Equal("ファイルが登録されていません。", form.StatusMessage);
            form.Close();
            // After Close the form no longer follows message boxes, so its status keeps the
            // earlier text.
            Env.Answering(DialogResult.OK, () => DMSMessageBox.ShowMessage("I0001", "保存"));
            Assert.Equal("ファイルが登録されていません。", form.StatusMessage);
        }
    }

    [Fact]
    public void Job06_OptionFlags()
    {
        Env.LoadSystemTables();
        Assert.True(OptionSettings.IsSaiban());
        Assert.False(OptionSettings.IsRecordNameEditable());
        Assert.False(OptionSettings.IsLicenseManagement());
        Assert.True(OptionSettings.IsCommonFolderTree());
        Assert.False(OptionSettings.IsWorkflow());
        Assert.True(OptionSettings.IsAttributeEditableMode);

        var saved = SystemTables.Options;
        // With no option table loaded, the flags fall back to defaults: IsSaiban and
        // IsAttributeEditableMode stay true, while IsCommonFolderTree turns false.
        SystemTables.Options = null;
        Assert.True(OptionSettings.IsSaiban());
        Assert.False(OptionSettings.IsCommonFolderTree());
        Assert.True(OptionSettings.IsAttributeEditableMode);
        SystemTables.Options = saved;
    }

    [Fact]
    public void Job28_WebServerSettingsFromTheConfigFile()
    {
        // Reads the server section through its configuration handler; an empty content type prints
        // as nothing after contenttype=.
        var setting = ((WebServerConfigurationSectionHandler)ConfigurationManager.GetSection("server")).websettingItem;
        Assert.Equal("http://127.0.0.1:18080", setting.Url);
        Assert.Equal("dms", setting.Context);
        Assert.Equal("", setting.Accept);
        Assert.Equal("url=http://127.0.0.1:18080, context=dms, contenttype=", setting.ToString());
    }
}
