namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// 定数定義クラス(C)
    /// ここはプロセスでも使用するので変更時は注意
    /// 新しく追加するものはcsなものを除き、数字下３桁以上で管理を行いパッチ処理とかち合わないようにする
    /// </summary>
    public enum COMMON
    {
        /// <summary>
        /// 登録者ユーザーID
        /// </summary>
        MAKE_USER_ID = 0,
        /// <summary>
        /// 登録IP
        /// </summary>
        MAKE_IP = 1,
        /// <summary>
        /// 登録日時
        /// </summary>
        MAKE_DATE = 2,
        /// <summary>
        /// 登録者プログラムID
        /// </summary>
        MAKE_PGID = 3,
        /// <summary>
        /// 更新者ユーザーID
        /// </summary>
        UPD_USER_ID = 4,
        /// <summary>
        /// 更新IP
        /// </summary>
        UPD_IP = 5,
        /// <summary>
        /// 更新日時
        /// </summary>
        UPD_DATE = 6,
        /// <summary>
        /// 更新者プログラムID
        /// </summary>
        UPD_PGID = 7,
        /// <summary>
        /// 更新回数
        /// </summary>
        UPD_NUM = 8,
        /// <summary>
        /// 停止フラグ
        /// 0：使用
        /// 1：使用停止
        /// </summary>
        DEL_FLG = 9
    }

    /// <summary>
    /// 属性タイプ定数定義クラス(DSZKTYPE)
    /// </summary>
    public enum DmsZokuseiType
    {
        /// <summary>
        /// 未定義
        /// </summary>
        None,
        /// <summary>
        /// テキストボックス
        /// </summary>
        TextBox,
        /// <summary>
        /// 日付
        /// </summary>
        Date,
        /// <summary>
        /// 数値
        /// </summary>
        Number,
        /// <summary>
        /// チェックボックス
        /// </summary>
        CheckBox,
        /// <summary>
        /// リンク
        /// </summary>
        Link,
        /// <summary>
        /// コンボボックス
        /// </summary>
        ComboBox,
        /// <summary>
        /// 採番
        /// </summary>
        Saiban,
        /// <summary>
        /// ボタンタイプ追加
        /// </summary>
        Button,
        /// <summary>
        /// 画像
        /// </summary>
        Image,
        /// <summary>
        /// カスタム：別画面で定義した処理を起動する(独自に使用するタイプのため未使用なら削除してよい)
        /// </summary>
        Custom,
        /// <summary>
        /// 改訂No
        /// </summary>
        KaiteiNo
    }

    /// <summary>
    /// 処理定義クラス
    /// </summary>
    public enum ProcDefine
    {
        /// <summary>
        /// なし
        /// </summary>
        None,

        /////////////////////////////////////////////////////
        // 基本処理
        /////////////////////////////////////////////////////
        /// <summary>
        /// 起動時処理
        /// </summary>
        LOAD,
        /// <summary>
        /// FileDrop時処理
        /// </summary>
        DROP,
        /// <summary>
        /// 保存時処理
        /// </summary>
        SAVE,
        /// <summary>
        /// 検索時処理
        /// </summary>
        SEARCH,
        /// <summary>
        /// CSV
        /// </summary>
        CSV,
        /// <summary>
        /// 選択
        /// </summary>
        SELECT,
        /// <summary>
        /// 追加
        /// </summary>
        INSERT,
        /// <summary>
        /// 削除
        /// </summary>
        DELETE,
        /// <summary>
        /// 移動
        /// </summary>
        MOVE,
        /// <summary>
        /// 変更（ロジック上使用してないので今後はAPI側の対応により整理とする、
        /// 146行目の採番処理にて継続処理として使用箇所があり見送った。
        /// 先頭ロードのほうも　LoginAuthentication.FirstLoadにしている。）
        /// </summary>
        CHANGE,

        /// <summary>
        /// ユーザー認証
        /// </summary>
        LoginAuthentication,

        /// <summary>
        /// 起動切り替え
        /// </summary>
        P000_LORD,
        /// <summary>
        /// テーブル登録１
        /// </summary>
        P001_REGIST_TABLE1,
        /// <summary>
        /// ロード処理
        /// </summary>
        P002_LOAD,
        /// <summary>
        /// FTPイメージファイル取得
        /// </summary>
        P003_FTP,
        /// <summary>
        /// システム：検索ツリー
        /// </summary>
        P010_SYSTEM_TREE,
        /// <summary>
        /// 検索：検索ツリー
        /// </summary>
        P020_SEARCH_TREE,
        /// <summary>
        /// 一時保管：検索ツリー
        /// </summary>
        P030_TEMP_FOLDER_TREE,
        /// <summary>
        /// ToDo：検索ツリー
        /// </summary>
        P040_TODO_TREE,

        /// <summary>
        /// 検索検索：検索画面 ロード処理
        /// </summary>
        P050_G0003_LOAD,
        /// <summary>
        /// 検索一覧表示：検索一覧 ロード処理
        /// </summary>
        P300_G0009_LOAD,
        /// <summary>
        /// 検索一覧表示：検索一覧 ヘッダ取得
        /// </summary>
        P300_G0009_HEADER,
        /// <summary>
        /// 検索一覧表示：検索一覧 一覧データ取得
        /// </summary>
        P300_G0009_LISTDATA,
        /// <summary>
        /// 検索一覧表示：検索一覧 子レコード数取得
        /// </summary>
        P300_G0009_GET_CLD_RECORDS,
        /// <summary>
        /// Myドキュメント：検索一覧 ロード処理
        /// </summary>
        P310_G0010_LOAD,
        /// <summary>
        /// Myドキュメント：検索一覧 ヘッダ取得
        /// </summary>
        P310_G0010_HEADER,
        /// <summary>
        /// Myドキュメント：検索一覧 一覧データ取得
        /// </summary>
        P310_G0010_LISTDATA,
        /// <summary>
        /// Myドキュメント：検索一覧 子レコード数取得
        /// </summary>
        P310_G0010_GET_CLD_RECORDS,
        /// <summary>
        /// 登録：一時保管一覧 ロード処理
        /// </summary>
        P320_G0011_LOAD,
        /// <summary>
        /// 登録：一時保管一覧 一覧登録処理
        /// </summary>
        P320_G0011_ADD_RECORDS,
        /// <summary>
        /// 登録：一時保管一覧 リンク構成更新処理
        /// </summary>
        P320_G0011_UPDATE_LINK,
        /// <summary>
        /// 登録：ToDo対象一覧 ロード処理
        /// </summary>
        P330_G0014_LOAD,
        /// <summary>
        /// 登録：ToDo対象一覧 削除
        /// </summary>
        P330_G0014_DELETE,

        /// <summary>
        ///　登録：登録画面 チェック
        /// </summary>
        CHECK,
        /// <summary>
        ///　登録：登録画面 プレビュー
        /// </summary>
        PREVIEW,
        /// <summary>
        ///　登録：登録画面 登録
        /// </summary>
        REGISTER,
        /// <summary>
        ///　登録：帳票作成 帳票作成
        /// </summary>
        CREATE_REPORT,
    }

    /// <summary>
    /// 画面切替リクエスト定義クラス
    /// </summary>
    public enum Request
    {
        /// <summary>処理ID</summary>
        ProcId = 0,
        /// <summary>処理名</summary>
        ProcName = 1,
        /// <summary>ユーザID</summary>
        UserId = 2,
        /// <summary>ログインチケット</summary>
        LoginTicket = 3,
        /// <summary>処理日時</summary>
        ShoriDate = 4,
        /// <summary>メッセージID</summary>
        MessageId = 5,
        /// <summary>メッセージパラメータ</summary>
        MessageParams = 6,
        /// <summary>pgID</summary>
        PgId = 7,
        /// <summary>言語指定</summary>
        Language = 8,
        /// <summary>ファイル名</summary>
        FileName = 9,
        /// <summary>ファイル拡張子</summary>
        FileExtension = 10,
        /// <summary>アップロードファイル</summary>
        UploadFile = 11,
        /// <summary>ランダムキー</summary>
        RandamKey = 12,
        /// <summary>ホスト名</summary>
        MachineName = 13,
    }

    /// <summary>
    /// M_改訂番号定義クラス【M】
    /// </summary>
    public enum TBM_KAITEI_NO
    {
        /// <summary>表示順</summary>
        KAITEI_NO_ORDER = 0,
        /// <summary>パターン</summary>
        KAITEI_NO = 1,
    }

    /// <summary>
    /// M_区分定義クラス【M】
    /// </summary>
    public enum TBM_KUBUN
    {
        /// <summary>KEY（コード）</summary>
        KBN_ID = 0,
        /// <summary>区分表記名</summary>
        KBN_NAME = 1,
        /// <summary>区分科目</summary>
        KOMOKU_ID = 2,
        /// <summary>並ｂ順</summary>
        SORT_KEY = 3,
        /// <summary>メモ</summary>
        MEMO = 4,
        /// <summary>１番目</summary>
        VALUE_SUPPORT1 = 5,
        /// <summary>２番目</summary>
        VALUE_SUPPORT2 = 6,
        /// <summary>３番目</summary>
        VALUE_SUPPORT3 = 7,
        /// <summary>４番目</summary>
        VALUE_SUPPORT4 = 8,
        /// <summary>５番目</summary>
        VALUE_SUPPORT5 = 9,
    }

    /// <summary>
    /// M_汎用ラベル定義クラス【M】
    /// </summary>
    public enum TBM_LABEL
    {
        /// <summary>ラベルID(ユニーク)</summary>
        LABEL_ID = 0,
        /// <summary>言語</summary>
        LANGUAGE = 1,
        /// <summary>汎用ラベル</summary>
        LABEL_NAME = 2,
        /// <summary>ツールチップ</summary>
        ICON = 3,
    }

    /// <summary>
    /// M_共通メッセージ定義クラス【M】
    /// </summary>
    public enum TBM_MESSAGE
    {
        /// <summary>メッセージID</summary>
        MESSAGE_ID = 0,
        /// <summary>言語</summary>
        LANGUAGE = 1,
        /// <summary>メッセージ</summary>
        MESSAGE = 2,
    }

    /// <summary>
    /// M_OPTION定義クラス【M】
    /// </summary>
    public enum TBM_OPTION
    {
        /// <summary>OPTION_IDID（プログラムから参照する定数）</summary>
        OPTION_ID = 0,
        /// <summary>オプション名（ラベル）</summary>
        OPTION_NAME = 1,
        /// <summary>オプション値</summary>
        OPTION_VALUE = 2,
        /// <summary>備考</summary>
        BIKO = 3,
    }

    /// <summary>
    /// M_パスワードポリシー定義クラス【M】
    /// </summary>
    public enum TBM_PASSWORD_POLICY
    {
        /// <summary>パスワード有効期限日</summary>
        PASS_YUKO_KIGEN = 0,
        /// <summary>新パスワード有効期限日</summary>
        NEW_PASS_YUKO_KIGEN = 1,
        /// <summary>ログイン誤り回数</summary>
        LOGIN_MISS_KAISU = 2,
        /// <summary>有効期限切れ通知文（画面）</summary>
        NOTIFICATION_MASSAGE = 3,
        /// <summary>有効期限切れ通知メール</summary>
        NOTIFICATION_MAIL = 4,
        /// <summary>有効期限切れ通知メール間隔（日）</summary>
        NOTIFICATION_MAIL_INTERVAL = 5,
        /// <summary>メール：件名</summary>
        NOTIFICATION_MAIL_SUBJECT = 6,
        /// <summary>メール：本文</summary>
        NOTIFICATION_MAIL_TEXT = 7,
    }

    /// <summary>
    /// M_秘密区分定義クラス【M】
    /// </summary>
    public enum TBM_ROLL
    {
        /// <summary>秘密区分IＤ</summary>
        ROLL_ID = 0,
        /// <summary>秘密区分</summary>
        ROLL_NAME = 1,
    }

    /// <summary>
    /// M_秘密区分PG定義クラス【M】
    /// </summary>
    public enum TBM_ROLL_PG
    {
        /// <summary>秘密区分ID</summary>
        ROLL_ID = 0,
        /// <summary>PGID</summary>
        PG_ID = 1,
        /// <summary>権限</summary>
        SECURITY = 2,
    }

    /// <summary>
    /// M_留保項目定義クラス【M】
    /// </summary>
    public enum TBM_RYUYO
    {
        /// <summary>メニューID</summary>
        MENU_ID = 0,
        /// <summary>メニュー名（名称）</summary>
        MENU_NAME = 1,
        /// <summary>留保グループID</summary>
        RYUYO_GROUP_ID = 2,
        /// <summary>留保項目ID</summary>
        RYUYO_KOMOKU_ID = 3,
    }

    /// <summary>
    /// M_採番定義クラス【M】
    /// </summary>
    public enum TBM_SAIBAN
    {
        /// <summary>採番ルールID</summary>
        SAIBAN_RULE_ID = 0,
        /// <summary>採番ルール名</summary>
        SAIBAN_RULE_NAME = 1,
        /// <summary>設定属性グループID</summary>
        SET_ZOKUSEI_GROUP_ID = 2,
        /// <summary>設定属性項目ID</summary>
        SET_ZOKUSEI_KOMOKU_ID = 3,
        /// <summary>採番と反映属性グループID</summary>
        SAIBAN_ZOKUSEI_GROUP_ID = 4,
        /// <summary>メモ</summary>
        MEMO = 5,
        /// <summary>採番一時停止（フェールセーフ用）</summary>
        SAIBAN_STOP_FLG = 6,
    }

    /// <summary>
    /// 採番不一致仕様変更用定義クラス【M】
    /// </summary>
    public enum TBM_SAIBAN_CHANGE
    {
        /// <summary>採番ルールID</summary>
        SAIBAN_RULE_ID = 0,
        /// <summary>ブロックナンバー</summary>
        BLOCK_NO = 1,
        /// <summary>採番属性ID</summary>
        SAIBAN_KOMOKU_ID = 2,
        /// <summary>属性選択肢ID</summary>
        ZOKUSEI_SELECT_ID = 3,
        /// <summary>置換え属性値</summary>
        CHANGE_VALUE = 4,
    }

    /// <summary>
    /// M_採番ルール定義クラス【M】
    /// </summary>
    public enum TBM_SAIBAN_RULE
    {
        /// <summary>採番ルールID</summary>
        SAIBAN_RULE_ID = 0,
        /// <summary>ブロックナンバー</summary>
        BLOCK_NO = 1,
        /// <summary>値設定区分</summary>
        VALUE_KBN = 2,
        /// <summary>固定項目値</summary>
        CONST_VALUE = 3,
        /// <summary>日付形式</summary>
        DATE_FORMAT = 4,
        /// <summary>採番属性ＩＤ</summary>
        SAIBAN_KOMOKU_ID = 5,
        /// <summary>桁数</summary>
        KETA = 6,
        /// <summary>初期値</summary>
        INIT_VALUE = 7,
        /// <summary>最大値</summary>
        MAX_VALUE = 8,
        /// <summary>加算値</summary>
        ADD_VALUE = 9,
        /// <summary>ループ</summary>
        CYCLE_FLG = 10,
        /// <summary>数値桁溢れ回避対象文字</summary>
        SUPPRESS_CHAR = 11,
        /// <summary>採番キーフラグ</summary>
        SAIBAN_KEY_FLG = 12,
    }

    /// <summary>
    /// M_承認ルート定義クラス【M】
    /// </summary>
    public enum TBM_SHONIN_ROUTE
    {
        /// <summary>承認ルートID</summary>
        SHONIN_ROUTE_ID = 0,
        /// <summary>承認ルート名（名称）</summary>
        SHONIN_ROUTE_NAME = 1,
        /// <summary>ルート管理社</summary>
        SHONIN_ROUTE_USER_ID = 2,
        /// <summary>承認者ユーザーID（レベル１）</summary>
        SHONIN_USER_ID_LV1 = 3,
        /// <summary>承認者区分（レベル１）</summary>
        SHONIN_KBN_LV1 = 4,
        /// <summary>承認者ユーザーID（レベル２）</summary>
        SHONIN_USER_ID_LV2 = 5,
        /// <summary>承認者区分（レベル２）</summary>
        SHONIN_KBN_LV2 = 6,
        /// <summary>承認者ユーザーID（レベル３）</summary>
        SHONIN_USER_ID_LV3 = 7,
        /// <summary>承認者区分（レベル３）</summary>
        SHONIN_KBN_LV3 = 8,
        /// <summary>承認者ユーザーID（レベル４）</summary>
        SHONIN_USER_ID_LV4 = 9,
        /// <summary>承認者区分（レベル４）</summary>
        SHONIN_KBN_LV4 = 10,
        /// <summary>承認者ユーザーID（レベル５）</summary>
        SHONIN_USER_ID_LV5 = 11,
        /// <summary>承認者区分（レベル５）</summary>
        SHONIN_KBN_LV5 = 12,
        /// <summary>承認者ユーザーID（レベル６）</summary>
        SHONIN_USER_ID_LV6 = 13,
        /// <summary>承認者区分（レベル６）</summary>
        SHONIN_KBN_LV6 = 14,
        /// <summary>承認者ユーザーID（レベル７）</summary>
        SHONIN_USER_ID_LV7 = 15,
        /// <summary>承認者区分（レベル７）</summary>
        SHONIN_KBN_LV7 = 16,
        /// <summary>承認者ユーザーID（レベル８）</summary>
        SHONIN_USER_ID_LV8 = 17,
        /// <summary>承認者区分（レベル８）</summary>
        SHONIN_KBN_LV8 = 18,
        /// <summary>承認者ユーザーID（レベル９）</summary>
        SHONIN_USER_ID_LV9 = 19,
        /// <summary>承認者区分（レベル９）</summary>
        SHONIN_KBN_LV9 = 20,
        /// <summary>承認者ユーザーID（レベル１０）</summary>
        SHONIN_USER_ID_LV10 = 21,
        /// <summary>承認者区分（レベル１０）</summary>
        SHONIN_KBN_LV10 = 22,
    }

    /// <summary>
    /// M_システムコントロール定義クラス【M】
    /// </summary>
    public enum TBM_SYSTEM
    {
        /// <summary>メンテナンス中フラグ</summary>
        MAINTENANCE_FLG = 0,
        /// <summary>サービスモード</summary>
        SECURITY_LV = 1,
        /// <summary>SMTPサーバ</summary>
        SMTP_SERVER = 2,
        /// <summary>SMTPポート番号</summary>
        SMTP_PORT_NO = 3,
        /// <summary>SMTPアカウント</summary>
        SMTP_USER = 4,
        /// <summary>SMTPパスワード</summary>
        SMTP_PASSWORD = 5,
        /// <summary>送信元アドレス</summary>
        FROM_ADDRESS = 6,
        /// <summary>ワークフロー使用フラグ</summary>
        WORKFLOW_FLG = 7,
        /// <summary>管理者によるレコード削除可</summary>
        RECORD_ADMIN_DEL_FLG = 8,
        /// <summary>検索時件数制限</summary>
        SEARCH_LIMIT = 9,
        /// <summary>システムモード選択</summary>
        SYSTEM_MODE = 10,
        /// <summary>サムネイル表示上限件数</summary>
        THUMBNAIL_LIMIT = 11,
    }

    /// <summary>
    /// M_ユーザーマスター定義クラス【M】
    /// </summary>
    public enum TBM_USER
    {
        /// <summary>ユーザーID</summary>
        USER_ID = 0,
        /// <summary>ユーザー名</summary>
        USER_NAME = 1,
        /// <summary>パスワード</summary>
        PASSWORD = 2,
        /// <summary>管理者フラグ</summary>
        ADMIN_FLG = 3,
        /// <summary>メールアドレス</summary>
        EMAIL = 4,
        /// <summary>ロールID</summary>
        ROLL_ID = 5,
        /// <summary>シングルサインオン</summary>
        SSO_FLG = 6,
        /// <summary>ユーザー名カナ</summary>
        USER_NAME_KANA = 7,

    }

    /// <summary>
    /// M_ユーザーグループ定義クラス【M】
    /// </summary>
    public enum TBM_USER_GROUP
    {
        /// <summary>ユーザーグループID</summary>
        USER_GROUP_ID = 0,
        /// <summary>上位ユーザーグループID</summary>
        PUSER_GROUP_ID = 1,
        /// <summary>グループ名</summary>
        USER_GROUP_NAME = 2,
        /// <summary>並び順キー</summary>
        SORT_KEY = 3,
    }

    /// <summary>
    /// M_ユーザーグループメンバー定義クラス【M】
    /// </summary>
    public enum TBM_USER_MEMBER
    {
        /// <summary>ユーザーグループID</summary>
        USER_GROUP_ID = 0,
        /// <summary>ユーザーID</summary>
        USER_ID = 1,
    }

    /// <summary>
    /// M_ユーザーグループメンバー定義クラス【M】
    /// </summary>
    public enum TBM_USER_P
    {
        /// <summary>二段階認証有効フラグ</summary>
        NIDANKAI_FLG = 0,
        /// <summary>ロックフラグ</summary>
        LOCK_FLG = 1,
        /// <summary>最終ログイン日</summary>
        LAST_LOGIN_DATE = 2,
        /// <summary>パスワードリセットフラグ</summary>
        PASS_RESET_FLG = 3,
        /// <summary>パスワード更新日</summary>
        PASS_UPD_DATE = 4,
        /// <summary>ログイン誤り回数</summary>
        LOGIN_MISS_KAISU = 5,
    }

    /// <summary>
    /// M_ユーザー属性プリント定義クラス【M】
    /// </summary>
    public enum TBM_USER_PRINT
    {
        /// <summary>ユーザーID</summary>
        USER_ID = 0,
        /// <summary>
        /// プリンタ制限フラグ
        /// ０：全て印刷可
        /// １：印刷制限
        /// </summary>
        PRINT_FLG = 1,
    }


    /// <summary>
    /// M_属性フォルダ紐付定義クラス【M】
    /// </summary>
    public enum TBM_ZOKUSEI_FOLDER_LEVEL
    {
        /// <summary>設定子属性グループID</summary>
        SET_ZOKUSEI_GROUP_ID = 0,
        /// <summary>初期化フォルダレベル</summary>
        FOLDER_LEVEL = 1,
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 2,
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID = 3,
    }

    /// <summary>
    /// M_属性グループ定義クラス【M】
    /// </summary>
    public enum TBM_ZOKUSEI_GROUP
    {
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 0,
        /// <summary>共通フラグ</summary>
        COMMON_FLG = 1,
        /// <summary>並び順キー</summary>
        SORT_KEY = 2,
        /// <summary>承認対象フラグ(初期表示)</summary>
        SHONIN_FLG_DEFAULT = 3,

    }

    /// <summary>
    /// M_属性グループ定義クラス【M】
    /// </summary>
    public enum TBM_ZOKUSEI_GROUP_NAME
    {
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 0,
        /// <summary>言語</summary>
        LANGUAGE = 1,
        /// <summary>属性グループ名</summary>
        ZOKUSEI_GROUP_NAME = 2,
    }

    /// <summary>
    /// M_属性項目定義クラス【M】
    /// </summary>
    public enum TBM_ZOKUSEI_KOMOKU
    {
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID = 0,
        /// <summary>入力フォーム属性</summary>
        INPUT_TYPE = 1,
        /// <summary>入力フォーム</summary>
        INPUT_FORM = 2,
        /// <summary>長さ</summary>
        LENGTH = 3,
        /// <summary>長さ（整数部）</summary>
        LENGTH_INT = 4,
        /// <summary>長さ（小数部）</summary>
        LENGTH_DEC = 5,
        /// <summary>メモ</summary>
        MEMO = 6,
        /// <summary>IME制限</summary>
        IME_MODE = 7,
        /// <summary>並び順キー</summary>
        SORT_KEY = 8,
        /// <summary>システム管理フラグ</summary>
        SYSTEM_FIX_FLG = 9,
    }

    /// <summary>
    /// M_属性項目定義クラス【M】
    /// </summary>
    public enum TBM_ZOKUSEI_KOMOKU_NAME
    {
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID = 0,
        /// <summary>言語</summary>
        LANGUAGE = 1,
        /// <summary>属性項目名</summary>
        ZOKUSEI_KOMOKU_NAME = 2,
    }

    /// <summary>
    /// M_属性テーブル定義クラス【M】
    /// </summary>
    public enum TBM_ZOKUSEI_SELECT
    {
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 0,
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID = 1,
        /// <summary>属性選択肢ID</summary>
        ZOKUSEI_SELECT_ID = 2,
        /// <summary>属性値</summary>
        ZOKUSEI_SELECT_VALUE = 3,
        /// <summary>並び順キー</summary>
        SORT_KEY = 4,
    }

    /// <summary>
    /// M_属性セットリスト定義クラス【M】
    /// </summary>
    public enum TBM_ZOKUSEI_SET
    {
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 0,
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID = 1,
        /// <summary>入力不可フラグ</summary>
        INPUT_DISABLED_FLG = 2,
        /// <summary>入力必須フラグ</summary>
        MUST_INPUT_FLG = 3,
        /// <summary>選択肢のみ入力フラグ</summary>
        SELECT_ONLY_FLG = 4,
        /// <summary>初期値</summary>
        INIT = 5,
        /// <summary>並び順キー</summary>
        SORT_KEY = 6,
        /// <summary>システム管理フラグ</summary>
        SYSTEM_FIX_FLG = 7,
        /// <summary>採番表示フラグ</summary>
        SAIBAN_DISP_FLG = 8,
        /// <summary>編集モード</summary>
        EDITABLE_MODE = 9,


    }

    /// <summary>
    /// M_属性セットリストメモ定義クラス【M】
    /// </summary>
    public enum TBM_ZOKUSEI_SET_ALIAS
    {
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 0,
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID = 1,
        /// <summary>言語</summary>
        LANGUAGE = 2,
        /// <summary>属性セットメモ</summary>
        ZOKUSEI_SET_BIKO = 3,
    }

    /// <summary>
    /// M_属性グループ権限定義クラス【M】
    /// </summary>
    public enum TBM_ZOKU_GRP_SECURITY_G
    {
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 0,
        /// <summary>ユーザーグループID</summary>
        USER_GROUP_ID = 1,
        /// <summary>権限</summary>
        SECURITY = 2,
    }

    /// <summary>
    /// M_属性グループ権限定義クラス【M】
    /// </summary>
    public enum TBM_ZOKU_GRP_SECURITY_U
    {
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 0,
        /// <summary>ユーザ－ID</summary>
        USER_ID = 1,
        /// <summary>権限</summary>
        SECURITY = 2,
    }

    /// <summary>
    /// M_属性項目権限定義クラス【M】
    /// </summary>
    public enum TBM_ZOKU_KOMOKU_SECURITY_G
    {
        /// <summary>フォルダID</summary>
        FOLDER_ID = 0,
        /// <summary>ユーザーグループID</summary>
        USER_GROUP_ID = 1,
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 2,
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID = 3,
        /// <summary>属性選択肢ID</summary>
        ZOKUSEI_SELECT_ID = 4,
        /// <summary>権限</summary>
        SECURITY = 5,
    }

    /// <summary>
    /// M_属性項目権限定義クラス【M】
    /// </summary>
    public enum TBM_ZOKU_KOMOKU_SECURITY_U
    {
        /// <summary>フォルダID</summary>
        FOLDER_ID = 0,
        /// <summary>ユーザ－ID</summary>
        USER_ID = 1,
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 2,
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID = 3,
        /// <summary>属性選択肢ID</summary>
        ZOKUSEI_SELECT_ID = 4,
        /// <summary>権限</summary>
        SECURITY = 5,
    }

    /// <summary>
    /// W_複写依頼ヘッダN（図面配布ノーマル）定義クラス【W】
    /// </summary>
    public enum TBW_COPY_REQUEST_HEADER_N
    {
        /// <summary>複写依頼No</summary>
        COPY_REQUEST_NO = 0,
        /// <summary>部隊済みフラグ(使用停止。要調査)</summary>
        BUSU_ZUMI = 1
    }

    /// <summary>
    /// W_一覧カスタム定義クラス【W】
    /// </summary>
    public enum TBW_DISP_CUSTOM
    {
        /// <summary>ユーザーID</summary>
        USER_ID = 0,
        /// <summary>KEY（ユーザーID+"-"+IPアドレス+"-"+プログラムID）</summary>
        KEY_ID = 1,
        /// <summary>属性グループID</summary>
        ZOKUSEI_GROUP_ID = 2,
        /// <summary>属性項目ID</summary>
        ZOKUSEI_KOMOKU_ID = 3,
        /// <summary>列No</summary>
        COLUMN_NO = 4,
        /// <summary>幅</summary>
        WIDTH = 5,
        /// <summary>レコードソートNo</summary>
        RECORD_SORT_NO = 6,
        /// <summary>昇降順</summary>
        ASC_DESC = 7,
    }

    /// <summary>
    /// W_ファイル定義クラス【W】
    /// </summary>
    public enum TBW_FILE
    {
        /// <summary>レコードID</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>OI番号</summary>
        OI_NO = 2,
        /// <summary>ファイルID</summary>
        FILE_ID = 3,
        /// <summary>ファイル名</summary>
        FILE_NAME = 4,
        /// <summary>並び順キー</summary>
        SORT_KEY = 5,
        /// <summary>主ファイルフラグ</summary>
        MAIN_FILE_FLG = 6,
        /// <summary>
        ///　「原本PDF/下位ファイル」区分
        /// </summary>
        DOC_KIND_KBN = 7,
        /// <summary>図面急送用PDF有無区分</summary>
        PDF_CHANGE_KBN = 8,
        /// <summary>ファイルサイズ</summary>
        FILE_SIZE = 9,
        /// <summary>ファイル作成日時</summary>
        FILE_MAKE_TIME = 10,
        /// <summary>ファイル更新日時</summary>
        FILE_UPD_TIME = 11,
        /// <summary>ファイルアクセス日時</summary>
        FILE_ACCESS_TIME = 12,
    }

    /// <summary>
    /// W_ファイル定義クラス【W】
    /// </summary>
    public enum TBW_FILE_LASTEST
    {
        /// <summary>レコードID</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>OI番号</summary>
        OI_NO = 2,
        /// <summary>ファイルID</summary>
        FILE_ID = 3,
        /// <summary>ファイル名</summary>
        FILE_NAME = 4,
        /// <summary>並び順キー</summary>
        SORT_KEY = 5,
        /// <summary>主ファイルフラグ</summary>
        MAIN_FILE_FLG = 6,
        /// <summary>
        ///　「原本PDF/下位ファイル」区分
        /// </summary>
        DOC_KIND_KBN = 7,
        /// <summary>図面急送用PDF変換有無区分</summary>
        PDF_CHANGE_KBN = 8,
        /// <summary>ファイルサイズ</summary>
        FILE_SIZE = 9,
        /// <summary>ファイル作成日時</summary>
        FILE_MAKE_TIME = 10,
        /// <summary>ファイル更新日時</summary>
        FILE_UPD_TIME = 11,
        /// <summary>ファイルアクセス日時</summary>
        FILE_ACCESS_TIME = 12,
    }

    /// <summary>
    /// W_ファイル履歴定義クラス【W】
    /// </summary>
    public enum TBW_FILE_RIREKI
    {
        /// <summary>レコードID</summary>
        RECORD_ID = 0,
        /// <summary>履歴No</summary>
        RIREKI_NO = 1,
        /// <summary>改訂No</summary>
        KAITEI_NO = 2,
        /// <summary>OI番号</summary>
        OI_NO = 3,
        /// <summary>ファイルID</summary>
        FILE_ID = 4,
        /// <summary>ファイル名</summary>
        FILE_NAME = 5,
        /// <summary>並び順キー</summary>
        SORT_KEY = 6,
        /// <summary>主ファイルフラグ</summary>
        MAIN_FILE_FLG = 7,
        /// <summary>
        ///　「原本PDF/下位ファイル」区分
        /// </summary>
        DOC_KIND_KBN = 8,
        /// <summary>図面急送用PDF変換有無区分</summary>
        PDF_CHANGE_KBN = 9,
        /// <summary>ファイルサイズ</summary>
        FILE_SIZE = 10,
        /// <summary>ファイル作成日時</summary>
        FILE_MAKE_TIME = 11,
        /// <summary>ファイル更新日時</summary>
        FILE_UPD_TIME = 12,
        /// <summary>ファイルアクセス日時</summary>
        FILE_ACCESS_TIME = 13,

    }

    /// <summary>
    /// W_属性項目権限定義クラス【W】
    /// </summary>
    public enum TBW_FILE_WORK
    {
        /// <summary>レコードID</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>OI番号</summary>
        OI_NO = 2,
        /// <summary>ファイルID</summary>
        FILE_ID = 3,
        /// <summary>ファイル名</summary>
        FILE_NAME = 4,
        /// <summary>並び順キー</summary>
        SORT_KEY = 5,
        /// <summary>主ファイルフラグ</summary>
        MAIN_FILE_FLG = 6,
        /// <summary>
        ///　「原本PDF/下位ファイル」区分
        /// </summary>
        DOC_KIND_KBN = 7,
        /// <summary>図面急送用PDF変換有無区分</summary>
        PDF_CHANGE_KBN = 8,
        /// <summary>ファイルサイズ</summary>
        FILE_SIZE = 9,
        /// <summary>ファイル作成日時</summary>
        FILE_MAKE_TIME = 10,
        /// <summary>ファイル更新日時</summary>
        FILE_UPD_TIME = 11,
        /// <summary>ファイルアクセス日時</summary>
        FILE_ACCESS_TIME = 12,
    }

    /// <summary>
    /// W_占有定義クラス【W】
    /// </summary>
    public enum TBW_HAITA
    {
        /// <summary>排他区分</summary>
        HAITA_KBN = 0,
        /// <summary>ユーザーID</summary>
        USER_ID = 1,
        /// <summary>キー値1</summary>
        KEY1 = 2,
        /// <summary>キー値2</summary>
        KEY2 = 3,
    }

    /// <summary>
    /// W_フォルダ定義クラス【W】
    /// </summary>
    public enum TBW_LINK
    {
        /// <summary>親レコードID</summary>
        RECORD_ID = 0,
        /// <summary>子レコードID</summary>
        PRECORD_ID = 1,
        /// <summary>並び順キー</summary>
        SORT_KEY = 2,
        /// <summary>コメント(親画面)</summary>
        COMMENT1 = 3,
        /// <summary>コメント(子画面)</summary>
        COMMENT2 = 4,
        /// <summary>
        /// リンク数
        /// </summary>
        LINK_COUNT = 5,
    }

    /// <summary>
    /// W_メール通知属性フォルダ定義クラス【W】
    /// </summary>
    public enum TBW_MAIL_NOTICE_ZOKUSEI
    {
        /// <summary>
        /// 属性
        /// </summary>
        ZOKUSEI_GROUP_ID = 0,
        /// <summary>
        /// 科目
        /// </summary>
        ZOKUSEI_KOMOKU_ID = 1,
        /// <summary>
        /// 科目名
        /// </summary>
        ZOKUSEI_KOMOKU_NAME = 2,
        /// <summary>
        /// キー
        /// </summary>
        SORT_KEY = 3,
    }

    /// <summary>
    /// W_メール送信キュー定義クラス【W】
    /// </summary>
    public enum TBW_MAIL_QUE
    {
        /// <summary>処理ＩＤ</summary>
        MAIL_ID = 0,
        /// <summary>メール送信済みフラグ</summary>
        MAIL_STATUS = 1,
        /// <summary>送信元</summary>
        MAIL_FROM = 2,
        /// <summary>送信先</summary>
        MAIL_TO = 3,
        /// <summary>1:メール,2:メール＋Sql</summary>
        MAIL_KBN = 4,
        /// <summary>レコードID</summary>
        KEY1 = 5,
        /// <summary>改訂No</summary>
        KEY2 = 6,
        /// <summary>フォルダID</summary>
        KEY3 = 7,
        /// <summary>送信成功時に実行するＳＱＬ</summary>
        SUCCESS_SQL = 8,
        /// <summary>送信失敗時に実行するＳＱＬ</summary>
        ERROR_SQL = 9,
    }

    /// <summary>
    /// W_操作履歴定義クラス【W】
    /// </summary>
    public enum TBW_OPERATION_LOG
    {
        /// <summary>レコードID</summary>
        RECORD_ID = 0,
        /// <summary>ユーザーID</summary>
        USER_ID = 1,
        /// <summary>操作日時</summary>
        OPERATION_DATE = 2,
        /// <summary>操作区分</summary>
        OPERATION_KBN = 3,
    }

    /// <summary>
    /// W_プッシュ通知設定定義クラス【W】
    /// </summary>
    public enum TBW_PUSH_NOTICE
    {
        /// <summary>プッシュ通知設定ID</summary>
        PUSH_NOTICE_ID = 0,
        /// <summary>プッシュ通知設定名</summary>
        PUSH_NOTICE_NAME = 1,
        /// <summary>フォルダＩＤ</summary>
        FOLDER_ID = 2,
        /// <summary>トリガー区分</summary>
        TRIGGER_KBN = 3,
        /// <summary>設定管理ユーザＩＤ</summary>
        OWNER_USER_ID = 4,
        /// <summary>プッシュ通知一時停止フラグ</summary>
        PUSH_NOTICE_OFF_FLG = 5,
    }

    /// <summary>
    /// W_プッシュ通知設定通知先グループ定義クラス【W】
    /// </summary>
    public enum TBW_PUSH_NOTICE_ADDRESS_G
    {
        /// <summary>プッシュ通知設定ID</summary>
        PUSH_NOTICE_ID = 0,
        /// <summary>通知先グループＩＤ</summary>
        USER_GROUP_ID = 1,
        /// <summary>並び順キー</summary>
        SORT_KEY = 2,
    }

    /// <summary>
    /// W_プッシュ通知設定通知先ユーザー定義クラス【W】
    /// </summary>
    public enum TBW_PUSH_NOTICE_ADDRESS_U
    {
        /// <summary>プッシュ通知設定ID</summary>
        PUSH_NOTICE_ID = 0,
        /// <summary>通知先ユーザＩＤ</summary>
        USER_ID = 1,
        /// <summary>並び順キー</summary>
        SORT_KEY = 2,
    }

    /// <summary>
    /// W_プッシュ通知設定表示言語定義クラス【W】
    /// </summary>
    public enum TBW_PUSH_NOTICE_LANGUAGE
    {
        /// <summary>プッシュ通知設定ID</summary>
        PUSH_NOTICE_ID = 0,
        /// <summary>言語</summary>
        LANGUAGE = 1,
        /// <summary>件名</summary>
        SUBJECT = 2,
    }

    /// <summary>
    /// W_プッシュ通知設定対象属性定義クラス【W】
    /// </summary>
    public enum TBW_PUSH_NOTICE_ZOKUSEI
    {
        /// <summary>プッシュ通知設定ID</summary>
        PUSH_NOTICE_ID = 0,
        /// <summary>属性グループＩＤ</summary>
        ZOKUSEI_GROUP_ID = 1,
        /// <summary>属性項目ＩＤ</summary>
        ZOKUSEI_KOMOKU_ID = 2,
        /// <summary>並び順キー</summary>
        SORT_KEY = 3,
    }

    /// <summary>
    /// W_レコード定義クラス【W】
    /// </summary>
    public enum TBW_RECORD
    { 
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>レコード名</summary>
        RECORD_NAME = 2,
        /// <summary>状態</summary>
        STATUS = 3,
        /// <summary>図面有無フラグ</summary>
        FILE_FLG = 4,
        /// <summary>リンク有無フラグ</summary>
        LINK_FLG = 5,
        /// <summary>改訂No採番日付</summary>
        SAIBAN_DATE = 6,
        /// <summary>最終承認日</summary>
        SHONIN_DATE = 7,
    }

    /// <summary>
    /// W_レコード改定定義クラス【W】
    /// </summary>
    public enum TBW_RECORD_LASTEST
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>レコード名</summary>
        RECORD_NAME = 2,
        /// <summary>改訂No採番日付</summary>
        SAIBAN_DATE = 3,
    }

    /// <summary>
    /// W_レコード改定進捗定義クラス【W】
    /// </summary>
    public enum TBW_RECORD_PROGRESS
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>プログラムＩＤ</summary>
        PROGRAM_ID = 2,
        /// <summary>状態</summary>
        STATUS = 3,
        /// <summary>申請日</summary>
        TONYU_DATE = 4,
        /// <summary>開始日時</summary>
        START_DATE = 5,
        /// <summary>終了日時</summary>
        END_DATE = 6,
    }

    /// <summary>
    /// W_レコード改定履歴定義クラス【W】
    /// </summary>
    public enum TBW_RECORD_RIREKI
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>履歴No</summary>
        RIREKI_NO = 1,
        /// <summary>改訂No</summary>
        KAITEI_NO = 2,
        /// <summary>レコード名</summary>
        RECORD_NAME = 3,
        /// <summary>作業画面区分</summary>
        SAGYO_KBN = 4,
        /// <summary>登録画面区分</summary>
        TOROKU_KBN = 5,
        /// <summary>リンク有無フラグ</summary>
        LINK_FLG = 6,
        /// <summary>改訂No採番日付</summary>
        SAIBAN_DATE = 7,
    }

    /// <summary>
    /// W_レコード権限定義クラス【W】
    /// </summary>
    public enum TBW_RECORD_SECURITY_G
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>ユーザーグループＩＤ</summary>
        USER_GROUP_ID = 1,
        /// <summary>権限</summary>
        SECURITY = 2,
    }

    /// <summary>
    /// W_レコード権限定義クラス【W】
    /// </summary>
    public enum TBW_RECORD_SECURITY_U
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>ユーザ－ＩＤ</summary>
        USER_ID = 1,
        /// <summary>権限</summary>
        SECURITY = 2,
    }

    /// <summary>
    /// W_レコードワーク定義クラス【W】
    /// </summary>
    public enum TBW_RECORD_WORK
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>レコード名</summary>
        RECORD_NAME = 2,
        /// <summary>修正依頼者</summary>
        CO_USER_ID = 3,
        /// <summary>ダウンロードPC</summary>
        DOWNLOAD_PC = 4,
        /// <summary>改訂No採番日付</summary>
        SAIBAN_DATE = 5,
    }

    /// <summary>
    /// W_レコード属性グループ定義クラス【W】
    /// </summary>
    public enum TBW_RECORD_ZOKU_GRP
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>属性グループＩＤ</summary>
        ZOKUSEI_GROUP_ID = 2,
        /// <summary>並び順</summary>
        SORT_NO = 3,
    }

    /// <summary>
    /// W_検索フォルダ定義クラス【W】
    /// </summary>
    public enum TBW_SEARCH_FOLDER
    {
        /// <summary>フォルダＩＤ</summary>
        FOLDER_ID = 0,
        /// <summary>親フォルダＩＤ</summary>
        PFOLDER_ID = 1,
        /// <summary>フォルダ名</summary>
        FOLDER_NAME = 2,
        /// <summary>フォルダ所有者</summary>
        FOLDER_OWNER = 3,
        /// <summary>フォルダ区分</summary>
        FOLDER_TYPE = 4,
        /// <summary>並び順キー</summary>
        SORT_KEY = 5,
    }

    /// <summary>
    /// W_検索条件定義クラス【W】
    /// </summary>
    public enum TBW_SEARCH_JOKEN
    {
        /// <summary>フォルダＩＤ</summary>
        FOLDER_ID = 0,
        /// <summary>条件ＩＤ</summary>
        JOKEN_ID = 1,
        /// <summary>属性グループＩＤ</summary>
        ZOKUSEI_GROUP_ID = 2,
        /// <summary>属性項目ＩＤ</summary>
        ZOKUSEI_KOMOKU_ID = 3,
        /// <summary>比較演算子</summary>
        OPERATION = 4,
        /// <summary>比較値</summary>
        SEARCH_VALUE = 5,
        /// <summary>並び順キー</summary>
        SORT_KEY = 6,
        /// <summary>検索条件演算区分</summary>
        SEARCH_OPE_KBN = 7,
    }

    /// <summary>
    /// W_承認依頼定義クラス【W】
    /// </summary>
    public enum TBW_SHONIN
    {
        /// <summary>依頼ＩＤ</summary>
        REQUEST_ID = 0,
        /// <summary>依頼者</summary>
        REQUEST_USER = 1,
        /// <summary>依頼日時</summary>
        REQUEST_DATE = 2,
        /// <summary>承認ルートＩＤ</summary>
        SHONIN_ROUTE_ID = 3,
        /// <summary>コメント</summary>
        SHONIN_COMMENT = 4,
        /// <summary>承認者ユーザーＩＤ（レベル１）</summary>
        SHONIN_USER_ID_LV1 = 5,
        /// <summary>承認者区分（レベル１）</summary>
        SHONIN_KBN_LV1 = 6,
        /// <summary>状態（レベル１）</summary>
        STATUS_LV1 = 7,
        /// <summary>承認コメント（レベル１）</summary>
        SHONIN_COMMENT_LV1 = 8,
        /// <summary>承認日時（レベル１）</summary>
        SHONIN_TIME_LV1 = 9,
        /// <summary>承認者ユーザーＩＤ（レベル２）</summary>
        SHONIN_USER_ID_LV2 = 10,
        /// <summary>承認者区分（レベル２）</summary>
        SHONIN_KBN_LV2 = 11,
        /// <summary>状態（レベル２）</summary>
        STATUS_LV2 = 12,
        /// <summary>承認コメント（レベル２）</summary>
        SHONIN_COMMENT_LV2 = 13,
        /// <summary>承認日時（レベル２）</summary>
        SHONIN_TIME_LV2 = 14,
        /// <summary>承認者ユーザーＩＤ（レベル３）</summary>
        SHONIN_USER_ID_LV3 = 15,
        /// <summary>承認者区分（レベル３）</summary>
        SHONIN_KBN_LV3 = 16,
        /// <summary>状態（レベル３）</summary>
        STATUS_LV3 = 17,
        /// <summary>承認コメント（レベル３）</summary>
        SHONIN_COMMENT_LV3 = 18,
        /// <summary>承認日時（レベル３）</summary>
        SHONIN_TIME_LV3 = 19,
        /// <summary>承認者ユーザーＩＤ（レベル４）</summary>
        SHONIN_USER_ID_LV4 = 20,
        /// <summary>承認者区分（レベル４）</summary>
        SHONIN_KBN_LV4 = 21,
        /// <summary>状態（レベル４）</summary>
        STATUS_LV4 = 22,
        /// <summary>承認コメント（レベル４）</summary>
        SHONIN_COMMENT_LV4 = 23,
        /// <summary>承認日時（レベル４）</summary>
        SHONIN_TIME_LV4 = 24,
        /// <summary>承認者ユーザーＩＤ（レベル５）</summary>
        SHONIN_USER_ID_LV5 = 25,
        /// <summary>承認者区分（レベル５）</summary>
        SHONIN_KBN_LV5 = 26,
        /// <summary>状態（レベル５）</summary>
        STATUS_LV5 = 27,
        /// <summary>承認コメント（レベル５）</summary>
        SHONIN_COMMENT_LV5 = 28,
        /// <summary>承認日時（レベル５）</summary>
        SHONIN_TIME_LV5 = 29,
        /// <summary>承認者ユーザーＩＤ（レベル６）</summary>
        SHONIN_USER_ID_LV6 = 30,
        /// <summary>承認者区分（レベル６）</summary>
        SHONIN_KBN_LV6 = 31,
        /// <summary>状態（レベル６）</summary>
        STATUS_LV6 = 32,
        /// <summary>承認コメント（レベル６）</summary>
        SHONIN_COMMENT_LV6 = 33,
        /// <summary>承認日時（レベル６）</summary>
        SHONIN_TIME_LV6 = 34,
        /// <summary>承認者ユーザーＩＤ（レベル７）</summary>
        SHONIN_USER_ID_LV7 = 35,
        /// <summary>承認者区分（レベル７）</summary>
        SHONIN_KBN_LV7 = 36,
        /// <summary>状態（レベル７）</summary>
        STATUS_LV7 = 37,
        /// <summary>承認コメント（レベル７）</summary>
        SHONIN_COMMENT_LV7 = 38,
        /// <summary>承認日時（レベル７）</summary>
        SHONIN_TIME_LV7 = 39,
        /// <summary>承認者ユーザーＩＤ（レベル８）</summary>
        SHONIN_USER_ID_LV8 = 40,
        /// <summary>承認者区分（レベル８）</summary>
        SHONIN_KBN_LV8 = 41,
        /// <summary>状態（レベル８）</summary>
        STATUS_LV8 = 42,
        /// <summary>承認コメント（レベル８）</summary>
        SHONIN_COMMENT_LV8 = 43,
        /// <summary>承認日時（レベル８）</summary>
        SHONIN_TIME_LV8 = 44,
        /// <summary>承認者ユーザーＩＤ（レベル９）</summary>
        SHONIN_USER_ID_LV9 = 45,
        /// <summary>承認者区分（レベル９）</summary>
        SHONIN_KBN_LV9 = 46,
        /// <summary>状態（レベル９）</summary>
        STATUS_LV9 = 47,
        /// <summary>承認コメント（レベル９）</summary>
        SHONIN_COMMENT_LV9 = 48,
        /// <summary>承認日時（レベル９）</summary>
        SHONIN_TIME_LV9 = 49,
        /// <summary>承認者ユーザーＩＤ（レベル１０）</summary>
        SHONIN_USER_ID_LV10 = 50,
        /// <summary>承認者区分（レベル１０）</summary>
        SHONIN_KBN_LV10 = 51,
        /// <summary>状態（レベル１０）</summary>
        STATUS_LV10 = 52,
        /// <summary>承認コメント（レベル１０）</summary>
        SHONIN_COMMENT_LV10 = 53,
        /// <summary>承認日時（レベル１０）</summary>
        SHONIN_TIME_LV10 = 54,
    }

    /// <summary>
    /// W_承認依頼図面定義クラス【W】
    /// </summary>
    public enum TBW_SHONIN_RECORD
    {
        /// <summary>依頼ＩＤ</summary>
        REQUEST_ID = 0,
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 1,
        /// <summary>改訂No</summary>
        KAITEI_NO = 2,
    }

    /// <summary>
    /// W_システムフォルダ定義クラス【W】
    /// </summary>
    public enum TBW_SYSTEM_FOLDER
    {
        /// <summary>フォルダＩＤ</summary>
        FOLDER_ID = 0,
        /// <summary>親フォルダＩＤ</summary>
        PFOLDER_ID = 1,
        /// <summary>フォルダ名</summary>
        FOLDER_NAME = 2,
        /// <summary>設定属性グループＩＤ</summary>
        SET_ZOKUSEI_GROUP_ID = 3,
        /// <summary>属性グループＩＤ</summary>
        ZOKUSEI_GROUP_ID = 4,
        /// <summary>属性項目ＩＤ</summary>
        ZOKUSEI_KOMOKU_ID = 5,
        /// <summary>属性選択肢ID</summary>
        ZOKUSEI_SELECT_ID = 6,
        /// <summary>並び順キー</summary>
        SORT_KEY = 7,
    }

    /// <summary>
    /// W_一時保管ファイル定義クラス【W】
    /// </summary>
    public enum TBW_TEMPORARY_FILE
    {
        /// <summary>フォルダＩＤ</summary>
        FOLDER_ID = 0,
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 1,
    }

    /// <summary>
    /// W_一時保管フォルダ定義クラス【W】
    /// </summary>
    public enum TBW_TEMPORARY_FOLDER
    {
        /// <summary>フォルダＩＤ</summary>
        FOLDER_ID = 0,
        /// <summary>親フォルダＩＤ</summary>
        PFOLDER_ID = 1,
        /// <summary>フォルダ名</summary>
        FOLDER_NAME = 2,
        /// <summary>フォルダ所有者</summary>
        FOLDER_OWNER = 3,
        /// <summary>並び順キー</summary>
        SORT_KEY = 4,
    }

    /// <summary>
    /// W_属性履歴定義クラス【W】
    /// </summary>
    public enum TBW_ZOKUSEI
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>属性グループＩＤ</summary>
        ZOKUSEI_GROUP_ID = 2,
        /// <summary>属性項目ＩＤ</summary>
        ZOKUSEI_KOMOKU_ID = 3,
        /// <summary>属性選択肢ID</summary>
        ZOKUSEI_SELECT_ID = 4,
        /// <summary>属性値</summary>
        ZOKUSEI_VALUE = 5,
        /// <summary>選択値一覧</summary>
        SELECT_LIST = 6,
        /// <summary>採番一覧</summary>
        SAIBAN_LIST = 7,
    }

    /// <summary>
    /// W_属性定義クラス【W】
    /// </summary>
    public enum TBW_ZOKUSEI_LASTEST
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>属性グループＩＤ</summary>
        ZOKUSEI_GROUP_ID = 2,
        /// <summary>属性項目ＩＤ</summary>
        ZOKUSEI_KOMOKU_ID = 3,
        /// <summary>属性選択肢ID</summary>
        ZOKUSEI_SELECT_ID = 4,
        /// <summary>属性値</summary>
        ZOKUSEI_VALUE = 5,
    }

    /// <summary>
    /// W_属性履歴定義クラス【W】
    /// </summary>
    public enum TBW_ZOKUSEI_RIREKI
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>履歴No</summary>
        RIREKI_NO = 1,
        /// <summary>改訂No</summary>
        KAITEI_NO = 2,
        /// <summary>属性グループＩＤ</summary>
        ZOKUSEI_GROUP_ID = 3,
        /// <summary>属性項目ＩＤ</summary>
        ZOKUSEI_KOMOKU_ID = 4,
        /// <summary>属性選択肢ID</summary>
        ZOKUSEI_SELECT_ID = 5,
        /// <summary>属性値</summary>
        ZOKUSEI_VALUE = 6,
    }

    /// <summary>
    /// W_属性ワーク定義クラス【W】
    /// </summary>
    public enum TBW_ZOKUSEI_WORK
    {
        /// <summary>レコードＩＤ</summary>
        RECORD_ID = 0,
        /// <summary>改訂No</summary>
        KAITEI_NO = 1,
        /// <summary>属性グループＩＤ</summary>
        ZOKUSEI_GROUP_ID = 2,
        /// <summary>属性項目ＩＤ</summary>
        ZOKUSEI_KOMOKU_ID = 3,
        /// <summary>属性選択肢ID</summary>
        ZOKUSEI_SELECT_ID = 4,
        /// <summary>属性値</summary>
        ZOKUSEI_VALUE = 5,
    }

}
