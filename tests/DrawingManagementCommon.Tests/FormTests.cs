/*
 * Tests the shared WinForms layer on real, shown forms. It covers exception reporting to a dialog
 * and a server log, and the context menus and events of folder-tree nodes. It also checks the base
 * form's title, status bar, generic event, child windows and control disabling, the dialog that
 * chooses between the terminal and server copy, and attribute input with its validation. Find and
 * Check turn controls and validation failures into values the asserts compare, and Attribute
 * builds the one-row table that DmsZokuseiInput.Set reads. Dialogs are answered and collected
 * through Env.Answering, and Env.Login sets the user that menus and log entries reflect.
 */
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Window;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Velmeren.Common.Exception;
using Xunit;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

/// <summary>The base form and what is built on it: tree nodes, the copy chooser, attribute input, error reports.</summary>
public class FormTests
{
    /// <summary>
    /// A static constructor runs once, before the first test in this class uses it, so every test
    /// sees the tables loaded.
    /// </summary>
    static FormTests() { Env.LoadSystemTables(); }

    static T Find<T>(Control parent, string name) where T : Control
    {
        // Controls.Find with true searches nested containers too; Single makes the helper throw
        // when the name matches no control or more than one.
        return (T)parent.Controls.Find(name, true).Single();
    }

    [Fact]
    public void Job16_ReportAnException()
    {
        Env.Login("user1", "user1pass");
        string log = Path.Combine(Env.Home, "serverlog", "ErrorLogger.log");
        // doAsyncShow shows the message at once and writes the log entry in the background, so the
        // loop polls up to 100 times at 50 ms, five seconds in all, checking existence first
        // because the log may not exist yet.
        var shown = Env.Answering(DialogResult.OK, () => DmsSendException.doAsyncShow(new InvalidOperationException("disk on fire"), "G0002"));
        Assert.Equal(new[] { "予期せぬエラーが発生しました。" + Environment.NewLine + "エラー内容:disk on fire" }, shown);
        for (int i = 0; i < 100 && !(File.Exists(log) && File.ReadAllText(log).Contains("disk on fire")); i++) Thread.Sleep(50);
        // Each entry is one JSON line; the last one belongs to this exception and carries its
        // type, the logged-in user and the given screen id.
        string entry = File.ReadAllLines(log).Last();
        Assert.Contains("\"ExceptionType\":\"System.InvalidOperationException\"", entry);
        Assert.Contains("\"UserId\":\"user1\"", entry);
        Assert.Contains("\"PgId\":\"G0002\"", entry);
        // doAsync takes the user id as an argument, so the entry names user2 though user1 is
        // logged in; the log exists by now, so this wait drops the existence check.
        Env.Answering(DialogResult.OK, () => DmsSendException.doAsync(new InvalidOperationException("disk on ice"), "user2", "G0003"));
        for (int i = 0; i < 100 && !File.ReadAllText(log).Contains("disk on ice"); i++) Thread.Sleep(50);
        Assert.Contains("\"UserId\":\"user2\"", File.ReadAllLines(log).Last());

        // ShowMessage turns a LogicException into its message text, with the argument 図番 put into
        // the E0001 text.
        shown = Env.Answering(DialogResult.OK, () => DMSMessageBox.ShowMessage(new LogicException("E0001", "図番")));
        Assert.Equal(new[] { "図番を入力してください。" }, shown);
    }

    [Fact]
    public void Job17_FolderTreeNodeMenusAndEvents()
    {
        Env.Login("user1", "user1pass");
        // The nodes are placed in a TreeView on a shown form before their menus are built; the
        // folder is owned by user1 and holds one file node.
        var tree = new TreeView { LabelEdit = true, Dock = DockStyle.Fill };
        var root = new DmsNodeItem { FOLDER_ID = "0", FOLDER_NAME = "一時保管", FOLDER_TYPE = FOLDER_TYPE.TEMP_FOLDER };
        var folder = new DmsNodeItem { FOLDER_ID = "F1", FOLDER_NAME = "作業中", FOLDER_TYPE = FOLDER_TYPE.TEMP_FOLDER, FOLDER_OWNER = "user1", DOC_KIND_KBN = "" };
        var file = new DmsNodeItem { FOLDER_ID = "F2", FOLDER_NAME = "pump", FOLDER_TYPE = FOLDER_TYPE.TEMP_FILE, RECORD_ID = "R0001", FILE_ID = "F0001", DOC_KIND_KBN = ".txt", ZOKUSEI_KOMOKU_NAME = "材質", ZOKUSEI_SELECT_VALUE = "SUS304" };
        root.Nodes.Add(folder);
        folder.Nodes.Add(file);
        tree.Nodes.Add(root);
        using (var form = new Form())
        {
            form.Controls.Add(tree);
            form.Show();
            folder.setContextMenu();
            var items = folder.ContextMenuStrip.Items;
            // The folder menu has six entries, the empty text being the separator; for the owner
            // the first three are enabled and 表示項目設定 is not, and label editing is allowed.
            Assert.Equal(new[] { "フォルダ追加", "名前の変更", "削除", "表示項目設定", "", "最新の情報に更新" }, items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.Equal(new[] { true, true, true, false }, items.Cast<ToolStripItem>().Take(4).Select(i => i.Enabled));
            Assert.True(folder.IsLabelEdit);

            object deleted = null, renamed = null;
            folder.DeleteFolder += (s, e) => deleted = s;
            folder.RenameFolder += (s, e) => renamed = s;
            // Clicking 削除 first asks for confirmation: No raises nothing, Yes raises DeleteFolder
            // with the node as sender.
            var shown = Env.Answering(DialogResult.No, () => items[2].PerformClick());
            Assert.Equal(new[] { "ファイルと配下を削除しますか？" }, shown);
            Assert.Null(deleted);
            Env.Answering(DialogResult.Yes, () => items[2].PerformClick());
            Assert.Same(folder, deleted);
            // Renaming raises RenameFolder and puts the node into label editing; TreeNode.EndEdit
            // takes a cancel flag, so true cancels that edit.
            items[1].PerformClick();
            Assert.Same(folder, renamed);
            Assert.True(folder.IsEditing);
            folder.EndEdit(true);

            file.setContextMenu();
            Assert.Equal(new[] { true, false, true, true, true, true }, file.ContextMenuStrip.Items.Cast<ToolStripItem>().Take(6).Select(i => i.Enabled));
            // getData returns the node's fields as data, including the file id, the selected
            // attribute value and the folder type.
            var node = file.getData();
            Assert.Equal("F0001", node.FILE_ID);
            Assert.Equal("SUS304", node.ZOKUSEI_SELECT_VALUE);
            Assert.Equal(FOLDER_TYPE.TEMP_FILE, node.FOLDER_TYPE);

            // Menu state is computed when setContextMenu runs, so it is rebuilt after logging in
            // as user2; a folder owned by someone else gets its first three entries disabled and
            // no label editing.
            Env.Login("user2", "user2pass");
            folder.setContextMenu();
            Assert.Equal(new[] { false, false, false }, folder.ContextMenuStrip.Items.Cast<ToolStripItem>().Take(3).Select(i => i.Enabled));
            Assert.False(folder.IsLabelEdit);

            // For a folder owned by SYSTEM_INIT, admin may use the first entry while user1 gets
            // all of the first four menu items disabled; OfType skips the separator.
            var fixedFolder = new DmsNodeItem { FOLDER_ID = "S1", FOLDER_NAME = "標準", FOLDER_TYPE = FOLDER_TYPE.FILTER_FOLDER, FOLDER_OWNER = SYSTEM_INIT, DOC_KIND_KBN = "" };
            Env.Login("admin", "adminpass");
            fixedFolder.setContextMenu();
            Assert.True(fixedFolder.ContextMenuStrip.Items[0].Enabled);
            Env.Login("user1", "user1pass");
            fixedFolder.setContextMenu();
            Assert.All(fixedFolder.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Take(4), i => Assert.False(i.Enabled));
        }
    }

    [Fact]
    public void Job18_BaseFormTitleStatusEventsChildrenAndDisable()
    {
        Env.Login("user1", "user1pass");
        var box = new DmsTextBox { Name = "box" };
        // With BeforeLoadControlDisable the controls on panel are already disabled when Load runs
        // and the text box is read-only; SetEnabled(true) at the end reverses both.
        using (var form = new DmsBaseForm { GamenId = FormId.Main, BeforeLoadControlDisable = true })
        {
            form.panel.Controls.Add(box);
            bool enabledAtLoad = true;
            form.Load += (s, e) => enabledAtLoad = box.Enabled;
            form.Show();
            Assert.False(enabledAtLoad);
            Assert.True(box.ReadOnly);
            Assert.NotNull(form.Icon);
            // The default title is the screen name, then the system name; TitleFormat "{1} - {0}"
            // puts {1}, the system name, first and {0}, the screen name, second.
            Assert.Equal("メイン Drawing Management System", form.Text);
            form.TitleFormat = "{1} - {0}";
            Assert.Equal("Drawing Management System - メイン", form.Text);
            // SetCustomTitle appends " - R0001" to the formatted title; with TitleFormat empty and
            // arguments (true, false) the text goes in front instead, and with false alone it
            // replaces the whole title.
            form.SetCustomTitle("R0001");
            Assert.Equal("Drawing Management System - メイン - R0001", form.Text);
            form.TitleFormat = "";
            form.SetCustomTitle("R0001", true, false);
            Assert.Equal("R0001 - メイン Drawing Management System", form.Text);
            form.SetCustomTitle("R0001", false);
            Assert.Equal("R0001", form.Text);

            // StatusMessage writes into the Lbl_Message item of the form's only ToolStrip;
            // ClearStatusAll empties it.
            form.StatusMessage = "保存しました";
            Assert.Equal("保存しました", form.Controls.OfType<ToolStrip>().Single().Items["Lbl_Message"].Text);
            form.ClearStatusAll();
            Assert.Equal("", form.Controls.OfType<ToolStrip>().Single().Items["Lbl_Message"].Text);

            // With no handler attached, RaiseGenericEvent throws NotImplementedException; with one
            // it returns the handler's Cancel, true for key "Stop" and false for "Refresh" even
            // with arguments.
            Assert.Throws<NotImplementedException>(() => form.RaiseGenericEvent("Refresh"));
            form.Generic += (s, e) => e.Cancel = e.Key == "Stop";
            Assert.True(form.RaiseGenericEvent("Stop"));
            Assert.False(form.RaiseGenericEvent("Refresh", new object[] { 1 }));

            var child = new DmsBaseForm { GamenId = FormId.Property };
            // ShowForm registers the child in the owner's ChildWindows and sets its OwnerForm;
            // closing the child removes it from the list.
            child.ShowForm(form);
            Assert.True(child.Visible);
            Assert.Same(child, form.ChildWindows.Single());
            Assert.Same(form, child.OwnerForm);
            child.Close();
            Assert.Empty(form.ChildWindows);

            form.SetEnabled(true);
            Assert.True(box.Enabled);
            Assert.False(box.ReadOnly);
        }
    }

    [Fact]
    public void Job19_ChooseTheLocalOrServerCopy()
    {
        Env.Login("user1", "user1pass");
        using (var form = new DmsBaseForm { GamenId = FormId.Main })
        {
            form.Show();
            var file = new DmsRecordFile("F0003", "valve", "Valve 図面", "R0002", 2, ".txt", "1") { DOWNLOAD_PC = "OTHER-PC", FILE_UPD_TIME = new DateTime(2026, 3, 4, 5, 6, 7) };
            // PreCheck refuses a default-constructed file.
            Assert.False(new SelectMainFileWindow(form, new DmsRecordFile(), false).PreCheck());

            // For a file last downloaded on OTHER-PC with no edit copy here, the window shows the
            // server time converted to local time as yyyy/MM/dd HH:mm:ss, defaults to the server
            // copy and warns that OTHER-PC stays the edit terminal.
            var window = new SelectMainFileWindow(form, file, false);
            Assert.True(window.PreCheck());
            Assert.Equal("サーバーのファイルの更新日時", Find<Label>(window, "Lbl_NameS").Text);
            Assert.Equal("端末のファイルの更新日時", Find<Label>(window, "Lbl_NameL").Text);
            Assert.Equal(file.ConvertDBTimeToLocalTimeZone(file.FILE_UPD_TIME.Value).ToString("yyyy/MM/dd HH:mm:ss"), Find<Label>(window, "Lbl_ModTimeS").Text);
            Assert.Equal("Valve 図面は他の端末(OTHER-PC)で編集された版があります。", window.Lbl_Message.Text);
            Assert.False(window.IsSelectLocal);
            Assert.Equal("サーバーのファイルを開きます。編集端末はOTHER-PCのままです。", Find<Label>(window, "Lbl_Warning").Text);

            // Once an edit copy exists on this terminal, a new window defaults to the local copy.
            Directory.CreateDirectory(file.Hidden_EditFilePath);
            File.WriteAllText(Path.Combine(file.Hidden_EditFilePath, file.Hidden_FileName), "local copy");
            var withLocal = new SelectMainFileWindow(form, file, false);
            Assert.True(withLocal.PreCheck());
            Assert.True(withLocal.IsSelectLocal);
            Assert.Equal("端末のファイルを開きます。編集端末はOTHER-PCのままです。", Find<Label>(withLocal, "Lbl_Warning").Text);
            DialogResult result = DialogResult.None;
            // The other callback acts on the shown dialog: it picks the server copy and the
            // terminal change and clicks OK, after which both flags and the warning follow that
            // choice.
            Env.Answering(DialogResult.OK, () => result = withLocal.ShowDialog(form), other: f =>
            {
                Find<RadioButton>(f, "Rad_OpenServer").Checked = true;
                Find<RadioButton>(f, "Rad_ChgYes").Checked = true;
                Find<Button>(f, "Btn_OK").PerformClick();
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.False(withLocal.IsSelectLocal);
            Assert.True(withLocal.IsChangeMachine);
            Assert.Equal("サーバーのファイルで端末のファイルを上書きし、編集端末をOTHER-PCからこの端末に移します。", Find<Label>(withLocal, "Lbl_Warning").Text);
            // Delete removes the edit copy written above.
            file.Delete();
        }
    }

    static DataRow Attribute(string type, string value, string must = "0", int length = 10, int intDigits = 0, int decDigits = 0, DataTable selectList = null, string selectOnly = "0")
    {
        // Builds a one-row table with the columns DmsZokuseiInput.Set reads; SELECT_LIST and
        // SAIBAN_LIST hold nested tables, and a missing selectList goes in as DBNull because a
        // DataRow column rejects null.
        var t = new DataTable();
        foreach (var c in new[] { "INPUT_TYPE", "LENGTH", "LENGTH_INT", "LENGTH_DEC", "MEMO", "INPUT_FORM", "ZOKUSEI_KOMOKU_NAME", "MUST_INPUT_FLG", "INPUT_DISABLED_FLG",
            "SELECT_ONLY_FLG", "ZOKUSEI_GROUP_ID", "ZOKUSEI_GROUP_NAME", "ZOKUSEI_KOMOKU_ID", "IME_MODE", "ZOKUSEI_VALUE", "ZOKUSEI_SELECT_ID" }) t.Columns.Add(c);
        t.Columns.Add("SELECT_LIST", typeof(DataTable));
        t.Columns.Add("SAIBAN_LIST", typeof(DataTable));
        var row = t.NewRow();
        row["INPUT_TYPE"] = type; row["LENGTH"] = length; row["LENGTH_INT"] = intDigits; row["LENGTH_DEC"] = decDigits;
        row["MEMO"] = ""; row["INPUT_FORM"] = ""; row["ZOKUSEI_KOMOKU_NAME"] = "項目"; row["MUST_INPUT_FLG"] = must; row["INPUT_DISABLED_FLG"] = "0";
        row["SELECT_ONLY_FLG"] = selectOnly; row["ZOKUSEI_GROUP_ID"] = "G1"; row["ZOKUSEI_GROUP_NAME"] = "基本"; row["ZOKUSEI_KOMOKU_ID"] = "K1";
        row["IME_MODE"] = "0"; row["ZOKUSEI_VALUE"] = value; row["ZOKUSEI_SELECT_ID"] = ""; row["SELECT_LIST"] = (object)selectList ?? DBNull.Value;
        t.Rows.Add(row);
        return row;
    }

    static string Check(DmsZokuseiInput input)
    {
        // Returns null when Validate passes, otherwise the message id and arguments as
        // "id:arg,arg"; an exception other than LogicException fails the test at the cast.
        var ex = Record.Exception(() => input.Validate());
        return ex == null ? null : ((LogicException)ex).MessageId + ":" + string.Join(",", ((LogicException)ex).Args);
    }

    [Fact]
    public void Job25_AttributeInputSetUpValueAndValidation()
    {
        var select = new DataTable();
        select.Columns.Add("ZOKUSEI_SELECT_VALUE");
        select.Columns.Add("ZOKUSEI_SELECT_ID");
        select.Rows.Add("鉄", "1");
        select.Rows.Add("銅", "2");
        var number = new DmsZokuseiInput();
        var text = new DmsZokuseiInput();
        var date = new DmsZokuseiInput();
        var check = new DmsZokuseiInput();
        var combo = new DmsZokuseiInput();
        number.Set(Attribute("3", "12.5", "1", intDigits: 3, decDigits: 1));
        text.Set(Attribute("1", "", "1", length: 5));
        date.Set(Attribute("2", "2026/12/13"));
        check.Set(Attribute("4", "1"));
        combo.Set(Attribute("6", "銅", selectList: select, selectOnly: "1"));
        using (var form = new Form())
        {
            form.Controls.AddRange(new Control[] { number, text, date, check, combo });
            form.Show();
            Assert.Equal("項目", number.Label);
            Assert.Equal("基本", number.Zokusei_Group_Name);
            Assert.True(number.Required);
            Assert.IsType<DmsNumber>(number.GetValueControl());
            Assert.Equal("12.5", number.Value);
            Assert.Null(Check(number));
            number.Value = "1234";
            // 1234 exceeds 3 integer digits, so E0007 carries the label "基本 : 項目" (group, then
            // item), the range -999.9 to 999.9 and the value, and the control turns Salmon.
            Assert.Equal("E0007:基本 : 項目,-999.9,999.9,1234", Check(number));
            Assert.Equal(Color.Salmon, number.GetValueControl().BackColor);
            number.Value = "1.25";
            // 1.25 fits the range but has 2 decimals against 1 allowed, giving E0089 with 1,2.
            Assert.Equal("E0089:基本 : 項目,1,2", Check(number));

            // Required and empty gives E0001; "abcdef" is 6 characters against a length of 5,
            // giving E0004 with 5,6.
            Assert.Equal("E0001:基本 : 項目", Check(text));
            text.Value = "abcdef";
            Assert.Equal("E0004:基本 : 項目,5,6", Check(text));
            text.Value = "abc";
            Assert.Null(Check(text));

            Assert.Equal("2026/12/13", date.Value);
            Assert.Equal("1", check.Value);
            Assert.Equal("銅", combo.Value);
            Assert.Null(Check(combo));
            ((DmsComboBox)combo.GetValueControl()).SelectedIndex = -1;
            ((DmsComboBox)combo.GetValueControl()).Text = "金";
            // In a select-only combo, clearing the selection and typing 金, which is not in the
            // list, fails with E0028.
            Assert.Equal("E0028:基本 : 項目", Check(combo));
        }
    }
}
