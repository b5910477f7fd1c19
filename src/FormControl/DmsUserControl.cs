/*
 * A UserControl base that, on Load, indexes itself and its named descendants in a Hashtable and
 * keeps itself hidden while its Load handlers run. It can first disable those controls when
 * BeforeLoadControlDisable is set. SetEnabled walks that table: IDmsFormControl controls that opt
 * in through AllControlDisable get Enabled set, and, on request, a writable ReadOnly property is
 * set to true through reflection. ResetErrorColor calls ResetErrorColor on each IDmsFormControl in
 * the table except those named like this control. The Generic event, raised through
 * RaiseGenericEvent, passes a key and values to the host and returns the Cancel flag its handlers
 * leave set.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Velmeren.Common.Log;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 図面管理システム用 UserControlクラス。
    /// </summary>
    public class DmsUserControl : UserControl, IDmsFormControl
    {
        /// <summary>
        /// 汎用イベントデリゲートを定義します。
        /// </summary>
        /// <param name="sender">このイベントのソース。</param>
        /// <param name="e">Generic イベント データを格納している DmsGenericEventArgs 。</param>
        public delegate void GenericEventHandler(object sender, DmsGenericEventArgs e);

        #region メンバ変数定義

        /// <summary>
        /// Keys are "ParentName.Name" or "Name". Hashtable.Add throws on a duplicate key.
        /// OnLoad fills this table through GetCtrlLst for SetEnabled and ResetErrorColor.
        /// </summary>
        private Hashtable ctlThisFormControlList = new Hashtable();

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        #endregion メンバ変数定義

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DmsUserControl()
        {
            // InitializeComponent sets Name and AutoScaleMode before Init. Because Init is
            // virtual, an override runs here before the derived class's constructor body.
            InitializeComponent();

            this.Init();
        }

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="e">イベント</param>
        protected override void OnLoad(EventArgs e)
        {
            // The catch only rethrows, so if anything fails the control stays hidden because the
            // line making it visible is skipped.
            try
            {
                VelmerenLogger.InfoFormat("↓↓↓↓↓ UserControl load event start : {0} ({1})", this.Name, this.Text);
                // The control stays hidden while the table is built and the Load handlers run.
                this.Visible = false;
                // Clearing first keeps a repeated Load from adding the same keys twice.
                this.ctlThisFormControlList.Clear();
                // The walk starts at this control, so the control itself is stored in the table
                // under its own key.
                GetCtrlLst(this);
                // When enabled, this disables the opted-in controls and sets ReadOnly true before
                // the Load handlers run; those handlers can re-enable what they need.
                if (this.BeforeLoadControlDisable) this.SetEnabled(false, true);
                base.OnLoad(e);
                this.Visible = true;
                VelmerenLogger.InfoFormat("↑↑↑↑↑ UserControl load event end   : {0} ({1})", this.Name, this.Text);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// コントロール情報取得
        /// </summary>
        /// <param name="ctrl"> 対象のコントロール </param>
        private void GetCtrlLst(Control ctrl)
        {
            // Controls with an empty Name are not stored, but their children are still walked.
            if (ctrl.Name != string.Empty)
            {
                if (ctrl.Parent != null)
                {
                    // 親がいるコントロールの場合はネームスペースも含める
                    this.ctlThisFormControlList.Add(ctrl.Parent.Name + "." + ctrl.Name, ctrl);
                }
                else
                {
                    this.ctlThisFormControlList.Add(ctrl.Name, ctrl);
                }
            }

            // Each child is either stored directly or walked recursively, where the name check at
            // the top stores it.
            foreach (Control sctr in ctrl.Controls)
            {
                // 自分がUserControlか？
                if (sctr is DmsUserControl || sctr is UserControl)
                {
                    // UserControlの場合も親ネームスペースを含める
                    if (sctr.Parent != null)
                    {
                        this.ctlThisFormControlList.Add(sctr.Parent.Name + "." + sctr.Name, sctr);
                    }
                    else
                    {
                        this.ctlThisFormControlList.Add(sctr.Name, sctr);
                    }
                }
                // もしActiveReportsの場合
                else if (sctr.GetType().ToString() == "GrapeCity.ActiveReports.Viewer.Win.Viewer")
                {
                    // 親ネームスペースを含める
                    if (ctrl.Parent != null)
                    {
                        this.ctlThisFormControlList.Add(ctrl.Parent.Name + "." + sctr.Name, sctr);
                    }
                    else
                    {
                        this.ctlThisFormControlList.Add(sctr.Name, sctr);
                    }
                }
                else
                {
                    GetCtrlLst(sctr);
                }
            }
        }

        /// <summary>
        /// UserControl内のControlリストを取得
        /// </summary>
        public Hashtable ThisFormControlList
        {
            // Returns the live table that OnLoad fills, so it is empty before Load.
            get { return this.ctlThisFormControlList; }
        }

        /// <summary>
        /// Loadイベント時に、コントロールのEnabledを全部trueにして(解除)しまうかどうか（ユーザーが設定してLoad前に判定します）
        /// </summary>
        [
            Category("ElsaTro Drawing System"),
            DefaultValue(false),
            Description("Loadイベントの前に全コントロールのDisable処理を行うか？")
        ]
        public bool BeforeLoadControlDisable
        {
            // Defaults to false, so Load leaves the controls as designed.
            get;
            set;
        }

        #region セットEnabled用

        /// <summary>
        /// 指定したコントロールの Enabled プロパティ値を設定します。ただし、最初にコントロール一覧に保持されている物が対象です。
        /// </summary>
        /// <param name="a_isEnabled">Enabled プロパティ値</param>
        /// <param name="a_isSetReadOnly">ReadOnlyプロパティを変更するか</param>
        public virtual void SetEnabled(bool a_isEnabled = true, bool a_isSetReadOnly = false)
        {
            IDmsFormControl ctrl;
            PropertyInfo readonlyProp;

            try
            {
                Debug.WriteLine("↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓↓");
                Debug.WriteLine("以下のコントロールはEnabled=" + a_isEnabled + "に設定しました。");
                if (a_isSetReadOnly) Debug.WriteLine("ReadOnly=trueの設定を行います。");

                // A Hashtable has no fixed order, so controls are visited in no particular
                // sequence.
                foreach (object c in this.ctlThisFormControlList.Values)
                {
                    // IDmsFormControl属性か
                    ctrl = c as IDmsFormControl;

                    // Controls that are not IDmsFormControl keep their Enabled state but still go
                    // through the ReadOnly step below.
                    if (ctrl != null)
                    {
                        // 全コントロールのEnabled有効フラグがONか？
                        if (!ctrl.AllControlDisable)
                        {
                            // continue also skips the ReadOnly step, so an opted-out control such
                            // as DmsLabel is left completely untouched.
                            continue;
                        }

                        Debug.WriteLine("Enabled :" + ((Control)c).Name);
                        ((Control)c).Enabled = a_isEnabled;
                    }

                    // ReadOnlyプロパティのセットもするか
                    if (a_isSetReadOnly)
                    {
                        // ReadOnly is found by name through reflection, and controls without a
                        // writable ReadOnly are skipped. The value set is always true, whatever
                        // a_isEnabled is.
                        readonlyProp = c.GetType().GetProperty("ReadOnly");

                        if (readonlyProp != null && readonlyProp.CanWrite)
                        {
                            Debug.WriteLine("ReadOnly:" + ((Control)c).Name);
                            // OK、セットしてやる
                            readonlyProp.SetValue(c, true);
                        }
                    }
                }

                Debug.WriteLine("↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑↑");
            }
            catch
            {
                throw;
            }
        }

        #endregion セットEnabled用

        #region IDmsFormControl メンバー

        /// <summary>
        /// 子供コントロールのEnable制御をするかどうかのフラグ
        /// </summary>
        public virtual bool AllControlDisable
        {
            // False means a nested DmsUserControl found in a parent's table is not disabled by the
            // parent's SetEnabled unless a subclass overrides this.
            get { return false; }
        }

        /// <summary>
        /// 初期化処理を記述
        /// </summary>
        public virtual void Init()
        {

        }

        /// <summary>
        /// エラーフォーマットを解除する。
        /// </summary>
        public virtual void ResetErrorColor()
        {
            try
            {
                // The table contains this control itself, which was added by GetCtrlLst(this).
                foreach (string key in this.ThisFormControlList.Keys)
                {
                    // DmsFormControl属性を持っているかどうか
                    if (this.ThisFormControlList[key] is IDmsFormControl)
                    {
                        // 自分自身の場合は処理しない
                        if (((Control)this.ThisFormControlList[key]).Name.Equals(this.Name))
                        {
                            // Skipping the entry with this control's name stops the loop from
                            // calling this same method on itself without end. Any other control
                            // that shares the name is skipped too.
                            continue;
                        }

                        var ctrlAttribute = this.ThisFormControlList[key] as IDmsFormControl;

                        // For a nested DmsUserControl this call repeats the walk over that
                        // control's own table.
                        ctrlAttribute.ResetErrorColor();
                    }
                }

            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// エラーを表すフォーマットをするためのものです。
        /// </summary>
        public virtual void SetErrorColor()
        {

        }

        #endregion IDmsFormControl メンバー

        #region 汎用イベント関連

        /// <summary>
        /// 汎用イベント
        /// </summary>
        [
            Category("ElsaTro Drawing System"),
            Description("図面管理システム汎用イベント")
        ]
        public event GenericEventHandler Generic;
        /// <summary>
        /// 汎用イベントを発生させます。
        /// </summary>
        /// <param name="e">Generic イベント データを格納している DmsGenericEventArgs 。</param>
        protected virtual void OnGeneric(DmsGenericEventArgs e)
        {
            // This raises Generic without reading Cancel; use RaiseGenericEvent when the result
            // matters.
            if (this.Generic != null)
            {
                this.Generic(this, e);
            }
        }

        /// <summary>
        /// 汎用イベントを発生させます。
        /// </summary>
        /// <param name="astrKey">汎用キー文字列</param>
        /// <param name="aobjValue">汎用データ配列</param>
        /// <returns>キャンセルフラグ</returns>
        public bool RaiseGenericEvent(string astrKey, object[] aobjValue = null)
        {
            // The key and values are wrapped in a new args object whose Cancel starts false.
            return this.RaiseGenericEvent(new DmsGenericEventArgs(astrKey, aobjValue));
        }

        /// <summary>
        /// 汎用イベントを発生させます。
        /// </summary>
        /// <param name="e">Generic イベント データを格納している DmsGenericEventArgs 。</param>
        /// <returns>キャンセルフラグ</returns>
        public bool RaiseGenericEvent(DmsGenericEventArgs e)
        {
            // The result stays false when nothing is subscribed. Otherwise it is e.Cancel after
            // every handler has run, so the last handler to set it decides.
            bool result = false;

            try
            {
                if (this.Generic != null)
                {
                    this.Generic(this, e);

                    result = e.Cancel;
                }
            }
            catch
            {
                throw;
            }

            return result;
        }

        #endregion 汎用イベント関連

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components, if any, and is disposed only on an
            // explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// DmsUserControlコンポーネントを初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // DmsUserControl
            //
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Name = "DmsUserControl";
            this.ResumeLayout(false);
        }
    }
}
