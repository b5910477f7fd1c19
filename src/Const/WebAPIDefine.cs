/*
 * Maps each named operation or screen of the document server to a relative servlet path, kept as a
 * System.ComponentModel.Description string on the enum member. Nothing here builds URLs or makes
 * requests. Code that holds a member has to read the attribute through reflection to get the path,
 * because the member name often differs from the path. For example, SearchSystemFolder carries
 * /servlet/SearchSystemTreeAPI and TempDelRecord carries /servlet/DeleteRecordTempAPI. Members
 * have no explicit numbers, so each value is its position in the list, and that order matters
 * wherever the numbers are stored or compared.
 */
namespace DrawingManagementCommon.Const {
    /// <summary>
    /// Values are implicit and start at zero, so NoneExist is 0, ErrorLogger 1, ConnectAPI 2,
    /// SystemLoad 3 and Login 4. That makes default(WebAPIDefine), and any field of this type left
    /// unset, equal to NoneExist. Adding a member anywhere but the end shifts every later number by
    /// one. Enum.ToString returns the member name, not the path, so it cannot stand in for the
    /// Description. Paths are not unique: G8001_IkkatsuPrint and G8001_PrintList both carry
    /// /servlet/G8001_PrintList, so a lookup from path back to member finds two matches and must
    /// pick one itself.
    /// </summary>
    public enum WebAPIDefine {
        /// <summary>
        /// ドキュメントサーバーのドキュメントIDなし
        /// </summary>
        [System.ComponentModel.Description("/servlet/XXXX")]
        NoneExist,
        /// <summary>
        /// ドキュメントサーバーのエラーロガー
        /// </summary>
        [System.ComponentModel.Description("/servlet/ErrorLoggerAPI")]
        ErrorLogger,
        /// <summary>
        /// ドキュメントサーバーのアクセス確認
        /// </summary>
        [System.ComponentModel.Description("/servlet/ConnectAPI")]
        ConnectAPI,
        /// <summary>
        /// ドキュメントサーバーのシステム情報取得API
        /// </summary>
        [System.ComponentModel.Description("/servlet/SystemLoadAPI")]
        SystemLoad,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ログイン
        /// </summary>
        [System.ComponentModel.Description("/servlet/LoginAPI")]
        Login,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ログイン(チケット利用)
        /// </summary>
        [System.ComponentModel.Description("/servlet/LoginTicketAPI")]
        LoginTicket,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ログアウト
        /// </summary>
        [System.ComponentModel.Description("/servlet/LogoutAPI")]
        Logout,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番
        /// </summary>
        [System.ComponentModel.Description("/servlet/SaibanAPI")]
        Saiban,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ファイルアップロード
        /// </summary>
        [System.ComponentModel.Description("/servlet/FileUploadAPI")]
        FileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ファイルアップロードのチェック
        /// </summary>
        [System.ComponentModel.Description("/servlet/FileUploadCheckAPI")]
        FileUploadCheck,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.属性のみを登録する
        /// </summary>
        [System.ComponentModel.Description("/servlet/RegistZokuseiAPI")]
        RegistZokusei,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.登録(チェックインのみ)
        /// </summary>
        [System.ComponentModel.Description("/servlet/CheckInOnlyAPI")]
        CheckInOnly,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.登録(チェックイン)
        /// </summary>
        [System.ComponentModel.Description("/servlet/CheckInAPI")]
        CheckIn,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Pdfチェックアウト API
        /// </summary>
        [System.ComponentModel.Description("/servlet/CheckOutAPI")]
        Checkout,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Pdfチェックアウトキャンセル API
        /// </summary>
        [System.ComponentModel.Description("/servlet/CheckOutCancelAPI")]
        CheckoutCancel,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.レコードの削除 API
        /// </summary>
        [System.ComponentModel.Description("/servlet/DeleteRecordAPI")]
        DeleteRecord,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Pdfサーチ
        /// </summary>
        [System.ComponentModel.Description("/servlet/SearchSystemTreeAPI")]
        SearchSystemFolder,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Pdfフィルターサーチ
        /// </summary>
        [System.ComponentModel.Description("/servlet/SearchFilterTreeAPI")]
        SearchFilter,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDFのダウンロード
        /// </summary>
        [System.ComponentModel.Description("/servlet/DownloadPdfAPI")]
        DownloadPdf,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.元データのダウンロード
        /// </summary>
        [System.ComponentModel.Description("/servlet/DownloadRealFileAPI")]
        DownloadRealFile,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.正展開
        /// </summary>
        [System.ComponentModel.Description("/servlet/SeiTenkaiAPI")]
        SeiTenkai,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.逆展開
        /// </summary>
        [System.ComponentModel.Description("/servlet/GyakuTenkaiAPI")]
        GyakuTenkai,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.排他をかける
        /// </summary>
        [System.ComponentModel.Description("/servlet/HaitaLockAPI")]
        HaitaLock,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.排他をかける(単一キー用)
        /// </summary>
        [System.ComponentModel.Description("/servlet/HaitaLockCheckSingleKeyAPI")]
        HaitaLockCheckSingle,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.排他を解除する
        /// </summary>
        [System.ComponentModel.Description("/servlet/HaitaReleaseAPI")]
        HaitaRelease,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認申請
        /// </summary>
        [System.ComponentModel.Description("/servlet/ShinseiAPI")]
        Shinsei,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認申請取消
        /// </summary>
        [System.ComponentModel.Description("/servlet/ShinseiCancelAPI")]
        ShinseiCancel,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認
        /// </summary>
        [System.ComponentModel.Description("/servlet/ShoninAPI")]
        Shonin,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.差戻し
        /// </summary>
        [System.ComponentModel.Description("/servlet/SashimodoshiAPI")]
        Sashimodoshi,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.フォルダの追加
        /// </summary>
        [System.ComponentModel.Description("/servlet/AddFolderAPI")]
        AddFolder,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.フォルダ名の変更
        /// </summary>
        [System.ComponentModel.Description("/servlet/RenameFolderAPI")]
        RenameFolder,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.フォルダの削除
        /// </summary>
        [System.ComponentModel.Description("/servlet/DeleteFolderAPI")]
        DeleteFolder,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.元データ圧掻展開ソフトの一時ファイル用フォルダへアップロードする API
        /// </summary>
        [System.ComponentModel.Description("/servlet/TempFileUploadAPI")]
        TempFileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.元データ圧掻展開ソフトの共用フォルダへアップロードする API
        /// </summary>
        [System.ComponentModel.Description("/servlet/CommonFileUploadAPI")]
        CommonFileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.CSV出力 API
        /// </summary>
        [System.ComponentModel.Description("/servlet/CsvOutputAPI")]
        CsvOutput,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Windowsタスクトレイへの通知 API
        /// </summary>
        [System.ComponentModel.Description("/servlet/NotifyAPI")]
        Notify,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.レコード削除(取消)
        /// </summary>
        [System.ComponentModel.Description("/servlet/DeleteRecordWorkAPI")]
        DeleteRecordWork,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.自己承認
        /// </summary>
        [System.ComponentModel.Description("/servlet/SelfApprovalAPI")]
        SelfApproval,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ログイン画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0001_Login")]
        G0001_Login,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDF一覧画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0002_Main")]
        G0002_Main,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.検索条件画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0003_SearchJoken")]
        G0003_SearchJoken,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDF登録画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0004_Property")]
        G0004_Property,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.元データ添付画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0004_PropertyFileUpload")]
        G0004_PropertyFileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0005_Saiban")]
        G0005_Saiban,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0006_Shonin")]
        G0006_Shonin,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認申請画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0007_Shinsei")]
        G0007_Shinsei,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.印刷指示書画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0008_Indicator")]
        G0008_Indicator,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.正展開
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0009_SeiTenkai")]
        G0009_SeiTenkai,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.逆展開
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0010_GyakuTenkai")]
        G0010_GyakuTenkai,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.リンク
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0011_Link")]
        G0011_Link,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.オプション
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0012_Option")]
        G0012_Option,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.カスタマイズ
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0013_Customize")]
        G0013_Customize,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.メールリスト
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0014_MailList")]
        G0014_MailList,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.メール設定
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0015_MailSetting")]
        G0015_MailSetting,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.アクセス権限設定
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0016_RecordSecuritySetting")]
        G0016_RecordSecuritySetting,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDFチェック回数アップ
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0017_CheckCountUp")]
        G0017_CheckCountUp,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.通知メールリスト
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0019_MailNoticeList")]
        G0019_MailReminderList,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.通知メール設定
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0020_MailNoticeSetting")]
        G0020_MailNoticeSetting,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.契約書一覧画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0021_KeiyakusyoNotice")]
        G0021_KeiyakusyoNotice,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.機能選択画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/M0001_Menu")]
        M0001_Menu,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認ルートマスター
        /// </summary>
        [System.ComponentModel.Description("/servlet/M0002_ShoninRouteMaster")]
        M0002_ShoninRouteMaster,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.属性設定
        /// </summary>
        [System.ComponentModel.Description("/servlet/M0003_ZokuseiMaster")]
        M0003_ZokuseiMaster,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ユーザーマスター
        /// </summary>
        [System.ComponentModel.Description("/servlet/M0004_UserMaster")]
        M0004_UserMaster,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.システム設定
        /// </summary>
        [System.ComponentModel.Description("/servlet/M0005_SystemMaster")]
        M0005_SystemMaster,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番マスター
        /// </summary>
        [System.ComponentModel.Description("/servlet/M0006_SaibanMaster")]
        M0006_SaibanMaster,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.SMTPサーバーの設定
        /// </summary>
        [System.ComponentModel.Description("/servlet/M0007_MailSmtpMaster")]
        M0007_MailSmtpMaster,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(部品票)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0001_Buhinhyo")]
        GS0001_Buhinhyo,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(指示書)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0002_Shijisho")]
        GS0002_Shijisho,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(複写依頼書)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0003_CopyRequest")]
        GS0003_CopyRequest,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(複写依頼書)(添付ファイルアップロード)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0003_CopyRequestFileUpload")]
        GS0003_CopyRequestFileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(複写依頼書)(添付ファイルダウンロード)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0003_CopyRequestFileDownload")]
        GS0003_CopyRequestFileDownload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番日一時保存テーブル
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0006_CADSaiban")]
        GS0006_CADSaiban,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.CAD図面登録画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0007_CADRegist")]
        GS0007_CADRegist,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.CAD図面登録画面(ファイルアップロード)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0007_CADRegistFileUpload")]
        GS0007_CADRegistFileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.作業リンク画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0008_SagyoLink")]
        GS0008_SagyoLink,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Ready画面N(部品票)
        /// </summary>
        [System.ComponentModel.Description("/servlet/RS0001_Buhinhyo")]
        RS0001_Buhinhyo,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Ready画面N(指示書)
        /// </summary>
        [System.ComponentModel.Description("/servlet/RS0002_Shijisho")]
        RS0002_Shijisho,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Ready画面(複写依頼書)
        /// </summary>
        [System.ComponentModel.Description("/servlet/RS0003_CopyRequest")]
        RS0003_CopyRequest,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(指示書)(添付ファイルアップロード)(2016/12/22 追加)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0002_ShijishoFileUpload")]
        GS0002_ShijishoFileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(指示書)(添付ファイルダウンロード)(2016/12/22 追加)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GS0002_ShijishoFileDownload")]
        GS0002_ShijishoFileDownload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.印刷履歴画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/PrintoutLogAPI")]
        PrintoutLog,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.システム基本情報を取得する(ACAD連携アドオン)
        /// </summary>
        [System.ComponentModel.Description("/servlet/SystemLoadAPITelvatecACAD")]
        SystemLoadAPITelvatecACAD,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.図面検索する(単一キー対応またTODOとして検索)
        /// </summary>
        [System.ComponentModel.Description("/servlet/SearchTodoTreeAPI")]
        SearchTodo,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.図面検索する(単一キー対応または図面一時フォルダとして検索)
        /// </summary>
        [System.ComponentModel.Description("/servlet/SearchTempTreeAPI")]
        SearchTemp,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.図面を図面一時への追加
        /// </summary>
        [System.ComponentModel.Description("/servlet/TempAddRecordAPI")]
        TempAddRecord,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.図面を図面一時からの削除
        /// </summary>
        [System.ComponentModel.Description("/servlet/DeleteRecordTempAPI")]
        TempDelRecord,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.図面を検索する(単一キー対応または図面共通フォルダとして検索)
        /// </summary>
        [System.ComponentModel.Description("/servlet/SearchCommonTreeAPI")]
        SearchCommon,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム. 図面を図面共通フォルダへの追加
        /// </summary>
        [System.ComponentModel.Description("/servlet/CommonAddRecordAPI")]
        CommonAddRecord,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.図面を図面共通フォルダからの削除
        /// </summary>
        [System.ComponentModel.Description("/servlet/DeleteRecordCommonAPI")]
        CommonDelRecord,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDF一覧画面(Windows Form版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0002S_Main")]
        G0002S_Main,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認申請画面(Windows Form版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0007S_Shinsei")]
        G0007S_Shinsei,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDFチェック回数アップ(Windows Form版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0017S_CheckCountUp")]
        G0017S_CheckCountUp,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Pdfチェックアウトバッチ API (ACAD連携アドオン)
        /// </summary>
        [System.ComponentModel.Description("/servlet/CheckOutAPITelvatec")]
        CheckOutTelvatec,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番確定api(ACAD連携アドオン)
        /// </summary>
        [System.ComponentModel.Description("/servlet/SbanProcAPITelvatec")]
        SbanProcTelvatec,
        
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番確定api(ACAD連携アドオン)受付データのアップロード
        /// </summary>
        [System.ComponentModel.Description("/servlet/SbanProcAPITelvatecFileUpload")]
        SbanProcTelvatecFileUpload,

        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(部品票)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GP0001_Buhinhyo")]
        GP0001_Buhinhyo,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(指示書)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GP0002_Shijisho")]
        GP0002_Shijisho,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(複写依頼書)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GP0003_CopyRequest")]
        GP0003_CopyRequest,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(複写依頼書)(添付ファイルアップロード)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GP0003_CopyRequestFileUpload")]
        GP0003_CopyRequestFileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(複写依頼書)(添付ファイルダウンロード)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GP0003_CopyRequestFileDownload")]
        GP0003_CopyRequestFileDownload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Ready画面N(部品票)
        /// </summary>
        [System.ComponentModel.Description("/servlet/RP0001_Buhinhyo")]
        RP0001_Buhinhyo,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Ready画面N(指示書)
        /// </summary>
        [System.ComponentModel.Description("/servlet/RP0002_Shijisho")]
        RP0002_Shijisho,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Ready画面(複写依頼書)
        /// </summary>
        [System.ComponentModel.Description("/servlet/RP0003_CopyRequest")]
        RP0003_CopyRequest,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(指示書)(添付ファイルアップロード)(2016/12/22 追加)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GP0002_ShijishoFileUpload")]
        GP0002_ShijishoFileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面N(指示書)(添付ファイルダウンロード)(2016/12/22 追加)
        /// </summary>
        [System.ComponentModel.Description("/servlet/GP0002_ShijishoFileDownload")]
        GP0002_ShijishoFileDownload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.作業リンク画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/GP0008_SagyoLink")]
        GP0008_SagyoLink,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDF一覧画面(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0002P_Main")]
        G0002P_Main,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0005P_Saiban")]
        G0005P_Saiban,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.正展開(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0009P_SeiTenkai")]
        G0009P_SeiTenkai,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.カスタマイズ(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0013P_Customize")]
        G0013P_Customize,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDFチェック回数アップ(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0017P_CheckCountUp")]
        G0017P_CheckCountUp,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ユーザーマスター(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/M0004P_UserMaster")]
        M0004P_UserMaster,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認申請画面(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0007P_Shinsei")]
        G0007P_Shinsei,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ログイン(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/LoginAPIParking")]
        LoginP,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認申請(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/ShinseiAPIParking")]
        ShinseiP,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDFのダウンロード(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/DownloadPdfAPIParking")]
        DownloadPdfP,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/ShoninAPIParking")]
        ShoninP,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.差戻し(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/SashimodoshiAPIParking")]
        SashimodoshiP,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認申請取消(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/ShinseiCancelAPIParking")]
        ShinseiCancelP,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.CSV出力 API
        /// </summary>
        [System.ComponentModel.Description("/servlet/CsvOutputAPIParking")]
        CsvOutputParking,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.レコードの変更と削除 API
        /// </summary>
        [System.ComponentModel.Description("/servlet/RecordWorkAPI")]
        RecordWorkAPI,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.チェックアウトの一時ファイルダウンロード
        /// </summary>
        [System.ComponentModel.Description("/servlet/DownloadPCAPI")]
        DownloadPCAPI,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.ファイルIDを取得する
        /// </summary>
        [System.ComponentModel.Description("/servlet/GetFileId")]
        GetNowFileId,

        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.レコード名称で検索する
        /// </summary>
        [System.ComponentModel.Description("/servlet/SearchByRecordNameAPI")]
        SearchByRecordName,

        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.レコード名称で検索した結果をCSVで出力する
        /// </summary>
        [System.ComponentModel.Description("/servlet/CsvOutputByRecordNameAPI")]
        CsvOutputByRecordName,

        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.承認申請画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0007Veldetia_Shinsei")]
        G0007Veldetia_Shinsei,

        /// <summary>
        /// WPF機能拡張
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8001_PrintList")]
        G8001_IkkatsuPrint,
        /// <summary>
        /// This member's name repeats its path's last segment exactly, so here the ToString output
        /// and the path's final segment agree, which does not hold across the whole enum. Moving
        /// this member or G8004_Dialog would renumber every member after it, including
        /// G0002Zalsarel_Main and all the batch print members below. An integer cast to this type
        /// that matches no declared member has no field, so reflection finds no Description to read
        /// for it.
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8004_RyuyoSetting")]
        G8004_RyuyoSetting,
        /// <summary>
        /// G8004_Dialog shares the G8004 prefix with G8004_RyuyoSetting but has its own servlet
        /// path. Each Description is bound to its own field, so a lookup goes by the exact member
        /// and never by a shared prefix. Like G8004_RyuyoSetting, it has no summary, so the path
        /// string is the only text that documents it.
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8004_Dialog")]
        G8004_Dialog,

        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDF一覧画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0002Zalsarel_Main")]
        G0002Zalsarel_Main,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Pdfサーチ(簡単検索)
        /// </summary>
        [System.ComponentModel.Description("/servlet/EasySearchSystemTreeAPI")]
        EasySearchSystemFolder,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.Pdfフィルターサーチ(詳細検索)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8003Syrilia_Buhinkensa")]
        G8003Syrilia_Buhinkensa,

        /// <summary>
        /// 一括印刷_印刷リスト画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8001_PrintList")]
        G8001_PrintList,
        /// <summary>
        /// 一括印刷_一覧行追加（CSV読み込み）API
        /// </summary>
        [System.ComponentModel.Description("/servlet/AddPrintListCsv")]
        AddPrintListCsv,
        /// <summary>
        /// 一括印刷_印刷リスト一覧行削除API
        /// </summary>
        [System.ComponentModel.Description("/servlet/DeletePrintList")]
        DeletePrintList,
        /// <summary>
        /// 一括印刷_PDF出力API
        /// </summary>
        [System.ComponentModel.Description("/servlet/OutputPDF")]
        OutputPDF,
        /// <summary>
        /// 一括印刷_印刷リスト一覧行更新API
        /// </summary>
        [System.ComponentModel.Description("/servlet/UpdatePrintRow")]
        UpdatePrintRow,
        /// <summary>
        /// 一括印刷_印刷リスト一覧表示順更新API
        /// </summary>
        [System.ComponentModel.Description("/servlet/UpdatePrintRowSortNo")]
        UpdatePrintRowSortNo,
        /// <summary>
        /// 一括印刷_印刷リスト一覧チェックボックスON/OFF更新API
        /// </summary>
        [System.ComponentModel.Description("/servlet/UpdatePrintCheckbox")]
        UpdatePrintCheckbox,
        /// <summary>
        /// 一括印刷_帳票出力時の通知メール受信用API
        /// </summary>
        [System.ComponentModel.Description("/servlet/AfterOutputPDF")]
        AfterOutputPDF,
        /// <summary>
        /// 一括印刷_印刷個別ダウンロードAPI
        /// </summary>
        [System.ComponentModel.Description("/servlet/DownloadOutputPDF")]
        DownloadOutputPDF,
        /// <summary>
        /// 機能拡張用_チェックアウト取消更新確認
        /// </summary>
        [System.ComponentModel.Description("/servlet/CheckOutCancelConfirmation")]
        CheckOutCancelConfirmation,
        /// <summary>
        /// 機能拡張用_メニュー一覧取得
        /// </summary>
        [System.ComponentModel.Description("/servlet/GetRyuyoMenuAPI")]
        GetRyuyoMenu,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.PDF登録画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0004Syrilia_Property")]
        G0004Syrilia_Property,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.元データ添付画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0004Syrilia_PropertyFileUpload")]
        G0004Syrilia_PropertyFileUpload,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.採番画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0005Syrilia_Saiban")]
        G0005Syrilia_Saiban,
        /// <summary>
        /// ドキュメントサーバーの2次元図面承認システム.指示書画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0008Syrilia_Indicator")]
        G0008Syrilia_Indicator,
        /// <summary>
        /// 編集可能のファイル取得API追加
        /// </summary>
        [System.ComponentModel.Description("/servlet/SyriliaFileUploadAPI")]
        SyriliaFileUpload,
        /// <summary>
        /// WPF　更新時のファイルアップロードAPI
        /// </summary>
        [System.ComponentModel.Description("/servlet/FileUploadRealFileAPI")]
        FileUploadRealFileAPI,
        /// <summary>
        /// WPF　更新時のファイルアップロードAPI(最新Pdfファイル同期)
        /// </summary>
        [System.ComponentModel.Description("/servlet/FileUploadPdfAPI")]
        FileUploadPdfAPI,
        /// <summary>
        /// WPF　CSD属性取得API
        /// </summary>
        [System.ComponentModel.Description("/servlet/SyriliaGetCsdConvAttrAPI")]
        SyriliaGetCsdConvAttrAPI,

        /// <summary>
        /// 属性登録画面(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/M0003P_ZokuseiMaster")]
        M0003P_ZokuseiMaster,
        /// <summary>
        /// WPF　指示書のアセンブリファイルアップロード画面
        /// 二次元図面システムの登録画面をモーダルでアセンブリファイルアップロードに使う
        /// </summary>
        [System.ComponentModel.Description("/servlet/M8001P_Assy")]
        M8001P_Assy,
        /// <summary>
        /// WPF　詳細検索用API
        /// </summary>
        [System.ComponentModel.Description("/servlet/SearchDrawingAPI")]
        SearchDrawing,
        /// <summary>
        /// WPF　禁則コード・単語登録画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8007P_Prohibit")]
        G8007P_Prohibit,
        /// <summary>
        /// 2次元図面システムのレコード状態取得API
        /// </summary>
        [System.ComponentModel.Description("/servlet/RecordStatusAPIParking")]
        RecordStatusAPIParking,

        /// <summary>
        /// PDF編集情報登録(Parking版)
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0004P_Property")]
        G0004P_Property,

        /// <summary>
        /// 拡張機能用_部品別リンク一覧検索
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8005P_SearchOnly")]
        G8005P_SearchOnly,

        /// <summary>
        /// 拡張機能用_紙データ目録画面
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8008P_Mokuroku")]
        G8008P_Mokuroku,

        /// <summary>
        /// 拡張機能用_追加または編集ファイルのアップロード
        /// </summary>
        [System.ComponentModel.Description("/servlet/UploadAddedFileAPI")]
        UploadAddedFile,

        /// <summary>
        /// 拡張機能用_追加または編集ファイルの情報を取得する
        /// </summary>
        [System.ComponentModel.Description("/servlet/GetAddedFilesInfoAPI")]
        GetAddedFilesInfo,
        /// <summary>
        /// 拡張機能用_[詳細検索項目編集]
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8006P_EditSearchItem")]
        G8006P_EditSearchItem,
        /// <summary>
        /// 再発行
        /// </summary>
        [System.ComponentModel.Description("/servlet/Resend2FACodeAPIParking")]
        Resend2FACodeAPIParking,

        /// <summary>
        /// 二次元図面システムログイン(二要素認証)コード照合API.
        /// </summary>
        [System.ComponentModel.Description("/servlet/TwoFactorAuthAPIParking")]
        TwoFactorAuthAPIParking,

        /// <summary>
        /// 公開フォルダ一覧ツリー情報取得
        /// </summary>
        [System.ComponentModel.Description("/servlet/GetPublishTreeAPI")]
        GetPublishTreeAPI,
        /// <summary>
        /// 公開フォルダ一覧ツリー情報検索
        /// </summary>
        [System.ComponentModel.Description("/servlet/SearchPublishTreeAPI")]
        SearchPublishTreeAPI,
        /// <summary>
        /// 公開フォルダへ登録
        /// </summary>
        [System.ComponentModel.Description("/servlet/AddPublishRecordAPI")]
        AddPublishRecordAPI,
        /// <summary>
        /// 公開フォルダから削除
        /// </summary>
        [System.ComponentModel.Description("/servlet/DeletePublishRecordAPI")]
        DeletePublishRecordAPI,

        /// <summary>
        /// The name PublishFolderMstP does not appear in its path, /servlet/M8002P_PublishFolder,
        /// so searching member names for the M8002P prefix will not find this member, and the path
        /// is only reachable through the attribute. It sits beside the publish-folder members
        /// above, GetPublishTreeAPI, SearchPublishTreeAPI, AddPublishRecordAPI and
        /// DeletePublishRecordAPI, whose names do equal their path segments.
        /// </summary>
        [System.ComponentModel.Description("/servlet/M8002P_PublishFolder")]
        PublishFolderMstP,

        /// <summary>
        /// The trailing _N is part of both the name and the path, so it must stay whenever the path
        /// string is matched or compared. This member and G8002P_CopyRequestFileDownload below
        /// share the G8002P_CopyRequest stem. It is the same screen-plus-download pairing seen with
        /// GS0003_CopyRequest and GP0003_CopyRequest, except that here the _N suffix appears only
        /// on the screen member.
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8002P_CopyRequest_N")]
        G8002P_CopyRequest_N,

        /// <summary>
        /// Pairs with G8002P_CopyRequest_N above, but the download path drops the _N suffix, so it
        /// cannot be built by appending FileDownload to the screen path. Appending to
        /// /servlet/G8002P_CopyRequest_N gives /servlet/G8002P_CopyRequest_NFileDownload, which is
        /// not the value held here. The correct string comes only from this member's attribute.
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8002P_CopyRequestFileDownload")]
        G8002P_CopyRequestFileDownload,

        /// <summary>
        /// Name and path segment are identical, so ToString matches the last part of the path for
        /// this member. The enum value holds only the servlet path. Any file name a call needs is
        /// not part of this value and cannot be recovered from it.
        /// </summary>
        [System.ComponentModel.Description("/servlet/DownloadWithSpecifiedFilename")]
        DownloadWithSpecifiedFilename,
        /// <summary>
        /// Follows the pattern used by the members marked as the Parking version above, such as
        /// G0009P_SeiTenkai and G0002P_Main, where a P comes right after the four-digit number. As
        /// a result, /servlet/G0010_GyakuTenkai and /servlet/G0010P_GyakuTenkai differ by one
        /// character and are two distinct paths.
        /// </summary>
        [System.ComponentModel.Description("/servlet/G0010P_GyakuTenkai")]
        G0010P_GyakuTenkai,
        /// <summary>
        /// SeiTenkaiP carries /servlet/SeiTenkaiAPIParking, so the P at the end of the name
        /// corresponds to APIParking in the path. The same correspondence holds for LoginP,
        /// ShinseiP, DownloadPdfP, ShoninP, SashimodoshiP, ShinseiCancelP, GyakuTenkaiP and
        /// SelfApprovalP. The plain SeiTenkai member above carries /servlet/SeiTenkaiAPI, and
        /// G0009_SeiTenkai and G0009P_SeiTenkai carry screen paths, so each is a separate value.
        /// </summary>
        [System.ComponentModel.Description("/servlet/SeiTenkaiAPIParking")]
        SeiTenkaiP,
        /// <summary>
        /// Follows the same name-to-path rule as SeiTenkaiP and carries
        /// /servlet/GyakuTenkaiAPIParking. Four members share the GyakuTenkai stem: GyakuTenkai,
        /// G0010_GyakuTenkai, G0010P_GyakuTenkai and this one. Each has a different path, so
        /// choosing a member by the stem alone is ambiguous.
        /// </summary>
        [System.ComponentModel.Description("/servlet/GyakuTenkaiAPIParking")]
        GyakuTenkaiP,
        /// <summary>
        /// This member and GetCurrentRecordInfoAPIParking further down have paths that differ only
        /// by the Parking suffix. Picking the wrong one still gives a well-formed path, so the
        /// mistake cannot be seen from the string itself. Here the API suffix is kept in both the
        /// name and the path.
        /// </summary>
        [System.ComponentModel.Description("/servlet/GetCurrentRecordInfoAPI")]
        GetCurrentRecordInfoAPI,
        /// <summary>
        /// Name equals the path's last segment, including the API suffix, so ToString and the path
        /// segment agree here. Building "/servlet/" plus the name would give the right string for
        /// this member, but not for members such as GetHinmei just below.
        /// </summary>
        [System.ComponentModel.Description("/servlet/DispPDFKaiteiAPI")]
        DispPDFKaiteiAPI,
        /// <summary>
        /// GetHinmei leaves out the API suffix that its path /servlet/GetHinmeiAPI keeps. Building
        /// the path as "/servlet/" plus the member name would give /servlet/GetHinmei, which
        /// differs from the attribute value.
        /// </summary>
        [System.ComponentModel.Description("/servlet/GetHinmeiAPI")]
        GetHinmei,
        /// <summary>
        /// EditKaiteiNo carries a screen-style path, /servlet/G8012P_EditKaiteiNo, and the G8012P
        /// prefix appears only in the path. ChangeableKaiteiNo below carries an API-style path, so
        /// the two Kaitei members belong to different path naming families and neither path can be
        /// derived from the other.
        /// </summary>
        [System.ComponentModel.Description("/servlet/G8012P_EditKaiteiNo")]
        EditKaiteiNo,
        /// <summary>
        /// ChangeableKaiteiNo carries /servlet/ChangeableKaiteiNoAPI; as with GetHinmei, the API
        /// suffix appears only in the path and not in the member name.
        /// </summary>
        [System.ComponentModel.Description("/servlet/ChangeableKaiteiNoAPI")]
        ChangeableKaiteiNo,
        /// <summary>
        /// Pairs with GetCurrentRecordInfoAPI above. Here the whole path segment, both API and
        /// Parking, is repeated in the name, so name and path segment match exactly for this
        /// member.
        /// </summary>
        [System.ComponentModel.Description("/servlet/GetCurrentRecordInfoAPIParking")]
        GetCurrentRecordInfoAPIParking,
        /// <summary>
        /// Both the name and the path start with a lowercase g, unlike the members around them. An
        /// ordinal, case-sensitive comparison with "GetOpenTypeAPIParking" would not match, so any
        /// text compared against this path or name has to keep the case exactly as written.
        /// </summary>
        [System.ComponentModel.Description("/servlet/getOpenTypeAPIParking")]
        getOpenTypeAPIParking,
        /// <summary>
        /// Shares the lowercase start and the APIParking ending with getOpenTypeAPIParking, so the
        /// same exact-case rule applies whenever this path or name is compared as a string.
        /// </summary>
        [System.ComponentModel.Description("/servlet/getRecordTypeAPIParking")]
        getRecordTypeAPIParking,
        /// <summary>
        /// The third member in a row whose name and path start lowercase. Enum.Parse without
        /// ignoreCase needs checkContainCustomAPIParking spelled exactly, and a capitalised
        /// spelling throws an ArgumentException.
        /// </summary>
        [System.ComponentModel.Description("/servlet/checkContainCustomAPIParking")]
        checkContainCustomAPIParking,
        
        /// <summary>
        /// GP0001_Buhinhyo, GP0002_Shijisho and GP0003_CopyRequest now each have a companion whose
        /// path is the screen path plus FileUpload, for example /servlet/GP0001_Buhinhyo becoming
        /// /servlet/GP0001_BuhinhyoFileUpload. This member is declared far from GP0001_Buhinhyo, so
        /// its number is not next to that member's.
        /// </summary>
        [System.ComponentModel.Description("/servlet/GP0001_BuhinhyoFileUpload")]
        GP0001_BuhinhyoFileUpload,

        /// <summary>
        /// Uses the same P-to-APIParking correspondence as SeiTenkaiP and carries
        /// /servlet/SelfApprovalAPIParking. The SelfApproval member above is a separate value that
        /// carries /servlet/SelfApprovalAPI.
        /// </summary>
        [System.ComponentModel.Description("/servlet/SelfApprovalAPIParking")]
        SelfApprovalP,

        /// <summary>
        /// Name equals the path's last segment. Like the members around it, it has no summary, so
        /// the path string is the only text documenting it.
        /// </summary>
        [System.ComponentModel.Description("/servlet/GetExcelAddinInfoAPI")]
        GetExcelAddinInfoAPI,

        /// <summary>
        /// ConvertFileDownload, ConvertFile and ConvertFileUpload each carry a path that adds API
        /// to the name: /servlet/ConvertFileDownloadAPI, /servlet/ConvertFileAPI and
        /// /servlet/ConvertFileUploadAPI. Their order here is only declaration order and sets their
        /// numbers. Nothing in the enum ties them to a call sequence.
        /// </summary>
        [System.ComponentModel.Description("/servlet/ConvertFileDownloadAPI")]
        ConvertFileDownload,
        /// <summary>
        /// The middle member of the Convert group. The string /servlet/ConvertFile is a prefix of
        /// all three Convert paths, so a StartsWith test on it cannot tell this member's path from
        /// its two neighbours'. Only a full-string comparison separates them.
        /// </summary>
        [System.ComponentModel.Description("/servlet/ConvertFileAPI")]
        ConvertFile,
        /// <summary>
        /// The last member of the Convert group, carrying /servlet/ConvertFileUploadAPI. Members
        /// are numbered by position, so G0008P_Indicater, SearchFilterSearchOnly and
        /// AddFolderParking after it get the next three numbers, and inserting anything here would
        /// shift all three.
        /// </summary>
        [System.ComponentModel.Description("/servlet/ConvertFileUploadAPI")]
        ConvertFileUpload,
		
		/// <summary>
		/// The spelling Indicater in both the name and the path differs from the Indicator used by
		/// G0008_Indicator and G0008Syrilia_Indicator. The path is sent as spelled, so the
		/// spelling must be kept.
		/// </summary>
		[System.ComponentModel.Description("/servlet/G0008P_Indicater")]
        G0008P_Indicater,

        /// <summary>
        /// [2024/01/19]検索API(単一検索用)
        /// </summary>
        [System.ComponentModel.Description("/servlet/SearchFilterTreeSearchOnlyAPI")]
        SearchFilterSearchOnly,

        /// <summary>
        /// [2024/01/22]フォルダ登録API
        /// </summary>
        [System.ComponentModel.Description("/servlet/AddFolderAPIParking")]
        AddFolderParking,
    }
}
