using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using System.ComponentModel;
using System.Security.Cryptography;

namespace DrawingManagementCommon.Const
{
    public class DmsCommonConstValue
    {
        #region  Const
        public const string EXTENSION_TIFF = ".tif";

        /// <summary>
        /// TBq[J
        /// </summary>
        public const string EXTENSION_PDF = ".pdf";

        /// <summary>
        /// TCY(S)
        /// </summary>
        public const int THUMBNAIL_SIZE_L = 532;

        /// <summary>
        /// TCY(M)
        /// </summary>
        public const int THUMBNAIL_SIZE_M = 276;

        /// <summary>
        /// TCY(S)
        /// </summary>
        public const int THUMBNAIL_SIZE_S = 148;

        /// <summary>
        /// { SYSTEM_INIT
        /// </summary>
        public const string SYSTEM_INIT = "SYSTEM_INIT";

        /// <summary>
        /// { SEARCH_INIT
        /// </summary>
        public const string SEARCH_INIT = "SEARCH_INIT";

        /// <summary>
        /// { TODO_INIT
        /// </summary>
        public const string TODO_INIT = "TODO_INIT";

        /// <summary>
        /// { TEMP_INIT
        /// </summary>
        public const string TEMP_INIT = "TEMP_INIT";

        /// <summary>
        /// { COMMON_INIT
        /// </summary>
        public const string COMMON_INIT = "COMMON_INIT";

        #endregion

        #region g\Ay萔
        /// <summary>
        /// VXeóʗp
        /// </summary>
        public static class SystemMode
        {
            /// <summary>
            /// Xgh
            /// </summary>
            public static string Standard = "0";
            /// <summary>
            /// دp
            /// </summary>
            public static string Sanki = "1";
        }

        /// <summary>
        /// ݒp̃LñL[
        /// </summary>
        public static string CONFIG_KEY_MY_PROCESS_NAME = "BaseProcessName";

        /// <summary>
        /// ݒp̃LñCptt@Cz
        /// </summary>
        public static string CONFIG_KEY_TICKET_FILE = "LoginTicketFile";

        public static string CONFIG_KEY_THUMBNAIL_URI = "ThumbnailUri";

        public static string CONFIG_KEY_THUMBNAIL_DIGEST = "ThumbnailDigestId";

        public static string CONFIG_KEY_THUMBNAIL_PASSWORD = "ThumbnailDigestPass";

        /// <summary>
        /// ݒp̃L[
        /// </summary>
        public static string CONFIG_KEY_LANGUUAGE = "Language";
        #endregion

        #region NXŗpljR[h॥
        /// <summary>
        /// BATCH ID
        /// </summary>
        public enum BATCH_ID
        {
            /// <summary>
            /// Batch IDs are given by their Description codes. B0003 is not assigned, and None uses
            /// the same "X9999" code as FormId.None.
            /// </summary>
            [Description("X9999")]
            None,
            [Description("B0001")]
            SSORenkei,
            [Description("B0002")]
            ShoninStamp,
            [Description("B0004")]
            PDFConversion,
            [Description("B0005")]
            FileBackup,
        }
        #endregion

        #region Notify NX
        /// <summary>
        /// t@C[tH_\
        /// </summary>
        public enum FOLDER_TYPE
        {
            /// <summary>
            /// `ŁAV
            /// </summary>
            SYSTEM_GROUP,

            /// <summary>
            /// z`einvVX_
            /// </summary>
            SYSTEM_FOLDER,

            /// <summary>
            /// t@_
            /// </summary>
            FILTER_FOLDER,

            /// <summary>
            /// t@C
            /// </summary>
            FILTER,

            /// <summary>
            /// eveFO䗚
            /// </summary>
            TEMP_FOLDER,

            /// <summary>
            /// eveFOŝ
            /// </summary>
            TEMP_FILE,

            /// <summary>
            /// ^ɖڂ͂ߎAVX푮Ch
            /// </summary>
            TODO_FOLDER,

            /// <summary>
            /// ^ɖڂ͂ߎAVXAC
            /// </summary>
            TODO_ADD,

            /// <summary>
            /// ^ɖڂ͂ߎAVXR[h`FbNAEg
            /// </summary>
            TODO_CHECKOUT,

            /// <summary>
            /// ̏]ĂϏCh
            /// </summary>
            TODO_WAIT_SHINSEI,

            /// <summary>
            /// ݒ肳ĂCloCp[W̃t@_[ے̃C
            /// </summary>
            TODO_CABINET,

            /// <summary>
            /// m[hݒ肳Ă郆[UɑĂ銇Lfؗv
            /// </summary>
            TODO_USER_REQUEST,

            /// <summary>
            /// 閧CɂȂCAsݒ肳Ă郆[URɎ擾
            /// </summary>
            TODO_APPROVED,

            /// <summary>
            /// 󂯓CanCp[WAtH[݁AvӂɈړpj
            /// </summary>
            COMMON_FOLDER
        }
        #endregion

        #region [BN[h
        /// <summary>
        /// [BN[h(@Key:݂t@C)
        /// </summary>
        public enum FormId
        {
            /// <summary>
            /// None
            /// </summary>
            [Description("X9999")]
            None,

            /// <summary>
            /// O烍OC
            /// </summary>
            [Description("G0001")]
            Login,
            /// <summary>
            /// C
            /// </summary>
            [Description("G0002")]
            Main,
            /// <summary>
            /// 猟
            /// </summary>
            [Description("G0003")]
            SearchJoken,
            /// <summary>
            /// vpeB
            /// </summary>
            [Description("G0004")]
            Property,
            /// <summary>
            /// c}Ԕs
            /// </summary>
            [Description("G0005")]
            Saiban,
            /// <summary>
            /// F
            /// </summary>
            [Description("G0006")]
            Shonin,
            /// <summary>
            /// The Description code of each FormId is the PG_ID looked up in the role table by
            /// getAccessLevel, so changing a code changes which permission row applies.
            /// </summary>
            [Description("G0007")]
            Shinsei,
            /// <summary>
            /// C_C
            /// </summary>
            [Description("G0008")]
            Indicator,
            /// <summary>
            /// J^C
            /// </summary>
            [Description("G0009")]
            SeiTenkai,
            /// <summary>
            /// J^C
            /// </summary>
            [Description("G0010")]
            GyakuTenkai,
            /// <summary>
            /// NN
            /// </summary>
            [Description("G0011")]
            Link,
            /// <summary>
            /// I[V
            /// </summary>
            [Description("G0012")]
            Option,
            /// <summary>
            /// J^C
            /// </summary>
            [Description("G0013")]
            Customize,
            /// <summary>
            /// [UꗗƎ
            /// </summary>
            [Description("G0014")]
            MailList,
            /// <summary>
            /// [Udݒ
            /// </summary>
            [Description("G0015")]
            MailSetting,
            /// <summary>
            /// _
            /// </summary>
            [Description("G0016")]
            RecordSecuritySetting,
            /// <summary>
            /// {撤然
            /// </summary>
            [Description("G0017")]
            CheckCountUp,
            /// <summary>
            /// No value here uses G0018; Notify further down has that code.
            /// </summary>
            [Description("G0019")]
            MailNoticeList,
            [Description("G0020")]
            MailNoticeSetting,
            /// <summary>
            /// G0021 is also the base of MailSentenceSetting's "G0021Sub"; the two codes are
            /// different keys.
            /// </summary>
            [Description("G0021")]
            KeiyakusyoNotice,
            /// <summary>
            /// [Unetip
            /// </summary>
            [Description("G0021Sub")]
            MailSentenceSetting,

            /// <summary>
            /// Cj[
            /// </summary>
            [Description("M0001")]
            Menu,
            /// <summary>
            ///  F[gWbNݒ
            /// </summary>
            [Description("M0002")]
            ShoninRouteMaster,
            /// <summary>
            ///  Vj~
            /// </summary>
            [Description("M0003")]
            ZokuseiMaster,
            /// <summary>
            /// [URݒ}X^
            /// </summary>
            [Description("M0004")]
            UserMaster,
            /// <summary>
            /// p}X^
            /// </summary>
            [Description("M0005")]
            SystemMaster,
            /// <summary>
            /// }Ԃݒ
            /// </summary>
            [Description("M0006")]
            SaibanMaster,

            /// <summary>
            /// [Ussmtp
            /// </summary>
            [Description("M0007")]
            MailSmtp,

            /// <summary>
            /// vr[
            /// </summary>
            [Description("P0001")]
            PDFPreview,
            /// <summary>
            /// p_Ôvvr[
            /// </summary>
            [Description("P0002")]
            ZokuseiSelect,
            [Description("P0003")]
            SetLanguage,
            /// <summary>
            /// Listed out of code order; only the Description code matters for lookups, but the
            /// numeric enum values follow the position in the list.
            /// </summary>
            [Description("G0018")]
            Notify,

            /// <summary>
            /// i(i)
            /// </summary>
            [Description("GS0001")]
            Buhinhyo,
            /// <summary>
            /// i i()
            /// </summary>
            [Description("GS0002")]
            Shijisho,
            /// <summary>
            /// eCou(i)
            /// </summary>
            [Description("GS0003")]
            CopyRequest,
            /// <summary>
            /// i(㕔i)
            /// </summary>
            [Description("GS0006")]
            CADSaiban,
            /// <summary>
            /// i(㕔i}X^o^)
            /// </summary>
            [Description("GS0007")]
            CADRegist,
            /// <summary>
            /// I(i)
            /// </summary>
            [Description("GS0008")]
            SagyoLink,

            [Description("PS0001")]
            SetUserID,

            [Description("GP0001")]
            BuhinhyoP,
            [Description("GP0002A")]
            ShijishoP_A,
            [Description("GP0002R")]
            ShijishoP_R,
            /// <summary>
            /// R[ou(v)
            /// </summary>
            [Description("GP0003")]
            CopyRequestP,
            /// <summary>
            /// }(V)
            /// </summary>
            [Description("GP0004")]
            ZumenViewerP,
            [Description("GP0008")]
            SagyoLinkP,

            /// <summary>
            /// ʖ₢킹
            /// </summary>
            [Description("G8004P")]
            DirectSearchP,
            /// <summary>
            /// iii
            /// </summary>
            [Description("G8001")]
            PrintList,
            [Description("G8001Sub")]
            PrintFileList,
            /// <summary>
            /// i݌
            /// </summary>
            [Description("G8003")]
            Buhinkensa,
            /// <summary>
            /// pÌݒ
            /// </summary>
            [Description("G8004")]
            RyuyoSetting,

            /// <summary>
            /// ݒ
            /// </summary>
            [Description("G0022")]
            ServerSetting,

            /// <summary>
            /// Is
            /// </summary>
            [Description("M8001P")]
            AssyP,
            /// <summary>
            /// փRs-
            /// </summary>
            [Description("G8007P")]
            Prohibit,
            /// <summary>
            /// ExcelAhCC
            /// </summary>
            [Description("G8010P")]
            ExcelAddin,
            [Description("G8002PA")]
            CopyRequestP_A,

            [Description("G8002PR")]
            CopyRequestP_R,
            /// <summary>
            /// }(
            /// </summary>
            [Description("G8001P")]
            MultiZumenPreview,
            [Description("G8001PSel")]
            MultiZumenPreviewSelector,

            /// <summary>
            /// T
            /// </summary>
            [Description("G8008P")]
            ZumenMokuroku,

            /// <summary>
            /// ݂̂
            /// </summary>
            [Description("G8005P")]
            SearchOnly,

            /// <summary>
            /// 2Fؗ̓OINʂ
            /// </summary>
            [Description("G8003P")]
            LoginTwoFactorAuthP,

            /// <summary>
            /// JJGf[^ζݒ
            /// </summary>
            [Description("M8002P")]
            PublishFolderMstP,

            /// <summary>
            ///  ̃}(p_C_O)
            /// </summary>
            [Description("PUBLISH_PARKING")]
            PublishFolderDispP,

            /// <summary>
            /// tH_ɔs
            /// </summary>
            [Description("sendToPublish")]
            DialogSendToPublishP,

            /// <summary>
            /// G8002P is a different key from CopyRequestP_A "G8002PA" and CopyRequestP_R
            /// "G8002PR".
            /// </summary>
            [Description("G8002P")]
            HyoshiP,

            /// <summary>
            /// L
            /// </summary>
            [Description("COMMON_FOLDER")]
            CommonFolder,

            [Description("G8012P")]
            EditKaiteiNo,

            [Description("GP0001A")]
            BuhinhyoA,
            [Description("GP0001R")]
            BuhinhyoR,

            [Description("bukkenSetsubiSearch")]
            BukkenSetsubiSearch,

            /// <summary>
            /// lƒx@r
            /// </summary>
            [Description("sakubanBukkenSearch")]
            SakubanBukkenSearch,
            /// <summary>
            /// C[ԍcv
            /// </summary>
            [Description("kaiteiNoChangeList")]
            KaiteiNoChangeList,

            [Description("dialogSelectSheet")]
            DialogSelectSheet,

            /// <summary>
            /// <T@ݒ>
            /// </summary>
            [Description("M8003P")]
            CustomSetting,

            [Description("selectSort")]
            SortDialog,
            /// <summary>
            /// CӖڔ
            /// </summary>
            [Description("SelectImportItem")]
            SelectImportItem
        }

        /// <summary>
        /// Zʗp㏑[h
        /// </summary>
        public enum SECURITY
        {
            /// <summary>
            /// ɂ
            /// </summary>
            [Description("")]
            NG,

            /// <summary>
            /// ݂
            /// </summary>
            [Description("1")]
            READ = 1,

            /// <summary>
            /// WRITE's stored code is "3" while its enum value is 2; comparisons use the enum value
            /// and lookups use the code.
            /// </summary>
            [Description("3")]
            WRITE = 2,

            /// <summary>
            /// 폜㏑
            /// </summary>
            [Description("7")]
            WRITEDELETE = 3
        }

        /// <summary>
        /// VXeZʗp
        /// </summary>
        public enum SYSTEM_SECURITY
        {
            /// <summary>
            /// SẴ[U$Ă閧S
            /// </summary>
            ALLFREE,

            /// <summary>
            /// Lvw܂͐厌̃Ee锻耔Q[gSɓꂽꍇɁA
            /// wɎdq^Ⴆ΁Aud؂^^Ȃǁj
            /// </summary>
            ZOKUSEI,

            /// <summary>
            /// HɕڂﾋLiɎwꂽ[UjɓꂽꍇɁS
            /// </summary>
            RECORD
        }

        /// <summary>
        /// Description codes "0", "1" and "2" give the string form of each mode.
        /// </summary>
        public enum MODE
        {
            [Description("0")]
            REGIST,
            [Description("1")]
            UPDATE,
            [Description("2")]
            COPY,
        }

        /// <summary>
        /// 啶/j/]
        /// </summary>
        public enum UpperLowerType
        {
            None,
            /// <summary>
            /// 啶
            /// </summary>
            Upper,
            /// <summary>
            /// j
            /// </summary>
            Lower
        }
        #endregion
    }
}
