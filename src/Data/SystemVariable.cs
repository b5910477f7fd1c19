/*
 * Holds the client's shared runtime state in three classes. SystemVariable keeps settings,
 * thumbnail access and the API address in static members. SystemTables keeps static message, label
 * and option tables. UserInfo is a process-wide singleton for the logged-in user. Its Authenticate
 * or AuthenticateTicket posts a login request through DmsWebRequest and, when the reply contains
 * "UserInfo", copies the user name, admin flag, role data and license fields into the instance.
 * getAccessLevel and the two check methods then look up the role table to decide each form's
 * permission level, so they only give levels above NG after a successful login.
 */
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Option;
using System;
using System.Data;
using System.Drawing;
using System.Net.Http;
using Stec.Common.Log;
using System.Linq;
using DrawingManagementCommon.Utility;
using Newtonsoft.Json;
using static DrawingManagementCommon.Const.DmsCommonConstValue;
using DrawingManagementCommon.Const;
using static DrawingManagementCommon.Utility.StringUtility;

namespace DrawingManagementCommon.Data
{
    /// <summary>
    /// X^Ao[NX
    /// </summary>
    public class SystemVariable
    {
        /// <summary>
        /// Client
        /// </summary>
        public static HttpClient ThumbnailClient;
        /// <summary>
        /// hDataFileꏊ
        /// </summary>
        public static string PrivateDataFileFolder { get; set; }
        /// <summary>
        /// Application
        /// </summary>
        public static string ApplicationLanguage { get; set; }
        /// <summary>
        /// xL[
        /// </summary>
        public static string SecurityLv { get; set; }
        /// <summary>
        /// IEt[Lɐ؂ւt׸
        /// OFIEt[Lɐ؂ւĂ
        /// 1:IEt[Lɐ؂ւĂ
        /// </summary>
        public static string WorkflowFlg { get; set; }
        /// <summary>
        /// e旦tbO
        /// 0:must not
        /// 1:must(s)
        /// </summary>
        public static string MaintenanceFlg { get; set; }
        /// <summary>
        /// }jAR[h
        /// </summary>
        public static string ManualRecordId { get; set; }
        /// <summary>
        /// eXgtO
        /// </summary>
        public static string TestEnvironmentFlg { get; set; }
        /// <summary>
        /// eXgtOF[J[R[h
        /// </summary>
        public static string TestEnvironmentColorCode { get; set; }
        /// <summary>
        /// NCAggbZ[W%
        /// </summary>
        public static string ClientVersion { get; set; }

        /// <summary>
        /// VX[W
        /// </summary>
        public static string SystemVersion { get; set; }

        /// <summary>
        /// F\XVԊu
        /// </summary>
        public static int ApprovalRequestUpdateInterval { get; set; }

        /// <summary>
        /// VXeM[hi\ǗpB[hĔers16iαlBhLŔsj
        /// 0:X^_h
        /// 1:Òq
        /// 2:ܕt
        /// </summary>
        public static string SystemMode { get; set; }

        /// <summary>
        /// [U`AC
        /// </summary>
        public static Icon ClientIcon { get; set; }

        /// <summary>
        /// [U`Aʉ
        /// </summary>
        public static Bitmap ClientImage { get; set; }

        /// <summary>
        /// TҗSCp[Jnp 0:ʏ 1:DNumtsҗSCp[J eXp
        /// </summary>
        public static int ThumbnailDisplayLimitCount { get; set; }

        /// <summary>
        /// API URL
        /// </summary>
        public static string APIUrl { get; set; }

        /// <summary>
        /// Context
        /// </summary>
        public static string Context
        {
            // If no value was set, or null was assigned, the getter returns a fixed default name,
            // so readers never get null from Context.
            get { return _context ?? ("Nazca5EdmAPI"); }
            set { _context = value; }
        }
        private static string _context;

        /// <summary>
        /// A plain field, unlike the auto-properties around it. It stays null until something
        /// assigns it.
        /// </summary>
        public static string ThumbnailUri;

        public static string ThumbnailUserId { get; set; }
        public static string ThumbnailPassword { get; set; }

    }
    /// <summary>
    /// [U
    /// </summary>
    public class UserInfo
    {
        #region o^[ 
        /// <summary>
        /// The instance is created when the type is first used, so GetInstance never returns null
        /// unless SetInstance stores null.
        /// </summary>
        private static UserInfo _singleInstance = new UserInfo();
        protected string _userId;                   //[UID
        protected string _userName;                 //[UR[h
        protected string _loginTicket;              //OCNPbg
        protected string _shoriDate;                //OSDate
        protected string _randamkey;                //RgLv
        /// <summary>
        /// Only SetLoginUserInfo assigns this field, and AdminFlg treats only the exact string "1"
        /// as admin.
        /// </summary>
        protected string _adminFlg;                 //ĎҌ׸
        protected string _ssoFlg;                   //SSOLۏƏ邩ǂ
        protected string _rollId;                   //[Id
        /// <summary>
        /// Stays null until a login fills it from the "RollPgList" part of the reply. While it is
        /// null, getAccessLevel returns NG for every form.
        /// </summary>
        protected DataTable _rollList;              //[UɊ֘A[wbh]rολ[itj[U_CA̓̕\݉Bj
        private string _featureName;                //Feature
        private string _loginVersion;               //Version
        private bool _checkLicense;                 //IC
        private bool _countCheck;                   //J^`F
        private int _licenseErrorCode;              //G[R[h
        private string _licenseErrorMsg;            //G[bZ[W

        /// <summary>
        /// ̃Cìԕ߂B
        /// </summary>
        /// <returns></returns>
        public static UserInfo GetInstance()
        {
            return _singleInstance;
        }

        /// <summary>
        /// ̃
        /// [U񂪍XVꂽꍇ̓ݒ肷B
        /// </summary>
        /// <param name="info">[U</param>
        public static void SetInstance(UserInfo info)
        {
            // The stored object replaces the singleton for all later GetInstance calls. References
            // obtained earlier still point to the old object.
            _singleInstance = info;
        }

        /// <summary>
        /// RpavhRXgN^
        /// </summary>
        protected UserInfo()
        {
            // The constructor is protected, so only this class and its subclasses can create
            // instances. A subclass can also override doRequestCompProcLogin.
            Init();
        }

        /// <summary>
        /// Only the five string fields are reset to empty here. The admin flag, role id, SSO flag
        /// and role table stay null, and the license fields stay false or 0 until a login sets
        /// them.
        /// </summary>
        private void Init()
        {
            _userId = "";
            _userName = "";
            _loginTicket = "";
            _shoriDate = "";
            _randamkey = "";
        }
        #endregion

        #region vpeB

        /// <summary>
        /// [UID
        /// </summary>
        public string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// [U
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// Ď[U?
        /// </summary>
        public bool AdminFlg
        {
            get
            {
                // A null flag, or any value other than "1", gives false.
                if (_adminFlg == "1") { return true; }
                return false;
            }
        }

        /// <summary>
        /// OCNPbg
        /// </summary>
        public string LoginTicket
        {
            // There is no setter. The ticket changes only through AuthenticateTicket or when
            // RandamKey is assigned.
            get { return _loginTicket; }
        }

        /// <summary>
        /// Obclݒ肷B
        /// </summary>
        public string ShoriDate
        {
            get { return _shoriDate; }
            set { _shoriDate = value; }
        }

        /// <summary>
        /// GReRgLv
        /// </summary>
        public string RandamKey
        {
            get { return _randamkey; }
            set
            {
                _randamkey = value;
                // Every assignment rebuilds the ticket from the new key joined with the current
                // ShoriDate, so ShoriDate must be set first. SetLoginUserInfo keeps that order.
                _loginTicket = Encryption(_randamkey + ShoriDate);
            }
        }

        /// <summary>
        /// [Ujtꗗ
        /// </summary>
        public DataTable Rolls
        {
            // Read-only from outside; SetLoginUserInfo replaces the whole table on each login.
            get { return _rollList; }
        }

        /// <summary>
        /// Feature
        /// </summary>
        public string FeatureName
        {
            get { return _featureName; }
            set { _featureName = value; }
        }

        /// <summary>
        /// Version
        /// </summary>
        public string LoginVersion
        {
            get { return _loginVersion; }
            set { _loginVersion = value; }
        }

        /// <summary>
        /// IC
        /// </summary>
        public bool CheckLicense
        {
            get { return _checkLicense; }
            set { _checkLicense = value; }
        }

        /// <summary>
        /// J^`F?
        /// </summary>
        public bool CountCheck
        {
            get { return _countCheck; }
            set { _countCheck = value; }
        }

        /// <summary>
        /// G[R[h
        /// </summary>
        public int LicenseErrorCode
        {
            get { return _licenseErrorCode; }
            set { _licenseErrorCode = value; }
        }

        /// <summary>
        /// G[bZ[W
        /// </summary>
        public string LicenseErrorMsg
        {
            get { return _licenseErrorMsg; }
            set { _licenseErrorMsg = value; }
        }

        #endregion

        #region vubN\bh
        #region \bh
        /// <summary>
        /// I[iN`F \bh
        /// </summary>
        /// <param name="userId">[U</param>
        /// <param name="loginticket">OCNPbg</param>
        /// <param name="shoridate">ObZ̓t</param>
        /// <returns>^U l</returns>
        public bool AuthenticateTicket(string userId, string loginticket, string shoridate, string programId)
        {
            // The id, ticket and date are stored on this instance before the request is built with
            // this instance. They come from the caller, not from the reply.
            bool ret = false;
            _userId = userId;
            _loginTicket = loginticket;
            _shoriDate = shoridate;
            using (var req = new DmsWebRequest(this, programId))
            {
                req.WebAPI = WebAPIDefine.LoginTicket;
                req.ProcName = DmsLanguage.GetText(LabelId.login);
                // Reading Result waits for the post to finish, so the method returns only after
                // the reply is processed.
                var result = req.DoPostAsync(true, "");
                if (result.Result)
                {
                    // isIdPassLogin is false here, so the license fields, ShoriDate and RandamKey
                    // are not read from the reply, and the ticket passed in is kept.
                    ret = doRequestCompProcLogin(req, userId, false);
                }
            }
            return ret;
        }

        /// <summary>
        /// I[iN`F \bh
        /// </summary>
        /// <param name="userId">[U</param>
        /// <param name="password">p[X[h</param>
        /// <param name="lang">P[V</param>
        /// <returns>^U l</returns>
        public bool Authenticate(string userId, string password, string lang, string programId)
        {
            bool ret = false;
            // The request is tied to the current singleton, while doRequestCompProcLogin writes
            // the reply into this instance. The two are the same object only when Authenticate is
            // called on the singleton.
            using (var req = new DmsWebRequest(UserInfo.GetInstance(), programId))
            {
                req.WebAPI = CustomWebAPI.Login;
                req.ProcName = DmsLanguage.GetText(LabelId.login);
                req.SetParams("Txt_UserId", userId);
                // Only the password goes through Encryption; the user id, the language and the
                // machine name are sent as given.
                req.SetParams("Txt_Password", Encryption(password));
                req.SetParams("Cmb_Language", lang);
                req.SetParams(Const.Request.MachineName, Environment.MachineName);
                var result = req.DoPostAsync(true, "");
                if (result.Result)
                {
                    ret = doRequestCompProcLogin(req, userId);
                }
            }
            return ret;
        }

        /// <summary>
        /// [Uݒ
        /// </summary>
        /// <param name="req">WebNGXg</param>
        /// <param name="userId">[U</param>
        /// <param name="isIdPassLogin">ID܂̓p[X[hŃOC³邩</param>
        /// <returns>true:`FOK , false : `FG[</returns>
        protected virtual bool doRequestCompProcLogin(DmsWebRequest req, string userId, bool isIdPassLogin = true)
        {
            // A reply without a "UserInfo" key leaves the instance unchanged and counts as a
            // failed login.
            if (req.ResJson.ContainsKey("UserInfo"))
            {
                SetLoginUserInfo(req, userId, isIdPassLogin);
                return true;
            }
            return false;
        }

        public void SetLoginUserInfo(DmsWebRequest req, string userId, bool isIdPassLogin)
        {
            //[UŒ
            UserId = userId;
            // USER_NAME, ADMIN_FLG, ROLL_ID and SSO_FLG are all read from the "UserInfo" object of
            // the reply and stored as strings.
            UserName = req.ResJson["UserInfo"]["USER_NAME"].ToString();
            _adminFlg = req.ResJson["UserInfo"]["ADMIN_FLG"].ToString(); // doLoginɒǉ
            _rollId = req.ResJson["UserInfo"]["ROLL_ID"].ToString(); // doLoginɒǉ
            _ssoFlg = req.ResJson["UserInfo"]["SSO_FLG"].ToString();
            _rollList = req.DeserializeObject<DataTable>("RollPgList");
            // Ticket logins skip this whole block. The license fields are read only when
            // OptionSettings.IsLicenseManagement() also returns true.
            if (isIdPassLogin)
            {
                if (OptionSettings.IsLicenseManagement())
                {
                    FeatureName = req.ResJson["FeatureName"].ToString();
                    LoginVersion = req.ResJson["LoginVersion"].ToString();
                    // Only "1" makes CheckLicense or CountCheck true, and any other value makes
                    // them false. LastErrCode is cast directly to int.
                    CheckLicense = req.ResJson["CheckLicense"].ToString() == "1";
                    CountCheck = req.ResJson["CountCheck"].ToString() == "1";
                    LicenseErrorCode = (int)req.ResJson["LastErrCode"];
                    LicenseErrorMsg = req.ResJson["LastErrMsg"].ToString();
                }
                // ShoriDate must be set before RandamKey, because the RandamKey setter builds the
                // login ticket from both values.
                ShoriDate = req.ResJson["ShoriDate"].ToString();
                RandamKey = req.ResJson[Request.RandamKey.ToString()].ToString();
            }
        }

        /// <summary>
        /// 
        /// eʂɂ錠Zp\bḧB
        /// </summary>
        /// <param name="formId">[Bʗp̎ʎq (DmsCommonConstValue.FormId)</param>
        /// <returns>Zʗl(DmsCommonCostValue.SECURITY)</returns>
        public SECURITY getAccessLevel(FormId gamenId)
        {
            // Starts at NG and changes only when a matching role row is found. For example,
            // FormId.Property has the description "G0004", so the lookup selects rows with PG_ID
            // 'G0004'. If that row's SECURITY value is "3", the result is WRITE.
            SECURITY ret = SECURITY.NG;
            try
            {
                string key = Common.EnumUtility.GetDescription(gamenId);
                if (Rolls != null)
                {
                    // When several rows share a PG_ID, only the first is used.
                    DataRow[] rows = Rolls.Select("PG_ID = '" + key + "'");
                    if (rows.Length != 0)
                    {
                        string security = rows[0][TBM_ROLL_PG.SECURITY.ToString()].ToString();
                        // The stored value is compared with each level's Description: "1" gives
                        // READ, "3" gives WRITE and "7" gives WRITEDELETE. Any other value leaves
                        // the result at NG.
                        if (security.Equals(Common.EnumUtility.GetDescription(SECURITY.NG)))
                        {
                            ret = SECURITY.NG;
                        }
                        if (security.Equals(Common.EnumUtility.GetDescription(SECURITY.READ)))
                        {
                            ret = SECURITY.READ;
                        }
                        if (security.Equals(Common.EnumUtility.GetDescription(SECURITY.WRITE)))
                        {
                            ret = SECURITY.WRITE;
                        }
                        if (security.Equals(Common.EnumUtility.GetDescription(SECURITY.WRITEDELETE)))
                        {
                            ret = SECURITY.WRITEDELETE;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any error during the lookup is logged and the method returns NG, so a failed
                // lookup never grants access.
                StecLogger.Fatal(e.Message, e);
                StecLogger.Debug("権限データが取得できなかったため、NGでReturnする。");
            }
            return ret;
        }

        /// <summary>
        ///  
        /// Ow^SeD~^ĎҌ`FB
        /// </summary>
        /// <param name="formId">[Bʗp̎ʎq (DmsCommonConstValue.FormId)</param>
        /// <param name="checkLevel">`FxZʗl(DmsCommonCostValue.SECURITY)</param>
        /// <returns>
        /// true :w^Zʗl͓ĎʗpׁB
        /// false:w^Zʗl͓ĎʗpHׁB
        /// </returns>
        public bool checkAccessLevel(FormId gamenId, SECURITY checkLevel)
        {
            // Requires an exact match. For example, a user with WRITEDELETE who is checked against
            // READ gets false; checkAccessLevelOver handles the at-least case.
            bool ret = false;
            SECURITY access = getAccessLevel(gamenId);
            if (access == checkLevel)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        ///  
        /// Asu^bSD~^
        /// [UẴZʂ擾AϐԂƔrB
        /// </summary>
        /// <param name="formId">[Bʗp̎ʎq (DmsCommonConstValue.FormId)</param>
        /// <param name="checkLevel">`FxZʗl(DmsCommonCostValue.SECURITY)</param>
        /// <returns>
        /// true :[U̐͌Zʗlw^Zʗloł邩Bw^Zʗlł̑̕Hׁ̃Rg[݂ĂB
        /// false:[U̐͌Zʗlw^Zʗlȏ͔ł
        /// </returns>
        public bool checkAccessLevelOver(FormId gamenId, SECURITY checkLevel)
        {
            // eʎgp`
            bool ret = false;

            //eʂɂ錠̎擾sB
            SECURITY access = getAccessLevel(gamenId);

            // [UꗗնW̐͌OR~^
            if ((int)access >= (int)checkLevel)
            {
                // trueԂ
                ret = true;
            }
            // The comparison uses the enum numbers NG 0, READ 1, WRITE 2 and WRITEDELETE 3. A user
            // with WRITE (stored "3") checked against READ gives 2 >= 1, which is true; checked
            // against WRITEDELETE it gives false.
            return ret;
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Vef[u`
    /// </summary>
    public class SystemTables
    {
        /// <summary>
        /// bZ[W[
        /// </summary>
        public static DataTable DefaultMessages { get; set; }

        /// <summary>
        /// x[reρe[u`
        /// </summary>
        public static DataTable DefaultLabels { get; set; }

        /// <summary>
        /// x[reܕtρe[u`
        /// </summary>
        public static DataTable Labels { get; set; }

        /// <summary>
        /// bZ[W[
        /// </summary>
        public static DataTable Messages { get; set; }

        /// <summary>
        /// I[[
        /// </summary>
        public static DataTable Options { get; set; }

    }
}
