/*
 * Serves as the base window for the drawing management screens. OnLoad runs Init, catalogs the
 * form's controls into a hashtable, optionally disables them, raises Load, shows the form and then
 * raises LoadVisibleAfter. Lock entries taken through DmsHaita are kept in haitaList, with
 * haitaIdx marking the current entry; the lock state and messages appear on a bottom status strip.
 * The title is built from the screen id text and the system title through a format. ShowForm and
 * ShowDialogForm check read access before opening and link the form to its owner's ChildWindows.
 * FormClosed detaches the static Generic handlers, unlocks any remaining entries and removes the
 * form from its owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using Stec.FormControl.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 図面管理システム画面基本クラス
    /// </summary>
    public class DmsBaseForm : StecFormBase
    {
        #region "メンバ変数"

        /// <summary>出力書式用デフォルトタイトル</summary>
        private static readonly string BaseTitleFormat = "{0} {1}";
        
        /// <summary>
        /// Status strip docked at the bottom; it holds Lbl_Haita, Separator and Lbl_Message in that
        /// order.
        /// </summary>
        protected DmsToolStrip statusbar;
        /// <summary>
        /// Shows the lock state as text, tooltip and icon; the SetHaita*Message methods set it and
        /// ClearStatusAll or SetHaitaNoSet blank it.
        /// </summary>
        private ToolStripLabel Lbl_Haita; 
        /// <summary>
        /// Made visible only while Lbl_Haita has lock text, so an empty lock label leaves no
        /// dangling divider.
        /// </summary>
        private ToolStripSeparator Separator;
        /// <summary>
        /// Displays the text assigned through StatusMessage.
        /// </summary>
        private ToolStripLabel Lbl_Message; 

        /// <summary>
        /// Init creates this list empty during OnLoad, and SetHaitaList can replace it with the
        /// caller's own list object. The lock, release and close paths all read it, so they rely on
        /// Init having run first.
        /// </summary>
        private List<DmsHaitaItem> haitaList;                                  //排他対象情報
        /// <summary>
        /// A value of -1 means there is no current entry; the parameterless isHaitaEditable checks
        /// the entry at this position.
        /// </summary>
        private int haitaIdx;                                                  //現在保持している排他情報リストのインデックス（通常は0）  
        /// <summary>
        /// Docked to Fill, so it takes whatever client area the status strip leaves.
        /// </summary>
        public DmsPanel panel;                                                 //BaseFormのコンテンツパネル
        /// <summary>
        /// Set by ShowForm, ShowDialogForm or OwnerForm; RemoveFromOwnerForm uses it to find the
        /// owner's ChildWindows list.
        /// </summary>
        private DmsBaseForm ownerForm;                                         //親Dmsフォーム
        /// <summary>
        /// Starts as None; ShowForm and ShowDialogForm return without opening while it stays None,
        /// and the title then has no screen name.
        /// </summary>
        private DmsCommonConstValue.FormId formId = DmsCommonConstValue.FormId.None; //画面ID

        /// <summary>
        /// Getter value for StatusMessage; it mirrors what was last assigned to Lbl_Message through
        /// that property.
        /// </summary>
        private string statusMessage;                                          //ステータス表示用メッセージ

        /// <summary>フォームタイトル</summary>
        private String titleFormat = String.Empty;

        /// <summary>当フォームから開かれたフォームリスト</summary>
        private List<DmsBaseForm> childWindows = new List<DmsBaseForm>();

        /// <summary>最前面常駐管理フラグ</summary>
        private bool isAlwaysTop = true;

        /// <summary>フォーム状態保存用</summary>
        private FormWindowState preState = FormWindowState.Normal;

        /// <summary>
        /// Keys are "ParentName.ControlName", or just the name when there is no parent; values are
        /// the controls themselves. Hashtable.Add throws on a duplicate key, so two same-named
        /// controls under one parent stop the catalog.
        /// </summary>
        private System.Collections.Hashtable ctlThisFormControlList = new System.Collections.Hashtable();
        
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DmsBaseForm()
        {
            // Builds the panel and status strip and hooks Shown, FormClosed and SizeChanged, so
            // every derived form gets these handlers.
            InitializeComponent();
        }

        #endregion

        #region 図面管理システム汎用イベント

        /// <summary>
        /// 図面管理システム汎用イベントデリゲート
        /// </summary>
        /// <param name="sender">
        /// 発生元オブジェクト
        /// </param>
        /// <param name="e">
        /// 図面管理システム汎用イベント引数
        /// </param>
        public delegate void GenericEventHandler(object sender, DmsGenericEventArgs e);

        /// <summary>
        /// 図面管理システム画面Load後 Visible=trueの後 イベントデリゲート
        /// </summary>
        /// <param name="sender">
        /// 発生元オブジェクト
        /// </param>
        /// <param name="e">
        /// 図面管理システム汎用イベント引数
        /// </param>
        public delegate void LoadVisibleAfterHandler(object sender, DmsGenericEventArgs e);

        /// <summary>
        /// 図面管理システム汎用イベント
        /// </summary>
        [Category("Drawing Management System")]
        [Description("図面管理システム汎用イベント")]
        public event GenericEventHandler Generic;

        /// <summary>
        /// 汎用イベントを発生させます
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected virtual void OnGeneric(DmsGenericEventArgs e)
        {
            // Raises only when someone is subscribed; with no handlers the call does nothing,
            // unlike RaiseGenericEvent.
            if (Generic != null) this.Generic(this, e);
        }

        /// <summary>
        /// 汎用イベントを発生させます
        /// </summary>
        /// <param name="astrKey"></param>
        /// <param name="aobjValue"></param>
        /// <returns></returns>
        public bool RaiseGenericEvent(string astrKey, object[] aobjValue = null)
        {
            // e carries the key and values to the handlers; the return value is e.Cancel read back
            // after every handler has run.
            DmsGenericEventArgs e = null;
            Boolean rc = false;
            try
            {
                if (Generic == null)
                {
                    // An unsubscribed Generic event is treated as an error here, so callers must
                    // attach a handler before raising.
                    throw new NotImplementedException("呼び出し元コントロールでGenericイベントに対してのイベントハンドラが設定されていません。");
                }
                e = new DmsGenericEventArgs(astrKey, aobjValue);
                this.Generic(this, e);
                // Any handler may set Cancel; the last value written wins and is what the caller
                // receives.
                rc = e.Cancel;
            }
            catch
            {
                throw;
            }
            return rc;
        }

        /// <summary>
        /// Constant true; it has no setter and no state behind it.
        /// </summary>
        public bool AllControlDisable
        {
            get { return true; }
        }

        /// <summary>
        /// 図面管理システム画面Load後 Visible=trueの後 イベント
        /// </summary>
        /// <remarks>
        /// OnLoadイベントの後にあたるイベントです。
        /// 画面特殊表示処理(ウィンドウサイズなど)はOnLoadに実装してください。
        /// 画面本文表示前に完了させる処理であってもOnLoadVisibleAfterに実装してください。
        /// DMS画面として[共通画面]の場合はイベントハンドラに処理を記載することができますが、（非推奨）
        /// [個別画面]の場合は派生クラスの画面の為OnLoadVisibleAfterイベントハンドラを
        /// オーバーロードしてください。
        /// </remarks>
        [Category("Drawing Management System")]
        [Description("図面管理システム画面Load後 Visible=trueの後 イベント")]
        public event LoadVisibleAfterHandler LoadVisibleAfter;

        /// <summary>
        /// 図面管理システム画面Load後 Visible=trueの後 イベントを発生させます
        /// </summary>
        protected virtual void OnLoadVisibleAfter()
        {
            // Handlers receive null as the event args, so they must not read e.
            if (LoadVisibleAfter != null) this.LoadVisibleAfter(this, null);
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 引数
        /// </summary>
        public string[] Args { get; set; }

       /// <summary>
        /// 親フォームを取得または設定します。
        /// </summary>
        public DmsBaseForm OwnerForm {
            get { return ownerForm; }
            set {
                ownerForm = value;
            }
        }



        /// Text無効
        ///
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        new public string Text
        {
            // The getter still reports the real title.
            get { return base.Text; }
            // The setter ignores every value. Title changes only take effect through SetFormTitle
            // or SetCustomTitle, which write base.Text directly.
            protected set { }
        }

        /// <summary>
        /// 画面IDを取得または設定します。
        /// </summary>
        [Browsable(true)]
        [Category("ElsaTro Drawing System")]
        [Description("画面IDを取得または設定します。")]
        public DmsCommonConstValue.FormId GamenId
        {
            get { return formId;  }
            set { 
                formId = value;
                // Changing the screen id rebuilds the title at once with the current TitleFormat.
                SetFormTitle(value);
            }
        }

        /// <summary>
        /// ステータス表示用メッセージ
        /// </summary>
        public string StatusMessage
        {
            get { return statusMessage; }
            set
            {
                // The label shows the text immediately, and the field keeps the same value for the
                // getter.
                Lbl_Message.Text = value;
                statusMessage = value;
            }
        }

        /// <summary>
        /// タイトルフォーマットを取得または設定します。
        /// 設定されたフォーマットと画面IDから取得した内容をフォーマットして表示します。
        /// </summary>
        [Browsable(true)]
        [Category("ElsaTro Drawing System")]
        [Description("タイトルフォーマットを取得または設定します。\r\n" +
                     "設定されたフォーマットと画面IDから取得した内容をフォーマットして表示します。")]
        public String TitleFormat
        {
            get { return this.titleFormat; }
            set
            {
                // In the format, {0} receives the screen display name and {1} the system title; an
                // empty or null format falls back to "{0} {1}".
                this.titleFormat = value;
                // The title is rebuilt with the current screen id, so the format can be set before
                // or after GamenId.
                SetFormTitle(this.formId);
            }
        }

        /// <summary>
        /// Load前に全コントロールDisable処理を行います。
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [DefaultValue(false)]
        [Description("Loadイベントの前に全コントロールのDisable処理を行うか？")]
        public bool BeforeLoadControlDisable { get; set; }

        /// <summary>
        /// 当フォームから開かれたフォームリスト
        /// </summary>
        public List<DmsBaseForm> ChildWindows
        {
            // Returns the live list; ShowForm adds to it and RemoveFromOwnerForm removes from it,
            // so changes made by callers affect this form directly.
            get {return this.childWindows; }
        }

        /// <summary>
        /// フォーム上にあるコントロール一覧を取得
        /// </summary>
        public System.Collections.Hashtable ThisFormControlList
        {
            // Returns the same hashtable that OnLoad rebuilds, so it is empty until OnLoad has
            // run.
            get { return this.ctlThisFormControlList; }
        }

        #endregion


        #region メソッド
        #region 汎用イベント全般の制御

        /// <summary>
        /// 画面内Generic時処理を登録。
        /// </summary>
        public void GenericEventAdd()
        {
            // These are static events. Each call adds one more handler, so calling this twice
            // processes each notification twice. FormClosed removes the handlers again.
            DMSMessageBox.Generic += new DMSMessageBox.GenericEventHandler(this.DmsBaseForm_Generic);
            // Both events route to DmsBaseForm_Generic, which handles only the "SendErrMessage"
            // and "ShowMessageBox" keys.
            DmsWebRequest.Generic += new DmsWebRequest.GenericEventHandler(this.DmsBaseForm_Generic);
        }
        #endregion


        #region オーバーライド
        /// <summary>
        /// Load後の処理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The order matters: Init, then the control catalog, then the optional disable, then
            // Load, then Visible, then LoadVisibleAfter. An exception at any step is shown in a
            // message box and swallowed, so the form stays open without the remaining steps.
            try
            {
                //初期化
                Init();

                // A form loaded minimized records Normal, so preState never holds Minimized;
                // SizeChanged follows the same rule.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    preState = FormWindowState.Normal;
                }
                else
                {
                    preState = this.WindowState;
                }
                // Clearing first keeps a second OnLoad from adding the same keys again, which
                // Hashtable.Add would reject.
                ctlThisFormControlList.Clear();
                GetCtrlLst(this);
                // SetEnabled(false, true) disables the catalogued controls that opt in and sets
                // ReadOnly to true where that property is writable. This happens before Load
                // handlers run, so they can re-enable what they need.
                if (BeforeLoadControlDisable) SetEnabled(false, true);

                //イベント生成
                base.OnLoad(e);

                // Visible is set before OnLoadVisibleAfter, so those handlers run against a form
                // that is already showing.
                this.Visible = true;

                //共通画面用イベント
                this.OnLoadVisibleAfter();
            }
            catch (Exception ex)
            {
                DMSMessageBox.ShowMessage(ex);
            }
        }
        #endregion

        #region メソッド

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        protected virtual void Init()
        {
            //フォームの共通画面設定
            this.StartPosition = FormStartPosition.CenterScreen;

            //  アプリケーションのデフォルトフォーム種別がMeiryoUI以外の場合の措置
            Font = new Font("Meiryo",9);

            //クライアントアイコンが拾えた場合に変更！
            if (SystemVariable.ClientIcon != null)
            {
                // The icon is replaced only when a client icon is available; otherwise the
                // resource icon set in InitializeComponent stays.
                this.Icon = SystemVariable.ClientIcon;
            }

            //初期化
            this.haitaList = new List<DmsHaitaItem>();
            // Any lock entries from an earlier load are dropped here, and -1 marks that no entry
            // is current.
            this.haitaIdx  = -1;

            //ステータスバーもクリア
            ClearStatusAll();
        }

        /// <summary>
        /// checkAccessLevelメソッドのラップ
        /// 内部的にUserInfoクラスのインスタンスに対して「checkAccessLevel」メソッドを
        /// GamenIdと引数CheckLevelで行うだけのメソッドです。
        /// 画面アクセス権チェックを行いたい場合に使用します。
        /// </summary>
        protected bool checkAccessLevel(DmsCommonConstValue.FormId gamenId, DmsCommonConstValue.SECURITY checkLevel)
        {
            // Delegates to the UserInfo singleton with the given screen id and level; this form's
            // own GamenId is not used.
            return UserInfo.GetInstance().checkAccessLevel(gamenId, checkLevel);
        }
        /// <summary>
        /// 「閲覧不可」でなければ開く
        /// </summary>
        public bool isAvailable()
        {
            // The check is checkAccessLevelOver at READ for this screen. On failure it shows E0101
            // with the display label text and returns false.
            if (!UserInfo.GetInstance().checkAccessLevelOver(this.GamenId, DmsCommonConstValue.SECURITY.READ))
            {
                //E0101:<画面名>に対して十分な権限がありません。
                DMSMessageBox.ShowMessage("E0101", DmsLanguage.GetText(LabelId.disp));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 閲覧権以上か(会社問わず)
        /// </summary>
        /// <returns></returns>
        public bool isAccessReadOnly()
        {
            // Delegates to checkAccessLevel at READ for this screen's GamenId.
            return UserInfo.GetInstance().checkAccessLevel(this.GamenId, DmsCommonConstValue.SECURITY.READ);
        }

        /// <summary>
        /// 編集権以上か(会社問わず)
        /// </summary>
        /// <returns></returns>
        public bool isAccessWritable()
        {
            // Delegates to checkAccessLevelOver at WRITE for this screen's GamenId.
            return UserInfo.GetInstance().checkAccessLevelOver(this.GamenId, DmsCommonConstValue.SECURITY.WRITE);
        }

        /// <summary>
        /// 削除権以上か(会社問わず)
        /// </summary>
        /// <returns></returns>
        public bool isAccessDeletable()
        {
            // Delegates to checkAccessLevel at WRITEDELETE for this screen's GamenId.
            return UserInfo.GetInstance().checkAccessLevel(this.GamenId, DmsCommonConstValue.SECURITY.WRITEDELETE);
        }
        #endregion

        #region 共通機能的なメソッド
        #region 排他処理

        /// <summary>
        /// 排他情報をセットする
        /// </summary>
        /// <param name="argList">排他情報</param>
        public void SetHaitaList(List<DmsHaitaItem> argList)
        {
            //  内部的には""はNULL扱いになります
            //  検索用KEYだとNULL,""は別扱いになります。

            if (argList != null)
            {
                // The caller's list itself is stored, not a copy, so later lock and release calls
                // change that list. A null argument is ignored and the current list kept.
                this.haitaList = argList;
                // A non-empty list makes its first entry current; an empty one leaves no current
                // entry.
                this.haitaIdx = this.haitaList.Count > 0 ? 0 : -1;
            }
        }

        /// <summary>
        /// １つの排他対象分の排他取得する
        /// </summary>
        /// <param name="haitaKbn">排他区分</param>
        /// <param name="keys"></param>
        /// <param name="isnomal">排他エラーでもExceptionにしない</param>
        public void HaitaLock(HAITA haitaKbn , string[] keys, bool isnomal=true)
        {
            // HaitaLock wraps one lock request into a single-item list so it goes through the same
            // path as HaitaLockBluk.
            List<DmsHaitaItem> list = new List<DmsHaitaItem>();

            DmsHaitaItem p = new DmsHaitaItem();
            // The type is stored as the enum member's Description text; HaitaIndex compares
            // against that same text.
            p.HAITA_KBN = EnumUtility.GetDescription(haitaKbn);

            if (keys != null)
            {
                // Only the first two keys are used and any extra elements are ignored; missing
                // keys leave KEY1 or KEY2 at the item's default.
                if (keys.Length > 0) p.KEY1   = keys[0];
                if (keys.Length > 1) p.KEY2   = keys[1];
            }
            list.Add(p);

            // isnomal is passed on unchanged and defaults to true here.
            HaitaLockBluk(list, isnomal);
        }       

        /// <summary>
        /// 排他処理
        /// </summary>
        /// <param name="list"></param>
        /// <param name="isnomal"></param>
        public void HaitaLockBluk(List<DmsHaitaItem> list, bool isnomal)
        {
            try
            {
                // The current index is first set to the last existing entry. If Lock returns null
                // or nothing, it stays there, or at -1 when the list is empty.
                haitaIdx = haitaList.Count - 1;

                // The screen id Description identifies the requester; the returned items are what
                // actually got locked, or null.
                List<DmsHaitaItem> lockedlist = DmsHaita.Lock(EnumUtility.GetDescription(GamenId), list, isnomal);
                if (lockedlist != null)
                {
                    int idx = 0;
                    foreach (DmsHaitaItem i in lockedlist)
                    {
                        // AddHaitaItem either replaces a matching entry in place or appends a new
                        // one. The position of the first returned item becomes current; for
                        // example, two entries plus one new lock gives haitaIdx 2.
                        int currentIdx = AddHaitaItem(i);
                        if (idx == 0)
                        {
                            haitaIdx = currentIdx;
                        }
                        idx++;
                    }
                }
            }
            catch (Exception)
            {
                // Lock failures reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// 排他の解除
        /// </summary>
        /// <param name="haitaKbn"></param>
        /// <param name="keys"></param>
        /// <param name="isSingle"></param>
        public void HaitaRelese(HAITA haitaKbn, string[] keys, bool isSingle = false)
        {
            // An array's ToString gives its type name, so this log line shows the key array's type
            // rather than its contents.
            Stec.Common.Log.StecLogger.Debug("排他解除対象 [" + haitaKbn.ToString() + "] (" + (keys == null ? null : keys.ToString()) + ")");
            // With isSingle true, only the type and KEY1 must match, so the first entry with any
            // KEY2 is released.
            int idx = HaitaIndex(haitaKbn, keys, isSingle);

            Stec.Common.Log.StecLogger.Debug("排他情報リストインデックス=" + idx.ToString());

            if (idx > -1)
            {   //排他解除
                // The server unlock happens before the local removal, so if UnLock throws, the
                // entry stays in haitaList.
                DmsHaita.UnLock(EnumUtility.GetDescription(GamenId), haitaList[idx]);

                haitaList.RemoveAt(idx);

                // Removing the current entry or one before it moves the current index back by one,
                // so it keeps pointing at the same entry, or at the one before a removed current.
                if (idx <= haitaIdx) haitaIdx--;
            }
        }

        /// <summary>
        /// 排他情報リストに新規の排他情報リストを追加します。
        /// </summary>
        /// <param name="haitainfo">排他情報</param>
        /// <returns>追加位置</returns>
        private int AddHaitaItem(DmsHaitaItem haitainfo)
        {
            // An entry with the same type, KEY1 and KEY2 is treated as the same lock.
            int idx = HaitaIndex(haitainfo);
            if(idx > -1)
            {
                // Replacing at the same position keeps other indexes, including haitaIdx, valid.
                haitaList.RemoveAt(idx);
                haitaList.Insert(idx, haitainfo);
            }
            else
            {
                haitaList.Add(haitainfo);
                // A new entry always goes to the end, so its index is Count - 1.
                idx = haitaList.Count -1;
            }
            return idx;
        }

        /// <summary>
        /// 排他情報リストをインデックス検索します。
        /// </summary>
        /// <param name="haitaKbn">排他区分</param>
        /// <param name="keys">キー</param>
        /// <param name="isSingle">key2を排他条件に含まない場合はtrue</param>
        /// <returns>検索一致インデックス</returns>
        private int HaitaIndex(HAITA haitaKbn, string[] keys, bool isSingle = false)
        {
            // A linear search that returns the first matching position, or -1 when nothing matches
            // or the list is empty.
            int retIdx = -1;
            int nowIdx = 0;

            //Keyを分かりやすく（ここから）
            string haitaName = EnumUtility.GetDescription(haitaKbn);
            // A missing key is compared as the literal text "NULL" rather than as null.
            string key1 = "NULL";
            string key2 = "NULL";

            if (keys?.Length > 0) key1 = keys[0];
            if (keys?.Length > 1) key2 = keys[1];

            //Keyを分かりやすく（ここまで）

            foreach (DmsHaitaItem i in haitaList)
            {
                // isSingle compares only the type and KEY1; otherwise KEY2 must match as well.
                if (isSingle)
                {
                    if (i.HAITA_KBN.Equals(haitaName)
                     && i.KEY1.Equals(key1))
                    {
                        retIdx = nowIdx;
                        break;
                    }

                }
                else
                {
                    if (i.HAITA_KBN.Equals(haitaName)
                     && i.KEY1.Equals(key1)
                     && i.KEY2.Equals(key2))
                    {
                        retIdx = nowIdx;
                        break;
                    }

                }
                nowIdx++;
            }
            return retIdx;
        }

        /// <summary>
        /// 排他アイテムの区分，キーを判断し排他情報リストのインデックスを取得します
        /// </summary>
        /// <param name="item">検索する排他アイテム情報</param>
        /// <returns>検索一致インデックス</returns>
        private int HaitaIndex(DmsHaitaItem item)
        {
            //排他区分は必須
            HAITA haitaKbn = default(HAITA);
            // The stored type text is the member's Description (the lock key); when none matches,
            // haitaKbn keeps its default value and the search runs with that.
            foreach (HAITA h in Enum.GetValues(typeof(HAITA))) if (EnumUtility.GetDescription(h) == item.HAITA_KBN) haitaKbn = h;

            // Both stored keys are compared, with isSingle false, so only an exact type and key
            // pair counts as a match.
            return HaitaIndex(haitaKbn, new string[] { item.KEY1, item.KEY2, }, false);
        }

        /// <summary>
        /// 編集可能かチェックを行う
        /// </summary>
        /// <returns>true:編集可能</returns>
        public bool isHaitaEditable()
        {
            // Checks the current entry, which is normally index 0 after SetHaitaList or the first
            // newly locked item.
            return isHaitaEditable(haitaIdx);
        }

        /// <summary>
        /// 編集可能かチェックを行う
        /// </summary>
        /// <param name="haitaidx">排他リストのインデックス</param>
        /// <returns>true:編集可能</returns>
        public bool isHaitaEditable(int haitaidx)
        {
            // The lock label is cleared first, so an out-of-range index, including -1, returns
            // false with a blank label.
            bool result = false;

            SetHaitaNoSet();

            if (haitaidx > -1 && haitaidx < haitaList.Count)
            {
                // DmsHaita.isEditable decides editability for this entry; this method only adds
                // the status display.
                result = DmsHaita.isEditable(haitaList[haitaidx]);

                //メッセージパネルをクリア> 編集不可ならメッセージする
                if (result)
                {   //編集可能
                    // Shows the S0001 text and the pencil icon.
                    SetHaitaEditableMessage();
                }
                else
                {
                    //排他区分が空白の場合はメッセージを出さない
                    if (!String.IsNullOrWhiteSpace(haitaList[haitaidx].HAITA_KBN))
                    {
                        //編集不可
                        SetHaitaNGMessage(haitaidx);
                    }
                }
            }
            // The result reflects only the checked entry, not every lock held by the form.
            return result;
        }

        #endregion


        #region ステータスバー

        /// <summary>
        /// ステータスバーのすべてのメッセージをクリアします。
        /// </summary>
        public void ClearStatusAll()
        {
            // Only the label is cleared; the statusMessage field is left alone, so StatusMessage
            // still returns the earlier text.
            this.Lbl_Message.Text = "";
            this.Lbl_Haita.Text = "";
            this.Lbl_Haita.ToolTipText = "";
            this.Lbl_Haita.Image = null;
            // Hidden because Lbl_Haita is now empty.
            this.Separator.Visible = false;
        }

        /// <summary>
        /// ステータスバーに「編集可能」メッセージを設定します
        /// </summary>
        private void SetHaitaEditableMessage()
        {
            //編集可
            this.Lbl_Haita.Text = DmsMessage.GetMessageWithId("S0001");
            // No tooltip is shown for the editable state.
            this.Lbl_Haita.ToolTipText = "";
            this.Lbl_Haita.Image = DrawingManagementCommon.Properties.Resources.pencil;
            // None keeps the icon at its own size instead of fitting it to the strip height.
            this.Lbl_Haita.ImageScaling = ToolStripItemImageScaling.None;
            this.Separator.Visible = true;
        }

        /// <summary>
        /// ステータスバーに「他利用による閲覧のみ」メッセージを設定します
        /// </summary>
        private void SetHaitaNGMessage(int idx)
        {
            // The text is built from the entry that was checked.
            DmsHaitaItem oHaitaItem = haitaList[idx];
            // S0002 receives the user holding the lock and the lock date as its arguments.
            this.Lbl_Haita.Text = DmsMessage.GetMessageWithId("S0002", oHaitaItem.HAITA_USER_NAME, oHaitaItem.HAITA_DATE);
            // The tooltip reads as the type name followed by the date in parentheses, for example
            // "X(D) ".
            this.Lbl_Haita.ToolTipText = oHaitaItem.HAITA_KBN_NAME + "(" + oHaitaItem.HAITA_DATE + ") ";
            this.Lbl_Haita.Image = DrawingManagementCommon.Properties.Resources._lock;
            this.Lbl_Haita.ImageScaling = ToolStripItemImageScaling.None;
            this.Separator.Visible = true;
        }

        /// <summary>
        /// ステータスバーに「閲覧専用」メッセージを設定します。
        /// </summary>
        private void SetHaitaReadOnlyMessage()
        {
            // Shows the S0003 text with the lock icon and no tooltip.
            this.Lbl_Haita.Text = DmsMessage.GetMessageWithId("S0003");
            this.Lbl_Haita.ToolTipText = "";
            this.Lbl_Haita.Image = DrawingManagementCommon.Properties.Resources._lock;
            this.Separator.Visible = true;
        }

        /// <summary>
        /// ステータスバーのメッセージをクリア
        /// </summary>
        private void SetHaitaNoSet()
        {
            // Same as the lock half of ClearStatusAll; the message label is not touched.
            this.Lbl_Haita.Text = "";
            this.Lbl_Haita.ToolTipText = "";
            this.Lbl_Haita.Image = null;
            this.Separator.Visible = false;
        }

        #endregion
        #endregion

        #region メッセージ関連
        /// <summary>
        /// ステータスメッセージを表示する
        /// </summary>
        /// <param name="MessageId"></param>
        /// <param name="MessageArgs"></param>
        public void StatusMessageFromMessageId(String MessageId, params object[] MessageArgs)
        {
            // A null or blank id leaves the current status message unchanged.
            if (MessageId != null && !String.IsNullOrWhiteSpace(MessageId))
            {
                this.StatusMessage = DmsMessage.GetMessageWithId(MessageId, MessageArgs);
            }
        }

        /// <summary>
        /// ステータスメッセージを設定した上でメッセージダイアログを表示する
        /// </summary>
        /// <param name="id">メッセージID</param>
        /// <param name="args">メッセージ引数</param>
        /// <returns>ダイアログの結果</returns>
        public DialogResult ShowMessage(string id, string[] args)
        {
            // The same text goes to the status bar before the modal dialog opens, so it stays
            // visible after the dialog closes.
            this.StatusMessage = DmsMessage.GetMessageWithId(id, args);
            // Blocks until the dialog closes and returns its result.
            return DMSMessageBox.ShowDialogMessage(id, args);
        }

        #endregion
        #region "イベント処理"
        /// <summary>
        /// 通知されたメッセージを処理する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DmsBaseForm_Generic(object sender, DmsGenericEventArgs e)
        {
            // Every exception is swallowed, for example a missing or mistyped entry in e.Values,
            // so a bad notification changes nothing.
            try
            {
                switch (e.Key)
                {
                    // Values[0] must be a string; it becomes the status message.
                    case "SendErrMessage":
                        System.Diagnostics.Debug.WriteLine("Genericイベント発生 - SendErrMessage / 発信元 " + EnumUtility.GetDescription(this.formId));
                        Stec.Common.Log.StecLogger.Info("Genericイベント発生 - SendErrMessage / 発信元 " + EnumUtility.GetDescription(this.formId));
                        this.StatusMessage = (String)e.Values[0];
                        break;
                    // Values[0] is the message id and Values[1] its object[] arguments. The box
                    // appears only if this form is visible, so a hidden form that still receives
                    // the static event shows nothing.
                    case "ShowMessageBox":
                        System.Diagnostics.Debug.WriteLine("Genericイベント発生 - ShowMessageBox / 発信元 " + EnumUtility.GetDescription(this.formId));
                        System.Diagnostics.Debug.WriteLine(String.Format("フォーム表示中：{0}", this.Visible));
                        Stec.Common.Log.StecLogger.Info("Genericイベント発生 - ShowMessageBox / 発信元 " + EnumUtility.GetDescription(this.formId));
                        Stec.Common.Log.StecLogger.Info(String.Format("フォーム表示中：{0}", this.Visible));

                        if (this.Visible)
                        {
                            DMSMessageBox.ShowMessage((String)e.Values[0], (object[])e.Values[1]);
                        }

                        break;
                }
            }
            catch (Exception)
            {
            }

        }
        #endregion
        #region 各自メソッド

        /// <summary>
        /// 特定のフォームを開く
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="isAlwaysOnTop">親と同時に表示しない場合はfalseを指定してください</param>
        public void ShowForm(DmsBaseForm owner = null, bool isAlwaysOnTop = true)
        {
            // A form with no screen id is not opened, and no message is shown.
            if(GamenId == DmsCommonConstValue.FormId.None)
            {//フォームId未設定エラーは表示しない
                return;
            }
            // When access is refused, isAvailable has already shown E0101 and the form is not
            // opened.
            if (isAvailable())
            {
                if (owner != null)
                {
                    ownerForm = owner;
                    // Registering here lets FormClosed remove the form from the owner's list
                    // through RemoveFromOwnerForm.
                    ownerForm.ChildWindows.Add(this);
                    // The Shown handler reads this flag; false breaks the owned-form link after
                    // showing.
                    this.isAlwaysTop = isAlwaysOnTop;

                    Stec.Common.Log.StecLogger.Debug(string.Format("--ShowForm owner:{0} open {1} set isAlwaysOnTop[{2}]",ownerForm.GamenId.ToString(), this.GamenId.ToString(), isAlwaysOnTop));
                    // Show(owner) makes this an owned window of owner; without an owner the form
                    // opens unowned and ownerForm is left unchanged.
                    base.Show(owner);
                }
                else
                {
                    // Opens as an independent top-level window, not added to any ChildWindows
                    // list.
                    base.Show();
                }
            }            
        }

        /// <summary>
        /// 特定のフォームを開く(Dialog)
        /// </summary>
        /// <param name="owner"></param>
        public void ShowDialogForm(DmsBaseForm owner = null)
        {
            // The same screen-id and access gate as ShowForm, applied before a modal open.
            if (this.GamenId == DmsCommonConstValue.FormId.None)
            {//フォームId未設定エラーは表示しない
                return;
            }
            if (isAvailable())
            {
                if (owner != null)
                {
                    ownerForm = owner;
                    // The form opens modally and this call blocks until it closes. Dialogs are not
                    // added to the owner's ChildWindows.
                    this.ShowDialog(owner);
                }
                else
                {
                    // owner is null on this branch, so the dialog opens without an explicit owner.
                    this.ShowDialog(owner);
                }
            }
        }


        /// <summary>
        /// フォームの親子関係を削除する。
        /// OwnerFormの親子リストからこのフォームを削除します。
        /// </summary>
        public void RemoveFromOwnerForm(bool isResetOwnerForm = false)
        {
            // A form with no owner has no list to leave.
            if (OwnerForm == null) return;

            //自分を探す
            int i = 0;
            int foundIndex = -1;
            // Matches by reference, so only this exact instance is found; the first occurrence is
            // the one removed.
            foreach(DmsBaseForm form in ownerForm.ChildWindows)
            {
                if(form == this)
                {
                    foundIndex = i;
                    break;
                }
                i++;
            }

            //見つけたらRemoveAt
            if(foundIndex > -1)
            {
                ownerForm.ChildWindows.RemoveAt(foundIndex);
            }

            //確実にOwnerFormをクリアしたい時
            if(isResetOwnerForm)
            {
                // The reference is kept unless asked, so after FormClosed (which passes false)
                // OwnerForm still points at the former owner.
                ownerForm = null;
            }

        }

        #endregion
        #region 各イベント
        /// <summary>
        /// 画面を閉じたタイミングでセットしたままの場合があるので排他キーはUnLockした上で削除する
        /// 排他キーも自動クローズ時削除時しなければならないというプログラム的な瑕疵があったためこのイベントで解除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DmsBaseForm_FormClosed(object sender, FormClosedEventArgs e) {
            // Each -= removes one subscription, matching one GenericEventAdd call. After that, all
            // remaining locks are released together and the form leaves its owner's list.
            try
            {
                DMSMessageBox.Generic -= new DMSMessageBox.GenericEventHandler(this.DmsBaseForm_Generic);
                DmsWebRequest.Generic -= new DmsWebRequest.GenericEventHandler(this.DmsBaseForm_Generic);
                // The list is not emptied after unlocking; only the server-side locks are released
                // here.
                if (haitaList.Count > 0)
                {
                    DmsHaita.UnLock(EnumUtility.GetDescription(GamenId), haitaList);
                }
                RemoveFromOwnerForm();
            }
            catch (Exception ex) {
                // A failure here is reported through doAsyncOnly instead of being raised during
                // closing.
                DmsSendException.doAsyncOnly(ex, EnumUtility.GetDescription(GamenId));
            }
        }

        /// <summary>
        /// Shown後に起きるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DmsBaseForm_Shown(object sender, EventArgs e)
        {
            //表示された後にしかOwnerが取れないっぽい。
            //タスクバーに表示していないからセット。BaseFormはアイテムを展開する画面なので基本的にtrue。
            try
            {
                // Owner is only available once the form has been shown, which is why this check
                // runs here.
                if (base.Owner != null)
                {
                    if (!isAlwaysTop)
                    {
                        // A form no longer owned does not stay above its owner or minimize with
                        // it.
                        base.Owner.RemoveOwnedForm(this);
                    }
                }
            }
            catch(Exception) { }
        }

        /// <summary>
        /// サイズが変わったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DmsBaseForm_SizeChanged(object sender, EventArgs e) {
            // Keeps the last non-minimized state; the value Minimized is never stored.
            if (this.WindowState != FormWindowState.Minimized)
            {
                preState = this.WindowState;
            }
        }

        #endregion

        #region エラー処理

        protected void ShowException( System.Exception ex )
        {
            // Reports the exception tagged with this screen's id Description through doAsyncShow.
            DmsSendException.doAsyncShow(ex, EnumUtility.GetDescription(GamenId));
        }


        #endregion

        #endregion

        #region タイトル

        /// <summary>
        /// 当画面に代入する正しいタイトルを設定する。共通の処理をまとめたものになります。
        /// </summary>
        /// <remarks>
        /// 画面のタイトルを設定する時はThis.Text = でなく
        /// SetFormTitle( メソッドをつかってセットしてください
        /// </remarks>
        /// <param name="formId"></param>
        public void SetFormTitle(DmsCommonConstValue.FormId formId)
        {
            // For example, with screen text A and system title B, the default format gives "A B",
            // and None gives " B".
            String AppTitle = Properties.Settings.Default.SystemTitle;
            String ScreenDispName = String.Empty;                                     //画面表示名
            // The screen id's Description is used as the key for the localized screen name.
            if (formId != DmsCommonConstValue.FormId.None)
            {
                //結構ある重複排除
                String FormEnum = EnumUtility.GetDescription(formId);
                ScreenDispName = DmsLanguage.GetText(FormEnum);
            }
            else
            {   //まずセットされてないことはあり得ない→画面名なし
                ScreenDispName = String.Empty;
            }
            // A custom format that references an index above {1} makes String.Format throw a
            // FormatException.
            if (!String.IsNullOrEmpty(titleFormat))
            {
                //タイトルフォーマットをあてて画面表示名を格納
                base.Text = String.Format(this.titleFormat, ScreenDispName, AppTitle);
            }
            else
            {
                //デフォルトのタイトルフォーマットをあてて画面表示名を格納
                base.Text = String.Format(BaseTitleFormat, ScreenDispName, AppTitle);
            }
        }

        /// <summary>
        /// 当画面に代入する正しいタイトルを設定する。共通の処理にカスタムタイトルを追加するための改変メソッドです。
        /// </summary>
        /// <remarks>
        /// 画面のタイトルを設定する時はThis.Text = でなく
        /// SetFormTitle( メソッドをつかってセットしてください
        /// </remarks>
        /// <param name="argTitle">カスタムタイトルのみ（システム名を除外しています）</param>
        /// <param name="dispBasicTitle">基本タイトルを表示するか</param>
        /// <param name="isDispOnRight">カスタムタイトルを基本タイトルの場所にとって右か</param>
        public void SetCustomTitle(string argTitle, bool dispBasicTitle = true, bool isDispOnRight = true)
        {
            // A null or blank custom title leaves the current title unchanged.
            if (String.IsNullOrWhiteSpace(argTitle)) return;

            String AppTitle = Properties.Settings.Default.SystemTitle;
            String ScreenDispName = String.Empty;                                     //画面表示名

            string gotTitle = string.Empty;

            // With dispBasicTitle false, the basic title stays empty and the result is the custom
            // title alone.
            if (dispBasicTitle)
            {
                if (formId != DmsCommonConstValue.FormId.None)
                {
                    //結構ある重複排除
                    String FormEnum = EnumUtility.GetDescription(formId);
                    ScreenDispName = DmsLanguage.GetText(FormEnum);
                }
                else
                {   //まずセットされてないことはあり得ない→画面名なし
                    ScreenDispName = String.Empty;
                }

                if (!String.IsNullOrEmpty(titleFormat))
                {
                    //タイトルフォーマットをあてて画面表示名を格納
                    gotTitle = String.Format(this.titleFormat, ScreenDispName, AppTitle);
                }
                else
                {
                    //デフォルトのタイトルフォーマットをあてて画面表示名を格納
                    gotTitle = String.Format(BaseTitleFormat, ScreenDispName, AppTitle);
                }
            }

            // A basic title that is empty or only whitespace, such as " " from None with an empty
            // system title, also falls back to the custom title alone.
            if (String.IsNullOrWhiteSpace(gotTitle))
            {   //基本タイトルが得られなかったら指定文字のみ
                gotTitle = argTitle;
            }
            else
            {
                //既存基本タイトルをベースにカスタムを左右どちらかに付与してハイフンで結ぶ
                if (isDispOnRight)
                {
                    // For example, with basic title "A B" and custom title "X", the result is "A B
                    // - X"; on the left branch it is "X - A B".
                    gotTitle = gotTitle + " - " + argTitle;
                }
                else
                {
                    gotTitle = argTitle + " - " + gotTitle;
                }
            }
            // The result is written to base.Text directly because the Text setter ignores every
            // assignment.
            base.Text = gotTitle;
        }

        #endregion
        #region 画面のコントロールを再帰的にリスト

        /// <summary>
        /// Registers ctrl if it has a name, then walks its children. User controls and the report
        /// viewer, matched by its full type name, are registered but not descended into, so their
        /// inner controls are not listed. Every other child is recursed into, which registers it on
        /// the next call.
        /// </summary>
        private void GetCtrlLst(Control ctrl)
        {
            if (ctrl.Name != String.Empty)
            {
                if (ctrl.Parent != null)
                {
                    // For the form itself, Parent is null, so it is stored under its own name.
                    this.ctlThisFormControlList.Add(ctrl.Parent.Name + "." + ctrl.Name, ctrl);
                }
                else
                {
                    this.ctlThisFormControlList.Add(ctrl.Name, ctrl);
                }
            }

            foreach (Control c in ctrl.Controls)
            {
                //DmsControl？
                if (c is DmsUserControl || c is UserControl)
                {
                    if (c.Parent != null)
                    {
                        // The user control is added here because it is never passed to the
                        // recursive call, which would otherwise register it.
                        this.ctlThisFormControlList.Add(c.Parent.Name + "." + c.Name, c);
                    }
                    else
                    {
                        this.ctlThisFormControlList.Add(c.Name, c);
                    }

                }
                else
                {
                    // The type is matched by its full name text.
                    if (c.GetType().ToString() == "GrapeCity.ActiveReports.Viewer.Win.Viewer")
                    {
                        if (ctrl.Parent != null)
                        {
                            // The key uses ctrl's parent name, which is the viewer's grandparent,
                            // not the viewer's direct parent.
                            this.ctlThisFormControlList.Add(ctrl.Parent.Name + "." + c.Name, c);
                        }
                        else
                        {
                            this.ctlThisFormControlList.Add(c.Name, c);
                        }
                    }
                    else
                    {
                        if (c != null)
                        {
                            // The child is registered by this call itself, under its own parent's
                            // name.
                            this.GetCtrlLst(c);
                        }
                    }
                }
            }
        }
        
        #endregion
        #region 全貌メソッド的なものにして別メソッドにした
        /// <summary>
        /// 画面上のすべてのコントロールにEnabledおよびReadOnly設定を反映させます。
        /// </summary>
        /// <param name="a_isEnabled">Enabled設定</param>
        /// <param name="a_isSetReadOnly">ReadOnly設定</param>
        public virtual void SetEnabled(bool a_isEnabled = true, bool a_isSetReadOnly = false)
        {
            // Walks every catalogued control in hashtable order. Opt-in IDmsFormControl controls
            // get Enabled set, and any control with a writable ReadOnly property gets that
            // property set.
            IDmsFormControl ctrl = null;
            System.Reflection.PropertyInfo castMethodInfo = null;
            try
            {
                System.Diagnostics.Debug.WriteLine("↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓");
                System.Diagnostics.Debug.WriteLine("以下のコントロールはEnabled=" + a_isEnabled.ToString() +
                                                   "に設定しました。");
                System.Diagnostics.Debug.WriteLine("ReadOnly=" + a_isSetReadOnly.ToString() +
                                                   "の設定を行います。");

                // Nothing is done until OnLoad has filled the catalog.
                foreach (object obj in ctlThisFormControlList.Values)
                {
                    //ちゃんと書いた部分用にフォーム見ないObject版(こちらの方が優先)
                    ctrl = obj as IDmsFormControl;
                    if (ctrl != null)
                    {
                        // An IDmsFormControl whose AllControlDisable is false is skipped entirely,
                        // including the ReadOnly step.
                        if (!ctrl.AllControlDisable) continue;
                        System.Diagnostics.Debug.WriteLine("Enabled :" + ((Control)obj).Name);
                        ((Control)obj).Enabled = a_isEnabled;

                    }
                    // Other controls are not enabled or disabled, but ReadOnly is still applied to
                    // them through reflection when the property exists and can be written.
                    castMethodInfo = obj.GetType().GetProperty("ReadOnly");
                    if (castMethodInfo != null && castMethodInfo.CanWrite)
                    {   //ReadOnly設定があった場合のみ反映を行います
                        System.Diagnostics.Debug.WriteLine("ReadOnly:" + ((Control)obj).Name);
                        // SetValue passes a bool, so a ReadOnly property of another type would
                        // throw here and abort the loop.
                        castMethodInfo.SetValue(obj, a_isSetReadOnly);
                    }
                }
                System.Diagnostics.Debug.WriteLine("↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑");

            }
            catch
            {   //もういちどスロー
                // The exception is passed to the caller unchanged; OnLoad's catch is where it ends
                // up during load.
                throw;
            }
        }

        #endregion

        #region デザイナ

        /// <summary>
        /// 画面構成の初期化
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DmsBaseForm));
            this.panel = new DmsPanel();
            this.statusbar = new DmsToolStrip();
            this.Lbl_Haita = new ToolStripLabel();
            this.Separator = new ToolStripSeparator();
            this.Lbl_Message = new ToolStripLabel();
            this.statusbar.SuspendLayout();
            this.SuspendLayout();
            //
            // panel
            //
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new Size(913, 226);
            this.panel.TabIndex = 3;
            //
            // statusbar
            //
            this.statusbar.AutoSize = false;
            this.statusbar.Dock = DockStyle.Bottom;
            this.statusbar.Items.AddRange(new ToolStripItem[] {
                this.Lbl_Haita,
                this.Separator,
                this.Lbl_Message});
            this.statusbar.Location = new Point(0, 226);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new Size(913, 25);
            this.statusbar.TabIndex = 2;
            this.statusbar.Text = "dmsToolStrip1";
            //
            // Lbl_Haita
            //
            this.Lbl_Haita.Name = "Lbl_Haita";
            this.Lbl_Haita.Size = new Size(56, 22);
            this.Lbl_Haita.Text = "Lbl_Haita";
            //
            // Separator
            //
            this.Separator.Name = "Separator";
            this.Separator.Size = new Size(6, 25);
            //
            // Lbl_Message
            //
            this.Lbl_Message.AutoToolTip = true;
            this.Lbl_Message.Name = "Lbl_Message";
            this.Lbl_Message.Size = new Size(74, 22);
            this.Lbl_Message.Text = "Lbl_Message";
            //
            // DmsBaseForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(913, 251);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.statusbar);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "DmsBaseForm";
            this.Shown += new EventHandler(this.DmsBaseForm_Shown);
            this.Font = new Font("Meiryo", 9F);
            this.FormClosed += new FormClosedEventHandler(this.DmsBaseForm_FormClosed);
            this.SizeChanged += new EventHandler(this.DmsBaseForm_SizeChanged);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
