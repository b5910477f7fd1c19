// The library's example: a host that logs in to the web API and opens one window that locks a
// record and downloads its main file. Usage: DmsExample.exe USER_ID PASSWORD
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Config;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Option;
using DrawingManagementCommon.Trans;
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DmsExample
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // If the server section is missing, GetSection returns null and reading websettingItem
            // throws before any request is sent.
            var server = ((WebServerConfigurationSectionHandler)ConfigurationManager.GetSection("server")).websettingItem;
            // DmsWebRequest builds each request URL from APIUrl and Context, so both must be set
            // before the first request below.
            SystemVariable.APIUrl = server.Url;
            SystemVariable.Context = server.Context;
            SystemVariable.PrivateDataFileFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DmsExample");
            // ApplicationLanguage goes into every request's JSON as Language, the SystemLoad
            // request below included.
            SystemVariable.ApplicationLanguage = "JPN";

            // Built without a user, so its JSON carries a null user ID and PgId and an empty
            // ticket and ShoriDate, since the system tables load before login.
            using (var req = new DmsWebRequest())
            {
                req.WebAPI = WebAPIDefine.SystemLoad;
                // DoPostAsync has already finished when it returns, so Result does not block; on
                // failure the message has been shown and the exit code is 1.
                if (!req.DoPostAsync(true, "").Result) return 1;
                SystemTables.Labels = req.DeserializeObject<DataTable>("Labels");
                SystemTables.Messages = req.DeserializeObject<DataTable>("Messages");
                SystemTables.Options = req.DeserializeObject<DataTable>("Options");
            }

            UserInfo user = UserInfo.GetInstance();
            // The length check runs first, so fewer than two arguments exit with 1 without args
            // being read.
            if (args.Length < 2 || !user.Authenticate(args[0], args[1], "JPN", EnumUtility.GetDescription(DmsCommonConstValue.FormId.Login))) return 1;
            // The license is checked only when license management is on; a failed check shows
            // C0032 and exits with 2.
            if (OptionSettings.IsLicenseManagement() && !user.CheckLicense)
            {
                DMSMessageBox.ShowMessage("C0032", user.FeatureName, user.LoginVersion, user.LicenseErrorCode, user.LicenseErrorMsg);
                return 2;
            }
            new DmsLoginTicket().writeTicketInfo();

            Application.Run(new RecordWindow());
            return 0;
        }
    }
}
