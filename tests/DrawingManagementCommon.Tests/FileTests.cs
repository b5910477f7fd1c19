/*
 * Exercises record-file handling against the web API: checks before upload, downloads of work and
 * edit copies, the terminal that holds a file for editing, uploads, PDFs and bulk check-in. Each
 * test opens a logged-in base form through Screen and passes it as the owner of every file call.
 * Output goes into fresh folders from Folder. The dialogs a call raises come back as the message
 * list that Env.Answering returns. EditOnOtherTerminal and Offline change server-side and static
 * state, so the steps that follow them in a test depend on that order.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Record;
using DrawingManagementCommon.Trans;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

/// <summary>Files of records: checks, downloads, uploads, PDFs and the bulk check-in.</summary>
public class FileTests
{
    /// <summary>
    /// Logs in as user1 and shows a main-screen base form; callers dispose it with using, and a
    /// later Env.Login in the same test changes the user without a new form.
    /// </summary>
    static DmsBaseForm Screen()
    {
        Env.Login("user1", "user1pass");
        var form = new DmsBaseForm { GamenId = FormId.Main };
        form.Show();
        return form;
    }

    static string Folder(string name)
    {
        // The "N" format of a Guid has 32 hex digits and no hyphens; the first six are appended to
        // the name, so each call gets its own empty directory under Env.Home.
        string path = Path.Combine(Env.Home, name + Guid.NewGuid().ToString("N").Substring(0, 6));
        Directory.CreateDirectory(path);
        return path;
    }

    /// <summary>The same user takes a file for editing on another terminal.</summary>
    static void EditOnOtherTerminal(string fileId)
    {
        using (var req = new DmsWebRequest(UserInfo.GetInstance(), "G0002"))
        {
            req.WebAPI = WebAPIDefine.DownloadRealFile;
            req.SetParams("FILE_ID", fileId);
            req.SetParams("IS_EDIT", "1");
            // Overriding the Request.MachineName parameter with "OTHER-PC" while IS_EDIT is "1"
            // makes the server record that terminal as the editor of fileId for the current user;
            // the downloaded file goes to a throwaway folder.
            req.SetParams(Request.MachineName, "OTHER-PC");
            // Result blocks until the download task completes, so the server state is settled
            // before the caller goes on.
            Assert.True(req.DoDownload(Folder("other"), null, false, false).Result);
        }
    }

    /// <summary>Runs the action with the web API out of reach.</summary>
    static void Offline(Action action)
    {
        string url = SystemVariable.APIUrl;
        // Loopback port 1 leaves requests no server to reach; the finally restores the URL even
        // when an assertion inside the action throws, since APIUrl is static and every later
        // request reads it.
        SystemVariable.APIUrl = "http://127.0.0.1:1";
        try { action(); } finally { SystemVariable.APIUrl = url; }
    }

    [Fact]
    public void Job08_CheckAFileBeforeItIsRegistered()
    {
        string dir = Folder("check");
        FileInfo info;
        // Every call through check expects CheckFile to fail and returns the messages it showed,
        // each dismissed with OK; info is shared with the passing call at the end.
        Func<string, List<string>> check = path => Env.Answering(DialogResult.OK, () => Assert.False(DmsFileCheck.CheckFile(path, out info, true)));
        Assert.Equal(new[] { "ファイルが存在しません。(" + dir + "/none.dwg)" }, check(Path.Combine(dir, "none.dwg")));
        File.WriteAllText(Path.Combine(dir, "empty.dwg"), "");
        // An empty file is rejected with one message.
        Assert.Single(check(Path.Combine(dir, "empty.dwg")));
        File.WriteAllBytes(Path.Combine(dir, "big.dwg"), new byte[1024 * 1024 + 1]);
        // 1024 * 1024 + 1 is 1,048,577 bytes, one byte over 1 MB, and the message reports it as
        // 2MB, so the size shown is rounded up to whole megabytes.
        Assert.Equal(new[] { "ファイルサイズ(2MB)が上限(1MB)を超えています。" }, check(Path.Combine(dir, "big.dwg")));
        File.WriteAllText(Path.Combine(dir, "noext"), "x");
        Assert.Equal(new[] { "拡張子が取得できません。" }, check(Path.Combine(dir, "noext")));
        File.WriteAllText(Path.Combine(dir, "long.abcdefghijklmnopqrstu"), "x");
        // A 21-letter extension is refused as invalid, while .dwg below passes.
        Assert.Equal(new[] { "拡張子が不正です。(long.abcdefghijklmnopqrstu)" }, check(Path.Combine(dir, "long.abcdefghijklmnopqrstu")));
        string ok = Path.Combine(dir, "part.dwg");
        File.WriteAllText(ok, "x");
        // FileShare.None keeps the file locked for the block, so IsFileInUse reports true and
        // CheckFile fails with the in-use message; once the handle is closed the same path passes
        // and info describes it.
        using (File.Open(ok, FileMode.Open, FileAccess.Read, FileShare.None))
        {
            Assert.True(DmsFileCheck.IsFileInUse(new FileInfo(ok)));
            Assert.StartsWith("ファイルが使用中のためアップロードできません。", check(ok).Single());
        }
        Assert.True(DmsFileCheck.CheckFile(ok, out info, true));
        Assert.Equal("part.dwg", info.Name);
    }

    [Fact]
    public void Job09_DownloadOpenDeleteAndStampARecordFile()
    {
        using (var form = Screen())
        {
            var file = new DmsRecordFile("F0002", "pump-housing-notes", "Pump housing", "R0001", 0, ".txt", "2");
            // The work copy and the edit copy share a file name but sit in different folders, so
            // the steps below check them separately.
            string work = Path.Combine(file.Hidden_FilePath, file.Hidden_FileName);
            string edit = Path.Combine(file.Hidden_EditFilePath, file.Hidden_FileName);
            Assert.True(file.DowonloadSaveTo(form));
            Assert.Equal("Pump housing notes\n", File.ReadAllText(work));
            Assert.True(file.DowonloadEditFile(form));
            Assert.True(file.IsEditFileExists());

            // Open starts the program the system associates with the file, which can throw
            // Win32Exception where none is associated, so either outcome is accepted; Open(true)
            // leaves the work copy read-only, and the next DowonloadSaveTo must still succeed over
            // it.
            var opened = Record.Exception(() => file.Open(true));
            Assert.True(opened == null || opened is Win32Exception);
            Assert.True(File.GetAttributes(work).HasFlag(FileAttributes.ReadOnly));
            Assert.True(file.DowonloadSaveTo(form));

            string saveAs = Path.Combine(Folder("saveas"), "notes.txt");
            // The save dialog is answered with saveAs, and the completion notice is the only
            // message shown.
            var shown = Env.Answering(DialogResult.OK, () => file.DownloadSaveAs(form), saveAs);
            Assert.Equal("Pump housing notes\n", File.ReadAllText(saveAs));
            Assert.Equal(new[] { "名前を付けて保存が正常に終了しました。" }, shown);

            string at = Folder("at");
            Assert.True(file.DownloadSaveAt(form, at));
            Assert.True(File.Exists(Path.Combine(at, file.Hidden_FileName)));
            string backup = Folder("backup");
            Assert.True(file.DownloadBackupFile(form, true, false, backup));
            Assert.True(File.Exists(Path.Combine(backup, file.Hidden_FileName)));

            // SetFileUpdateTime stamps both the write and creation time of the edit copy with
            // FILE_UPD_TIME after ConvertDBTimeToLocalTimeZone, so both must equal the converted
            // value, not the raw one.
            file.FILE_UPD_TIME = new DateTime(2026, 1, 2, 12, 0, 0);
            file.SetFileUpdateTime(edit);
            Assert.Equal(file.ConvertDBTimeToLocalTimeZone(file.FILE_UPD_TIME.Value), File.GetLastWriteTime(edit));
            Assert.Equal(file.ConvertDBTimeToLocalTimeZone(file.FILE_UPD_TIME.Value), File.GetCreationTime(edit));

            // Delete removes the edit copy; a second Delete, with nothing left to remove, shows
            // exactly one message.
            file.Delete();
            Assert.False(File.Exists(edit));
            Assert.Single(Env.Answering(DialogResult.OK, () => file.Delete()));

            // With the server out of reach, saving at a folder falls back to the work copy.
            string fallback = Folder("fallback");
            Offline(() => Assert.False(file.DownloadSaveAt(form, fallback)));
            Assert.True(File.Exists(Path.Combine(fallback, file.Hidden_FileName)));
            string saveAsFallback = Path.Combine(fallback, "copy.txt");
            // Save As while offline still writes the same content.
            Offline(() => Env.Answering(DialogResult.OK, () => file.DownloadSaveAs(form), saveAsFallback));
            Assert.Equal("Pump housing notes\n", File.ReadAllText(saveAsFallback));

            // The work copy is still read-only from Open(true); its attributes are reset before
            // DeleteWorkFiles, which must leave the work folder under PrivateDataFileFolder empty.
            File.SetAttributes(work, FileAttributes.Normal);
            Assert.True(file.DeleteWorkFiles());
            Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(SystemVariable.PrivateDataFileFolder, "work")));

            var unknown = new DmsRecordFile("F9999", "none", "None", "R9999", 0, ".txt", "1");
            // An unknown file id fails with ResMessageId E0086; a default-constructed file fails
            // too, showing one message.
            Assert.False(unknown.DowonloadSaveTo(form, false));
            Assert.Equal("E0086", unknown.ResMessageId);
            var blank = new DmsRecordFile();
            Assert.Single(Env.Answering(DialogResult.OK, () => Assert.False(blank.DowonloadSaveTo(form))));
        }
    }

    [Fact]
    public void Job10_WhichTerminalLastDownloadedAFile()
    {
        using (var form = Screen())
        {
            var file = new DmsRecordFile("F0004", "bracket", "Bracket", "R0003", 1, ".txt", "1");
            string pc = null;
            // Before any edit download the server reports no terminal, so pc comes back as an
            // empty string, not null; after DowonloadEditFile it is this machine's name.
            Assert.True(file.CheckDowmloadPC(form, ref pc));
            Assert.Equal("", pc);
            Assert.True(file.DowonloadEditFile(form));
            Assert.True(file.CheckDowmloadPC(form, ref pc));
            Assert.Equal(Environment.MachineName, pc);
            file.DOWNLOAD_PC = pc;
            file.CO_USER_ID = "user1";
            // With DOWNLOAD_PC set to this machine and CO_USER_ID to the logged-in user, the file
            // counts as last downloaded here, not empty, and checked out by this user.
            Assert.True(file.IsLastDLLocal() && !file.IsLastDLEmpty() && file.IsUserCheckout());

            EditOnOtherTerminal("F0004");
            bool result = true;
            // Once another terminal holds the file, CheckDowmloadPC asks whether to continue: No
            // returns false with pc already set to OTHER-PC, Yes returns true.
            var shown = Env.Answering(DialogResult.No, () => result = file.CheckDowmloadPC(form, ref pc));
            Assert.False(result);
            Assert.Equal("OTHER-PC", pc);
            Assert.Equal(new[] { "bracketは他の端末(OTHER-PC)で編集中です。続けますか？" }, shown);
            Env.Answering(DialogResult.Yes, () => result = file.CheckDowmloadPC(form, ref pc));
            Assert.True(result);
            file.DOWNLOAD_PC = pc;
            Assert.False(file.IsLastDLLocal());

            // With the server unreachable the check returns false and leaves C0006 in
            // ResMessageId.
            Offline(() => Assert.False(file.CheckDowmloadPC(form, ref pc, false)));
            Assert.Equal("C0006", file.ResMessageId);
        }
    }

    [Fact]
    public void Job11_UploadARecordFile()
    {
        using (var form = Screen())
        {
            var file = new DmsRecordFile("F0005", "cover", "Cover", "R0004", 0, ".txt", "1");
            // Upload before the file was downloaded for editing fails with a single message.
            Assert.Single(Env.Answering(DialogResult.OK, () => Assert.False(file.Upload(form))));
            Assert.True(file.DowonloadEditFile(form));
            Assert.True(file.DowonloadSaveTo(form));
            string work = Path.Combine(file.Hidden_FilePath, file.Hidden_FileName);
            // The revised text goes into the work copy, which Upload sends and then deletes; the
            // next download returns the revised text.
            File.WriteAllText(work, "Cover drawing, revised\n");
            Assert.True(file.Upload(form));
            Assert.False(File.Exists(work));
            Assert.Equal("F0005", file.SuccessFiles.Single().FILE_ID);
            Assert.True(file.DowonloadSaveTo(form));
            Assert.Equal("Cover drawing, revised\n", File.ReadAllText(work));

            // Another user may not upload a file that user1 is editing.
            Env.Login("user2", "user2pass");
            // user2 gets the work copy but cannot upload it, because user1 still holds the file
            // for editing on this same machine: ErrorFiles holds E0061 and the message names this
            // terminal.
            var other = new DmsRecordFile("F0005", "cover", "Cover", "R0004", 0, ".txt", "1");
            Assert.True(other.DowonloadSaveTo(form));
            var shown = Env.Answering(DialogResult.OK, () => Assert.False(other.Upload(form)));
            Assert.Equal("E0061", other.ErrorFiles.Single().MessageId);
            Assert.Equal(new[] { "他の端末(" + Environment.MachineName + ")で編集中です。" }, shown);
        }
    }

    [Fact]
    public void Job12_DownloadARecordPdfAndSaveIt()
    {
        using (var form = Screen())
        {
            var pdf = new DmsRecordFilePDF("R0002", 2, "Valve 図面");
            // By default the PDF is named after the title given to the constructor, "Valve 図面"
            // becoming "Valve 図面.pdf"; with the fourth argument true it is named from record id
            // and number, "R0002" and 2 becoming "R0002_2.pdf".
            Assert.True(pdf.DownloadPdf(form));
            Assert.Equal("Valve 図面.pdf", pdf.Hidden_PdfFileName);
            Assert.True(pdf.DownloadPdf(form, false, false, true));
            Assert.Equal("R0002_2.pdf", pdf.Hidden_PdfFileName);
            Assert.True(File.Exists(Path.Combine(pdf.Hidden_PdfPath, pdf.Hidden_PdfFileName)));
            string at = Folder("pdf");
            Assert.True(pdf.DownloadSavePdfAt(form, at));
            // The saved copy carries the title name whatever name the last download used, and it
            // starts with the %PDF header.
            Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(at, "Valve 図面.pdf")));

            string saveAs = Path.Combine(Folder("pdfas"), "valve.pdf");
            bool saved = false;
            var shown = Env.Answering(DialogResult.OK, () => saved = pdf.DownloadSavePdfAs(form), saveAs);
            Assert.True(saved);
            Assert.True(File.Exists(saveAs));
            Assert.Equal(new[] { "名前を付けて保存が正常に終了しました。" }, shown);

            var unknown = new DmsRecordFilePDF("R9999", 0, "None");
            // With the third argument true, an unknown record shows one message and leaves E0086
            // in MessageId.
            shown = Env.Answering(DialogResult.OK, () => Assert.False(unknown.DownloadSavePdfAt(form, at, true)));
            Assert.Equal("E0086", unknown.MessageId);
            Assert.Single(shown);
        }
    }

    [Fact]
    public void Job13_BulkUploadAndCheckIn()
    {
        using (var form = Screen())
        {
            // here gets a revised edit copy; notes, on the same record R0005, is only downloaded
            // for editing; F0007 is taken over by another terminal before the check-in.
            var here = new DmsRecordFile("F0006", "shaft", "Shaft", "R0005", 3, ".txt", "1");
            Assert.True(here.DowonloadEditFile(form));
            File.WriteAllText(Path.Combine(here.Hidden_EditFilePath, here.Hidden_FileName), "Shaft drawing, revised\n");
            var notes = new DmsRecordFile("F0008", "shaft-notes", "Shaft", "R0005", 3, ".txt", "0");
            Assert.True(notes.DowonloadEditFile(form));
            EditOnOtherTerminal("F0007");

            var bulk = new DmsCheckInUpload(form);
            bulk.Add(here);
            bulk.Add(new DmsRecordFile("F0007", "gear", "Gear", "R0006", 0, ".txt", "1"));
            bool result = false;
            // Answered Yes, the check-in shows two messages: a confirmation that lists shaft and
            // names gear as excluded with its reason, then the completion notice.
            var shown = Env.Answering(DialogResult.Yes, () => result = bulk.FileUploadCheckIn(true, true));
            Assert.True(result);
            Assert.Equal(2, shown.Count);
            // Replacing Environment.NewLine makes the prefix match whatever line ending the
            // platform uses.
            Assert.StartsWith("次のファイルをアップロードしますか？\r\nshaft", shown[0].Replace(Environment.NewLine, "\r\n"));
            Assert.Contains("他の端末(OTHER-PC)で編集中です。 (gear)", shown[0]);
            Assert.Equal("チェックインが正常に終了しました。", shown[1]);
            // The checked-in edit copy is removed, and only gear counts as excluded.
            Assert.False(here.IsEditFileExists());
            Assert.Equal(1, bulk.ExcludedCount);
            string pc = null;
            // notes was never added to the bulk, yet after the check-in the server reports no
            // terminal for it.
            Assert.True(notes.CheckDowmloadPC(form, ref pc));
            Assert.Equal("", pc);

            // Nothing left here to check in: only the excluded file, reported with its reason.
            var again = new DmsCheckInUpload(form);
            shown = Env.Answering(DialogResult.Yes, () => result = again.FileUpload(new[] { "R0005", "R0006" }, true, false));
            Assert.False(result);
            Assert.StartsWith("アップロードできなかったファイルがあります。", shown.Single());
            Assert.Contains("他の端末(OTHER-PC)で編集中です。 (gear)", shown.Single());
        }
    }
}
