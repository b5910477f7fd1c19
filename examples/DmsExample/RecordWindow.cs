/*
 * Shows the record lock and file download together. Once the window is visible it locks one fixed
 * record and, only if the lock leaves the record editable, fetches and opens that record's main
 * file. When the file was last downloaded elsewhere, the choice made in SelectMainFileWindow
 * decides whether the local copy is opened as it is, the file is fetched through
 * DowonloadEditFile, or it is fetched through DowonloadSaveTo.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Window;
using System;
using System.Windows.Forms;

namespace DmsExample
{
    /// <summary>
    /// Locks record R0001 (the status bar shows the lock) and downloads and opens its main file,
    /// asking first which copy to open when the file was last edited on another terminal.
    /// </summary>
    public class RecordWindow : DmsBaseForm
    {
        private readonly DmsRecordFile file = new DmsRecordFile("F0001", "pump-housing", "Pump housing", "R0001", 0, ".txt", "1");

        public RecordWindow()
        {
            // GamenId is what DmsWebRequest(DmsBaseForm) sends as PgId for requests made for this
            // form.
            GamenId = DmsCommonConstValue.FormId.Main;
            GenericEventAdd();
        }

        protected override void OnLoadVisibleAfter()
        {
            base.OnLoadVisibleAfter();
            HaitaLock(HAITA.RECORD_ID, new[] { file.RECORD_ID });
            // Nothing is downloaded unless the lock left the record editable.
            if (!isHaitaEditable()) return;

            string downloadPC = "";
            if (!file.CheckDowmloadPC(this, ref downloadPC)) return;
            file.DOWNLOAD_PC = downloadPC;
            // With no earlier download, or one made on this terminal, these defaults fetch the
            // file through DowonloadEditFile.
            bool local = false, edit = true;
            if (!file.IsLastDLEmpty() && !file.IsLastDLLocal())
            {
                var select = new SelectMainFileWindow(this, file, false);
                // When PreCheck is false the dialog is skipped and its current IsSelectLocal and
                // IsChangeMachine are used; a dialog closed without OK stops here.
                if (select.PreCheck() && select.ShowDialog(this) != DialogResult.OK) return;
                local = select.IsSelectLocal;
                edit = select.IsChangeMachine;
            }
            // A local choice opens the existing copy without downloading; for example, local false
            // and edit false call DowonloadSaveTo and then Open(true).
            if (local || (edit ? file.DowonloadEditFile(this) : file.DowonloadSaveTo(this)))
            {
                StatusMessageFromMessageId("I0001", file.FILE_NAME);
                try
                {
                    file.Open(!edit && !local);
                }
                catch (Exception ex)
                {
                    ShowException(ex);
                }
            }
        }
    }
}
