/*
 * Saves a record's PDF to a place the user chooses. The two save methods first call the inherited
 * DownloadPdf. Only if that succeeds do they copy the file at Hidden_PdfPath and
 * Hidden_PdfFileName to the target, named after the record with unsafe characters replaced. Each
 * failure sets ResMessageId and ResMessageArgs and returns false, and the message is shown only
 * when isMessageBox is true. DownloadSavePdfAs asks for the target with a save dialog, while
 * DownloadSavePdfAt takes a folder and shows nothing by default.
 */
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Node;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagementCommon.Files
{
    /// <summary>
    /// PDFQ U Ch@[
    /// </summary>
    public class DmsRecordFilePDF : DmsRecordFile
    {
        /// <summary>
        /// RROXgN^
        /// </summary>
        public DmsRecordFilePDF() { }
        /// <summary>
        /// RROXgN^  
        /// </summary>
        /// <param name="recordId">RCh</param>
        /// <param name="kaiteiNo">C[Ԃ</param>
        /// <param name="recordName">R[h</param>
        public DmsRecordFilePDF(string recordId, int kaiteiNo, string recordName) : this()
        {
            // This constructor sets only these three members. Other constructors hand a node, a
            // row or the full set of ids to the base class.
            RECORD_ID = recordId;
            KAITEI_NO = kaiteiNo;
            RECORD_NAME = recordName;
        }
        /// <summary>
        /// Each of the characters \ / : * ? " &lt; &gt; | becomes an underscore, so "A/B:1" becomes
        /// "A_B_1". A null or blank name gives an empty string, and the saved file is then named
        /// with just the extension.
        /// </summary>
        public string RecordNameSecure
        {
            get
            {
                if (string.IsNullOrWhiteSpace(RECORD_NAME))
                    return string.Empty;
                else
                    return System.Text.RegularExpressions.Regex.IsMatch(RECORD_NAME, "[\\\\/:*?\"<>|]")
                      ? System.Text.RegularExpressions.Regex.Replace(RECORD_NAME, "[\\\\/:*?\"<>|]", "_")
                      : RECORD_NAME;
            }
        }
        /// <summary>
        /// RROXgN^  
        /// </summary>
        /// <param name="node">m[hIuWFNg</param>
        public DmsRecordFilePDF(DmsNode node) : base(node) { }

        /// <summary>
        /// RROXgN^  
        /// </summary>
        /// <param name="row">tf[^[ItWi</param>
        public DmsRecordFilePDF(DataRow row) : base(row) { }
        ///  <summary>
        /// RROXgN^
        ///  </summary>
        /// <param name="fileId">tׯ</param>
        /// <param name="fileName">t@CR[h</param>
        /// <param name="recordName">R[h</param>
        ///<param name="recordId">R[hׯ</param>
        ///  <param name="kaiteiNo">C[Ԃ</param>
        ///  <param name="docKindKbn">@tp</param>
        ///  <param name="oiNo">DocumentID</param>
        public DmsRecordFilePDF(string fileId, string fileName, string recordName,
            string recordId, int kaiteiNo, string docKindKbn, string oiNo) :
            base(fileId, fileName, recordName, recordId, kaiteiNo, docKindKbn, oiNo)
        {
        }
        /// <summary>
        /// PDFtt@C "Save As"
        /// </summary>
        /// <param name="form">\Zektׯ</param>
        /// <param name="isMessageBox">bZ[W o̓Ft׸</param>
        /// <param name="isCheckSecurity">ZLeBti׸</param>
        /// <returns>tp</returns>
        public bool DownloadSavePdfAs(DmsBaseForm form, bool isMessageBox = true, bool isCheckSecurity = false)
        {
            bool ret = false;

            if (!DownloadPdf(form, false, isCheckSecurity, false))
            {
                // The arguments are replaced with the "save as" label only when
                // DmsMessage.IsCanContinu accepts the current MessageId. Otherwise the arguments
                // DownloadPdf left are kept.
                if (DmsMessage.IsCanContinu(MessageId))
                {
                    ResMessageArgs = new string[1] { DmsLanguage.GetText(LabelId.saveAs) };
                }
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(MessageId, ResMessageArgs);
                }
                return ret;
            }

            // The extension comes from the downloaded file's name and is not forced to
            // EXTENSION_PDF.
            string ext = Path.GetExtension(Hidden_PdfFileName);
            string val = RecordNameSecure + ext;
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.FileName = val;

                // The dialog is owned by the form. Cancelling leaves ret false without a message
                // and without changing ResMessageId.
                DialogResult confirmResult = sfd.ShowDialog(form);
                if (confirmResult == DialogResult.OK)
                {
                    try
                    {
                        // [ɓ̖̃t@CɓꍇA̓
                        if (IsFileinUse(sfd.FileName))
                        {
                            // E0094 receives the "save as" label and only the file name, without
                            // its folder.
                            ResMessageId = "E0094";
                            ResMessageArgs = new string[2] {DmsLanguage.GetText(LabelId.saveAs),
                                System.IO.Path.GetFileName(sfd.FileName)};
                            if (isMessageBox)
                            {
                                DMSMessageBox.ShowMessage(MessageId, ResMessageArgs);
                            }
                            return ret;
                        }

                        // dialogŎw肵棊move
                        System.IO.File.Copy(
                            Path.Combine(Hidden_PdfPath, Hidden_PdfFileName), sfd.FileName,
                             true);
                        // The copy overwrites an existing target and leaves the downloaded file in
                        // place.
                        if (isMessageBox)
                        {
                            DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.saveAs));
                        }
                        ret = true;
                    }
                    catch (Exception e)
                    {
                        // A failure in the in-use check or the copy gives C0001. The outer and
                        // inner messages are joined without a separator, so "X" and "Y" become
                        // "XY".
                        ResMessageId = "C0001";
                        if (e.InnerException != null)
                        {
                            ResMessageArgs = new string[1] { e.Message + e.InnerException.Message };
                        }
                        else
                        {
                            ResMessageArgs = new string[1] { e.Message };
                        }
                        if (isMessageBox)
                        {
                            DMSMessageBox.ShowMessage(MessageId, ResMessageArgs);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// PDFtt@C "Save As"(xʎwt_)
        /// </summary>
        /// <param name="form">\Zektׯ</param>
        /// <param name="isMessageBox">bZ[W o̓Ft׸</param>
        /// <param name="isCheckSecurity">ZLeBti׸</param>
        /// <returns>tp</returns>
        public bool DownloadSavePdfAt(DmsBaseForm form, string folderPath, bool isMessageBox = false, bool isCheckSecurity = false)
        {
            // Works like DownloadSavePdfAs without a dialog, and isMessageBox defaults to false
            // here, not true.
            bool ret = false;

            if (!DownloadPdf(form, false, isCheckSecurity, false))
            {
                if (DmsMessage.IsCanContinu(MessageId))
                {
                    ResMessageArgs = new string[1] { DmsLanguage.GetText(LabelId.saveAs) };
                }
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(MessageId, ResMessageArgs);
                }
                return ret;
            }

            // Aszt@Cݒ
            string fileName = RecordNameSecure + Path.GetExtension(Hidden_PdfFileName);
            // The folder is not checked first; if it is missing, the copy below fails and C0001 is
            // reported.
            var saveFilePath = Path.Combine(folderPath, fileName);

            // [ɓ̖̃t@CɓꍇA̓
            if (IsFileinUse(saveFilePath))
            {
                ResMessageId = "E0094";
                ResMessageArgs = new string[2] {DmsLanguage.GetText(LabelId.saveAs),
                                fileName};
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(MessageId, ResMessageArgs);
                }
                return ret;
            }

            try
            {
                // dialogŎw肵棊move
                System.IO.File.Copy(
                    Path.Combine(Hidden_PdfPath, Hidden_PdfFileName), saveFilePath,
                     true);
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.saveAs));
                }
                ret = true;
            }
            catch (Exception e)
            {
                // Builds the same C0001 message as DownloadSavePdfAs, joining the outer and inner
                // messages without a separator.
                ResMessageId = "C0001";
                if (e.InnerException != null)
                {
                    ResMessageArgs = new string[1] { e.Message + e.InnerException.Message };
                }
                else
                {
                    ResMessageArgs = new string[1] { e.Message };
                }
                if (isMessageBox)
                {
                    DMSMessageBox.ShowMessage(MessageId, ResMessageArgs);
                }
            }
            // True only when the download, the in-use check and the copy all succeeded.
            return ret;
        }
    }
}
