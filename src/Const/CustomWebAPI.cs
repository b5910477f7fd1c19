/*
 * Exposes WebAPIDefine values as public static fields, and code such as UserInfo.Authenticate
 * picks its endpoint through them. Each field takes the WebAPIDefine member of the same name,
 * except FileDownload. The fields are not readonly, so assigning one changes the endpoint seen by
 * every later reader. The class keeps no other state.
 */
namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// WebAPI̍sŎgp܂
    /// </summary>
    public class CustomWebAPI
    {
        /// <summary>
        /// The empty constructor is not needed to reach any member, since every field here is
        /// static.
        /// </summary>
        public CustomWebAPI() { }

        /// <summary>
        /// vpeB^Âԍvւ̒ljs
        /// </summary>
        public static WebAPIDefine G0004_Property 
            = WebAPIDefine.G0004_Property;
        public static WebAPIDefine G0004_PropertyFileUpload
            = WebAPIDefine.G0004_PropertyFileUpload;

        /// <summary>
        /// }Ԕsɕʖǉ
        /// </summary>
        public static WebAPIDefine G0005_Saiban
            = WebAPIDefine.G0005_Saiban;

        /// <summary>
        /// C_Cɕʖǉ
        /// </summary>
        public static WebAPIDefine G0008_Indicator
            = WebAPIDefine.G0008_Indicator;

        public static WebAPIDefine M0003_ZokuseiMaster
            = WebAPIDefine.M0003_ZokuseiMaster;

        public static WebAPIDefine FileUpload
            = WebAPIDefine.FileUpload;

        /// <summary>
        /// FileDownload is the only field whose name differs from its source member: it resolves to
        /// WebAPIDefine.DownloadRealFile.
        /// </summary>
        public static WebAPIDefine FileDownload
            = WebAPIDefine.DownloadRealFile;

        /// <summary>
        /// PDFtt@C_E[hĎgp
        /// </summary>
        public static WebAPIDefine DownloadPdf
            = WebAPIDefine.DownloadPdf;

        /// <summary>
        /// vpeB^ɕʖǉclic
        /// </summary>
        public static WebAPIDefine Shinsei
            = WebAPIDefine.Shinsei;

        public static WebAPIDefine ShinseiCancel
            = WebAPIDefine.ShinseiCancel;

        /// <summary>
        /// F
        /// </summary>
        public static WebAPIDefine Shonin
            = WebAPIDefine.Shonin;

        public static WebAPIDefine Sashimodoshi
            = WebAPIDefine.Sashimodoshi;

        /// <summary>
        /// UserInfo.Authenticate posts the user id, the encrypted password, the language and the
        /// machine name to this endpoint.
        /// </summary>
        public static WebAPIDefine Login
            = WebAPIDefine.Login;

        /// <summary>
        ///  然
        /// </summary>
        public static WebAPIDefine G0017_CheckCountUp
            = WebAPIDefine.G0017_CheckCountUp;

        /// <summary>
        /// J^C
        /// </summary>
        public static WebAPIDefine G0013_Customize
            = WebAPIDefine.G0013_Customize;

        /// <summary>
        /// J^C
        /// </summary>
        public static WebAPIDefine G0009_SeiTenkai
            = WebAPIDefine.G0009_SeiTenkai;

        /// <summary>
        /// This field has no form-number prefix and reads a separate WebAPIDefine member from
        /// G0009_SeiTenkai above, so the two can differ.
        /// </summary>
        public static WebAPIDefine SeiTenkai
            = WebAPIDefine.SeiTenkai;

        /// <summary>
        /// J^C
        /// </summary>
        public static WebAPIDefine G0010_GyakuTenkai
            = WebAPIDefine.G0010_GyakuTenkai;

        /// <summary>
        /// Paired with G0010_GyakuTenkai in the same way that SeiTenkai is paired with
        /// G0009_SeiTenkai.
        /// </summary>
        public static WebAPIDefine GyakuTenkai
            = WebAPIDefine.GyakuTenkai;

        /// <summary>
        /// R[hݒg
        /// </summary>
        public static WebAPIDefine GetCurrentRecordInfoAPI
            = WebAPIDefine.GetCurrentRecordInfoAPI;

        public static WebAPIDefine CheckInOnly
            = WebAPIDefine.CheckInOnly;

        public static WebAPIDefine Checkout
            = WebAPIDefine.Checkout;

        public static WebAPIDefine CheckoutCancel
            = WebAPIDefine.CheckoutCancel;

        public static WebAPIDefine SelfApproval
            = WebAPIDefine.SelfApproval;

        public static WebAPIDefine CsvOutput
            = WebAPIDefine.CsvOutput;

        public static WebAPIDefine AddFolder
            = WebAPIDefine.AddFolder;
    }
}
