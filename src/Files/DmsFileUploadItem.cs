/*
 * Holds one file entry for upload, built empty, from a file-table DataRow, or from a tree node.
 * Identifiers and flags are kept as strings. FileNameSecure makes FILE_NAME usable in a path, and
 * the node constructor and setHiddenFilePath use it to find a privately cached copy of the file.
 * When no cached file exists, LocalPath is left empty.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Model;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace DrawingManagementCommon.Files
{
    public class DmsFileUploadItem
    {
        public const string COL_LOCAL_PATH = "LOCAL_PATH";
        public const string COL_DRAG_AND_DROP = "DRAG_AND_DROP";
        public string LocalPath { get; set; }
        public string FileName { get; set; }
        public string RECORD_ID { get; set; }
        public string FILE_ID { get; set; }
        public string DOC_KIND_KBN { get; set; }
        public string MAIN_FILE_FLG { get; set; }

        private string _fileName;
        /// <summary>
        /// Never returns null: a stored null reads back as an empty string, so the regex calls in
        /// FileNameSecure always get a string.
        /// </summary>
        public string FILE_NAME
        {
            get
            {
                if (_fileName == null)
                {
                    return string.Empty;
                }
                else
                {
                    return _fileName;
                }
            }
            set
            {
                _fileName = value;
            }
        }

        public string Drag_Drop_Flag { get; set; }

        public string FileNameSecure
        {
            get
            {
                string ret = FILE_NAME;

                // Each of \ / : * ? " < > | becomes an underscore, for example "A/B:C" gives
                // "A_B_C"; a name with none of them is returned unchanged.
                if (Regex.IsMatch(FILE_NAME, @"[\\/:*?""<>|]"))
                {
                    ret = Regex.Replace(FILE_NAME, @"[\\/:*?""<>|]", "_");
                }
                return ret;
            }
        }

        public DmsFileUploadItem()
        {
            // Defaults mark the item as a main file with the drag-and-drop flag set to "1"; all
            // other fields start as empty strings.
            LocalPath = "";
            FileName = "";
            RECORD_ID = "";
            FILE_ID = "";
            DOC_KIND_KBN = "";
            MAIN_FILE_FLG = "1";
            Drag_Drop_Flag = "1";
        }

        public DmsFileUploadItem(DataRow row)
        {
            // LOCAL_PATH and DRAG_AND_DROP are optional columns, but the RECORD_ID, FILE_ID,
            // DOC_KIND_KBN and FILE_NAME columns are read unconditionally, and the DataRow indexer
            // throws if one is absent.
            if (row.Table.Columns.Contains(COL_LOCAL_PATH))
            {
                LocalPath = row[COL_LOCAL_PATH].ToString();
            }

            // Strips folder and extension, so "C:\tmp\plan.dwg" gives "plan"; without a LOCAL_PATH
            // column LocalPath is still null here.
            FileName = Path.GetFileNameWithoutExtension(LocalPath);
            RECORD_ID = row[TBW_FILE.RECORD_ID.ToString()].ToString();
            FILE_ID = row[TBW_FILE.FILE_ID.ToString()].ToString();
            DOC_KIND_KBN = row[TBW_FILE.DOC_KIND_KBN.ToString()].ToString();
            FILE_NAME = row[TBW_FILE.FILE_NAME.ToString()].ToString();
            if (!row.Table.Columns.Contains(TBW_FILE.MAIN_FILE_FLG.ToString()))
            {
                // A table without MAIN_FILE_FLG treats the file as the main file.
                MAIN_FILE_FLG = "1";
            }
            else
            {
                MAIN_FILE_FLG = row[TBW_FILE.MAIN_FILE_FLG.ToString()].ToString();
            }

            if (row.Table.Columns.Contains(COL_DRAG_AND_DROP))
            {
                Drag_Drop_Flag = row[COL_DRAG_AND_DROP].ToString();
            }
            // Normalizes the flag so that anything except exactly "1", including an empty value
            // from DBNull, becomes "0".
            if (Drag_Drop_Flag == null || "1" != Drag_Drop_Flag) Drag_Drop_Flag = "0";
        }

        public DmsFileUploadItem(IDmsNode node)
        {
            FILE_NAME = node.FOLDER_NAME;
            // The cached copy lives under the private data folder, then the user id, then the file
            // id, with DOC_KIND_KBN appended directly to the secured folder name as the extension part.
            LocalPath = SystemVariable.PrivateDataFileFolder + Path.DirectorySeparatorChar + Data.UserInfo.GetInstance().UserId + Path.DirectorySeparatorChar + node.FILE_ID + Path.DirectorySeparatorChar + FileNameSecure + node.DOC_KIND_KBN;
            if (!File.Exists(LocalPath))
            {
                LocalPath = "";
            }
            FileName = node.FOLDER_NAME + node.DOC_KIND_KBN;
            RECORD_ID = node.RECORD_ID;
            FILE_ID = node.FILE_ID;
            DOC_KIND_KBN = node.DOC_KIND_KBN;
            MAIN_FILE_FLG = "1";
            Drag_Drop_Flag = "0";
        }


        /// <summary>
        /// ファイルのパスなどを変更する
        /// </summary>
        public void setHiddenFilePath()
        {
            // Needs FILE_ID, FILE_NAME and DOC_KIND_KBN already set, since the path is built only
            // from this item's own fields.
            LocalPath = SystemVariable.PrivateDataFileFolder + Path.DirectorySeparatorChar + Data.UserInfo.GetInstance().UserId + Path.DirectorySeparatorChar + FILE_ID + Path.DirectorySeparatorChar + FileNameSecure + DOC_KIND_KBN;
            if (!File.Exists(LocalPath))
            {
                LocalPath = "";
            }
            FileName = FileNameSecure + DOC_KIND_KBN;           
            Drag_Drop_Flag = "0";
        }
    }
}
