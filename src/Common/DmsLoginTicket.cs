/*
 * Stores the current login ticket and processing date in a Shift_JIS text file under the local
 * application data folder, one value per line. The constructor fixes the file path from an app
 * setting. writeTicketInfo copies both values from UserInfo.GetInstance(), and ReadTicketInfo
 * loads them back into this object's properties. DeleteTicket removes the file only when isExist
 * finds it.
 */
using DrawingManagementCommon.Const;
using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace DrawingManagementCommon.Common
{
    public class DmsLoginTicket
    {
        public string FilePath { get; set; }

        public string LoginTicket { get; protected set; }

        public string ShoriDate { get; protected set; }

        public DmsLoginTicket()
        {
            var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var sep = Path.DirectorySeparatorChar;
            // The setting key must be present, since ToString on a missing (null) setting throws.
            FilePath = folderPath + sep + ConfigurationManager.AppSettings[DmsCommonConstValue.CONFIG_KEY_TICKET_FILE].ToString();
        }

        /// <summary>
        /// チケットファイルが存在するか確認
        /// </summary>
        /// <returns></returns>
        public bool isExist()
        {
            return File.Exists(FilePath);
        }

        /// <summary>
        /// チケット情報を書き込む
        /// </summary>
        public void writeTicketInfo()
        {
            // 指定エンコードを取得
            System.Text.Encoding enc = Encoding.GetEncoding("Shift_JIS");

            // Passing false overwrites the old file instead of appending, so it always holds just
            // these two lines.
            using (var sw = new StreamWriter(FilePath, false, enc))
            {
                sw.WriteLine(Data.UserInfo.GetInstance().LoginTicket);
                sw.WriteLine(Data.UserInfo.GetInstance().ShoriDate);
            }
        }

        /// <summary>
        /// チケット情報を読み込む
        /// </summary>
        public void ReadTicketInfo()
        {
            // 指定エンコードを取得
            System.Text.Encoding enc = Encoding.GetEncoding("Shift_JIS");

            using (var sr = new StreamReader(FilePath, enc))
            {
                // Reads in the same order writeTicketInfo writes, ticket then date; a missing line
                // leaves that property null.
                LoginTicket = sr.ReadLine();
                ShoriDate = sr.ReadLine();
            }
        }

        /// <summary>
        /// チケットファイルを削除する
        /// </summary>
        public void DeleteTicket()
        {
            if (isExist())
            {
                File.Delete(FilePath);
            }
        }
    }
}
