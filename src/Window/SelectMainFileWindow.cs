/*
 * Shows a modal choice between opening a record's file from the server or from the copy kept on
 * this machine, and asks whether the editing machine should be switched to this one. A caller
 * builds it with the three-argument constructor, then calls PreCheck, which fills the title, the
 * message and both modification times and sets hasLocal, and only then shows it. Load attaches the
 * radio handlers according to that hasLocal. Each radio change rebuilds the red warning text from
 * the two choices, and after OK or Cancel the caller reads DialogResult, IsSelectLocal and
 * IsChangeMachine.
 */
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using Stec.Common.Log;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace DrawingManagementCommon.Window
{
    public class SelectMainFileWindow : DmsBaseForm
    {
        #region フィールド
        /// <summary>
        /// Used for both the server time and the local time, so the two rows show the same 24-hour
        /// format with seconds.
        /// </summary>
        protected const string sdf = "yyyy/MM/dd HH:mm:ss"; //共通のタイムフォーマット
        private DmsBaseForm form; //呼出し元フォーム
        /// <summary>
        /// Must be non-null before PreCheck, because its file name, hidden path, machine name and
        /// times feed every text the dialog shows.
        /// </summary>
        protected Files.DmsRecordFile src;  //タイトルに利用するレコード情報
        protected bool isSaveAs; //名前を付けて保存の場合はtrue
        /// <summary>
        /// Set only in InitFileInfo. It decides whether the local row stays enabled, whether the
        /// file radios get handlers and which warning text is picked.
        /// </summary>
        protected bool hasLocal; //開くファイルが端末内に存在する場合はtrue
        #endregion
        #region UI項目
        private TableLayoutPanel Lay_Display;
        public DmsLabel Lbl_Message;
        private DmsRadioButton Rad_OpenServer;
        private DmsRadioButton Rad_OpenLocal;
        private TableLayoutPanel Lay_DispTime;
        private DmsLabel Lbl_NameS;
        private DmsLabel Lbl_NameL;
        private DmsLabel Lbl_ColonS;
        private DmsLabel Lbl_ColonL;
        private DmsLabel Lbl_DotS;
        private DmsLabel Lbl_DotL;
        private DmsLabel Lbl_ModTimeS;
        private DmsLabel Lbl_ModTimeL;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DmsButton Btn_OK;
        private DmsButton Btn_Cancel;
        private DmsLabel Lbl_ChgMachine;
        private System.Windows.Forms.FlowLayoutPanel Lay_ChgMachine;
        private DrawingManagementCommon.FormControl.DmsRadioButton Rad_ChgYes;
        private DrawingManagementCommon.FormControl.DmsRadioButton Rad_ChgNo;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Warning;
        private System.Windows.Forms.FlowLayoutPanel Lay_SelectFile;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region プロパティ
        /// <summary>
        /// Read by the caller after the dialog closes. Rad_ChgNo starts checked, so this is false
        /// unless the user picks yes.
        /// </summary>
        public bool IsChangeMachine { get { return Rad_ChgYes.Checked; } }
        /// <summary>
        /// False whenever no local file exists, because InitFileInfo then unchecks and disables the
        /// local radio. Otherwise it starts true from the designer default.
        /// </summary>
        public bool IsSelectLocal { get { return Rad_OpenLocal.Checked; } }
        #endregion

        #region コンストラクタ
        public SelectMainFileWindow()
        {
            // InitializeComponent must run first, since InitLabel writes texts onto the controls
            // it creates.
            InitializeComponent();
            InitLabel();
        }

        /// <summary>
        /// Chains to the parameterless constructor so controls and labels exist before the record
        /// is stored. Nothing is read from src until PreCheck.
        /// </summary>
        public SelectMainFileWindow(DmsBaseForm form, Files.DmsRecordFile src, bool isSaveAs) : this()
        {
            this.form = form;
            this.src = src;
            this.isSaveAs = isSaveAs;
        }
        #endregion

        #region 起動前の前処理
        public virtual bool PreCheck()
        {
            // A missing form, record or file name makes the dialog unusable, so the caller gets
            // false and should not show it.
            if (form == null || src == null) return false;
            if (string.IsNullOrWhiteSpace(src.FILE_NAME)) return false;
            // Any failure while reading the file info is logged as fatal and reported as false
            // rather than thrown to the caller.
            try
            {
                InitFileInfo();
                return true;
            }
            catch (Exception e)
            {
                StecLogger.Fatal(e);
                return false;
            }
        }

        /// <summary>
        /// Labelの初期設定
        /// </summary>
        protected virtual void InitLabel()
        {
            Lbl_NameL.LabelTypeId = LabelId.fileUpdTimeLocal;
            Lbl_NameS.LabelTypeId = LabelId.fileUpdTimeServer;
            Rad_OpenLocal.Text = DmsLanguage.GetText(LabelId.openFileOnLocal);
            Rad_OpenServer.Text = DmsLanguage.GetText(LabelId.openFileOnServer);
            Rad_ChgYes.Text = DmsLanguage.GetText(LabelId.selectYes);
            Rad_ChgNo.Text = DmsLanguage.GetText(LabelId.selectNo);
            Lbl_ChgMachine.Text = DmsMessage.GetMessageWithId("Q0020");
        }

        /// <summary>
        /// タイトル初期化
        /// </summary>
        protected virtual void InitFileInfo()
        {
            SetCustomTitle(string.Format("ファイル選択 : {0}", src.FILE_NAME), true, false);
            // Without a hidden file name the local path cannot be built, so the record is first
            // asked to set its hidden path.
            if (string.IsNullOrWhiteSpace(src.Hidden_FileName))
            {
                src.SetHiddenPath(false);
            }
            var localFileName = Path.Combine(src.Hidden_EditFilePath, src.Hidden_FileName);
            // The local copy's existence is checked only once, here. The later steps and the Load
            // handler all rely on this snapshot.
            hasLocal = File.Exists(localFileName);

            //メッセージ
            Lbl_Message.Text = DmsMessage.GetMessageWithId("I0021", src.RECORD_NAME, src.MachineName);

            //更新日時
            var sdate = src.FILE_UPD_TIME ?? src.FILE_MAKE_TIME;
            // The server time prefers the update time and falls back to the creation time. With
            // neither, a cannot-confirm text is shown instead.
            if (sdate.HasValue)
            {
                var serverTime = src.ConvertDBTimeToLocalTimeZone(sdate.Value);
                Lbl_ModTimeS.Text = serverTime.ToString(sdf);
            }
            else
            {
                Lbl_ModTimeS.Text = DmsLanguage.GetText(LabelId.cannotConfirm);
            }
            if (hasLocal)
            {
                var newd = File.GetLastWriteTime(localFileName);
                Lbl_ModTimeL.Text = newd.ToString(sdf);
            }
            else
            {
                //端末内のファイルの更新日時行を非活性にする
                foreach (System.Windows.Forms.Control control in Lay_DispTime.Controls)
                {
                    // Row 1 of Lay_DispTime holds the bullet, name, colon and time labels of the
                    // local copy, so only that row is greyed out.
                    if (Lay_DispTime.GetRow(control) == 1)
                    {
                        control.Enabled = false;
                    }

                    Lbl_ModTimeL.Text = string.Empty;
                }
                // The chained assignment clears Checked and then Enabled, so the local choice can
                // neither be picked nor stay picked, and the server radio takes over.
                Rad_OpenLocal.Enabled = Rad_OpenLocal.Checked = false;
                Rad_OpenServer.Checked = true;
            }
            // Runs after the radio states are final, so the first warning matches them.
            SetWarningMsg();
        }

        /// <summary>
        /// ラジオボタンイベントの初期化
        /// </summary>
        protected virtual void SelectMainFileWindow_Load(object sender, EventArgs e)
        {
            try
            {
                // In the designer no record is present, so no handlers are attached.
                if (DesignMode) return;
                SetRadioButtonEvent();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region イベント関連
        /// <summary>
        /// ラジオボタン押下でイベント発生
        /// </summary>
        protected virtual void SetRadioButtonEvent()
        {
            // Detaching first keeps each handler attached once, even if this method runs again.
            Rad_OpenServer.CheckedChanged -= new System.EventHandler(this.RadioButton_CheckedChanged);
            Rad_OpenLocal.CheckedChanged -= new System.EventHandler(this.RadioButton_CheckedChanged);
            Rad_ChgYes.CheckedChanged -= new System.EventHandler(this.RadioButton_CheckedChanged);
            Rad_ChgNo.CheckedChanged -= new System.EventHandler(this.RadioButton_CheckedChanged);
            // Without a local copy the file choice is fixed to the server, so only the machine
            // radios need to refresh the warning.
            if (hasLocal)
            {
                Rad_OpenServer.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
                Rad_OpenLocal.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            }
            Rad_ChgYes.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            Rad_ChgNo.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
        }

        /// <summary>
        /// 選択肢の変更時に文言の切替
        /// </summary>
        protected virtual void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both radios of a pair raise CheckedChanged on a switch, so this runs twice. The
                // text is rebuilt from scratch each time and ends up the same.
                SetWarningMsg();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        protected virtual void SetWarningMsg()
        {
            Lbl_Warning.SuspendLayout();
            Lbl_Warning.Text = string.Empty;
            var id = LabelId.None;
            var param = new string[] { src.MachineName };
            // Example: choosing yes with a local copy present and the local radio picked gives
            // MachineChgLocalOverW, while choosing no with the server radio gives
            // MachineChgServerNo.
            if (Rad_ChgNo.Checked)
                id = Rad_OpenServer.Checked ? LabelId.MachineChgServerNo : LabelId.MachineChgLocalNo;
            else
            {
                if (Rad_OpenServer.Checked)
                    id = hasLocal ? LabelId.MachineChgServerOverW : LabelId.MachineChgServerW;
                else
                    id = hasLocal ? LabelId.MachineChgLocalOverW : LabelId.MachineChgLocalW;
            }
            // The machine name fills placeholder {0} of the chosen text.
            Lbl_Warning.Text = string.Format(DmsLanguage.GetText(id), param);
            Lbl_Warning.ResumeLayout();
        }

        /// <summary>
        /// OK押下時
        /// </summary>
        protected virtual void Btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller tells OK from Cancel by DialogResult and then reads the two selection
                // properties.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// キャンセル押下時
        /// </summary>
        protected virtual void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here, and then the base class
            // disposes its own resources.
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lay_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Message = new FormControl.DmsLabel();
            this.Lay_DispTime = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_NameS = new FormControl.DmsLabel();
            this.Lbl_NameL = new FormControl.DmsLabel();
            this.Lbl_ColonS = new FormControl.DmsLabel();
            this.Lbl_ColonL = new FormControl.DmsLabel();
            this.Lbl_DotS = new FormControl.DmsLabel();
            this.Lbl_DotL = new FormControl.DmsLabel();
            this.Lbl_ModTimeS = new FormControl.DmsLabel();
            this.Lbl_ModTimeL = new FormControl.DmsLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_OK = new FormControl.DmsButton();
            this.Btn_Cancel = new FormControl.DmsButton();
            this.Lbl_ChgMachine = new FormControl.DmsLabel();
            this.Lay_ChgMachine = new System.Windows.Forms.FlowLayoutPanel();
            this.Rad_ChgYes = new FormControl.DmsRadioButton();
            this.Rad_ChgNo = new FormControl.DmsRadioButton();
            this.Lbl_Warning = new FormControl.DmsLabel();
            this.Lay_SelectFile = new System.Windows.Forms.FlowLayoutPanel();
            this.Rad_OpenLocal = new FormControl.DmsRadioButton();
            this.Rad_OpenServer = new FormControl.DmsRadioButton();
            this.Lay_Display.SuspendLayout();
            this.Lay_DispTime.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.Lay_ChgMachine.SuspendLayout();
            this.Lay_SelectFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.AutoSize = true;
            this.panel.Size = new System.Drawing.Size(484, 336);
            // 
            // Lay_Display
            // 
            this.Lay_Display.ColumnCount = 1;
            this.Lay_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Display.Controls.Add(this.Lbl_Message, 0, 0);
            this.Lay_Display.Controls.Add(this.Lay_DispTime, 0, 2);
            this.Lay_Display.Controls.Add(this.flowLayoutPanel1, 0, 8);
            this.Lay_Display.Controls.Add(this.Lbl_ChgMachine, 0, 5);
            this.Lay_Display.Controls.Add(this.Lay_ChgMachine, 0, 6);
            this.Lay_Display.Controls.Add(this.Lbl_Warning, 0, 7);
            this.Lay_Display.Controls.Add(this.Lay_SelectFile, 0, 3);
            this.Lay_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Display.Location = new System.Drawing.Point(0, 0);
            this.Lay_Display.MinimumSize = new System.Drawing.Size(0, 340);
            this.Lay_Display.Name = "Lay_Display";
            this.Lay_Display.RowCount = 9;
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.Size = new System.Drawing.Size(484, 340);
            this.Lay_Display.TabIndex = 0;
            // 
            // Lbl_Message
            // 
            this.Lbl_Message.AutoSize = true;
            this.Lbl_Message.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_Message.Location = new System.Drawing.Point(3, 3);
            this.Lbl_Message.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_Message.MinimumSize = new System.Drawing.Size(100, 0);
            this.Lbl_Message.Name = "Lbl_Message";
            this.Lbl_Message.Size = new System.Drawing.Size(478, 36);
            this.Lbl_Message.TabIndex = 0;
            this.Lbl_Message.Text = "この図面・文書は、違う端末で最後に編集されています。（端末名：host01.example）\r\n行う作業を選択してください。";
            // 
            // Lay_DispTime
            // 
            this.Lay_DispTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lay_DispTime.AutoSize = true;
            this.Lay_DispTime.ColumnCount = 4;
            this.Lay_DispTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_DispTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_DispTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_DispTime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_DispTime.Controls.Add(this.Lbl_NameS, 1, 0);
            this.Lay_DispTime.Controls.Add(this.Lbl_NameL, 1, 1);
            this.Lay_DispTime.Controls.Add(this.Lbl_ColonS, 2, 0);
            this.Lay_DispTime.Controls.Add(this.Lbl_ColonL, 2, 1);
            this.Lay_DispTime.Controls.Add(this.Lbl_DotS, 0, 0);
            this.Lay_DispTime.Controls.Add(this.Lbl_DotL, 0, 1);
            this.Lay_DispTime.Controls.Add(this.Lbl_ModTimeS, 3, 0);
            this.Lay_DispTime.Controls.Add(this.Lbl_ModTimeL, 3, 1);
            this.Lay_DispTime.Location = new System.Drawing.Point(20, 50);
            this.Lay_DispTime.Margin = new System.Windows.Forms.Padding(20, 3, 20, 3);
            this.Lay_DispTime.Name = "Lay_DispTime";
            this.Lay_DispTime.RowCount = 2;
            this.Lay_DispTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_DispTime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_DispTime.Size = new System.Drawing.Size(383, 48);
            this.Lay_DispTime.TabIndex = 1;
            // 
            // Lbl_NameS
            // 
            this.Lbl_NameS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_NameS.AutoSize = true;
            this.Lbl_NameS.Location = new System.Drawing.Point(23, 3);
            this.Lbl_NameS.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_NameS.MinimumSize = new System.Drawing.Size(100, 0);
            this.Lbl_NameS.Name = "Lbl_NameS";
            this.Lbl_NameS.Size = new System.Drawing.Size(176, 18);
            this.Lbl_NameS.TabIndex = 1;
            this.Lbl_NameS.Text = "サーバ上のファイルの更新日時";
            // 
            // Lbl_NameL
            // 
            this.Lbl_NameL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_NameL.AutoSize = true;
            this.Lbl_NameL.Location = new System.Drawing.Point(23, 27);
            this.Lbl_NameL.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_NameL.MinimumSize = new System.Drawing.Size(100, 0);
            this.Lbl_NameL.Name = "Lbl_NameL";
            this.Lbl_NameL.Size = new System.Drawing.Size(164, 18);
            this.Lbl_NameL.TabIndex = 5;
            this.Lbl_NameL.Text = "端末内のファイルの更新日時";
            // 
            // Lbl_ColonS
            // 
            this.Lbl_ColonS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ColonS.AutoSize = true;
            this.Lbl_ColonS.Location = new System.Drawing.Point(205, 3);
            this.Lbl_ColonS.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ColonS.Name = "Lbl_ColonS";
            this.Lbl_ColonS.Size = new System.Drawing.Size(13, 18);
            this.Lbl_ColonS.TabIndex = 2;
            this.Lbl_ColonS.Text = ":";
            // 
            // Lbl_ColonL
            // 
            this.Lbl_ColonL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ColonL.AutoSize = true;
            this.Lbl_ColonL.Location = new System.Drawing.Point(205, 27);
            this.Lbl_ColonL.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ColonL.Name = "Lbl_ColonL";
            this.Lbl_ColonL.Size = new System.Drawing.Size(13, 18);
            this.Lbl_ColonL.TabIndex = 6;
            this.Lbl_ColonL.Text = ":";
            // 
            // Lbl_DotS
            // 
            this.Lbl_DotS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DotS.AutoSize = true;
            this.Lbl_DotS.Location = new System.Drawing.Point(3, 3);
            this.Lbl_DotS.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_DotS.Name = "Lbl_DotS";
            this.Lbl_DotS.Size = new System.Drawing.Size(14, 18);
            this.Lbl_DotS.TabIndex = 0;
            this.Lbl_DotS.Text = "・";
            // 
            // Lbl_DotL
            // 
            this.Lbl_DotL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DotL.AutoSize = true;
            this.Lbl_DotL.Location = new System.Drawing.Point(3, 27);
            this.Lbl_DotL.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_DotL.Name = "Lbl_DotL";
            this.Lbl_DotL.Size = new System.Drawing.Size(14, 18);
            this.Lbl_DotL.TabIndex = 4;
            this.Lbl_DotL.Text = "・";
            // 
            // Lbl_ModTimeS
            // 
            this.Lbl_ModTimeS.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ModTimeS.AutoSize = true;
            this.Lbl_ModTimeS.Location = new System.Drawing.Point(224, 3);
            this.Lbl_ModTimeS.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ModTimeS.MinimumSize = new System.Drawing.Size(100, 0);
            this.Lbl_ModTimeS.Name = "Lbl_ModTimeS";
            this.Lbl_ModTimeS.Size = new System.Drawing.Size(156, 18);
            this.Lbl_ModTimeS.TabIndex = 3;
            this.Lbl_ModTimeS.Text = "YYYY/MM/DD HH:MM:SS";
            // 
            // Lbl_ModTimeL
            // 
            this.Lbl_ModTimeL.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ModTimeL.AutoSize = true;
            this.Lbl_ModTimeL.Location = new System.Drawing.Point(224, 27);
            this.Lbl_ModTimeL.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ModTimeL.MinimumSize = new System.Drawing.Size(100, 0);
            this.Lbl_ModTimeL.Name = "Lbl_ModTimeL";
            this.Lbl_ModTimeL.Size = new System.Drawing.Size(156, 18);
            this.Lbl_ModTimeL.TabIndex = 7;
            this.Lbl_ModTimeL.Text = "YYYY/MM/DD HH:MM:SS";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.Btn_OK);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(312, 306);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(172, 34);
            this.flowLayoutPanel1.TabIndex = 6;
            // 
            // Btn_OK
            // 
            this.Btn_OK.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ok;
            this.Btn_OK.Location = new System.Drawing.Point(3, 3);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(80, 28);
            this.Btn_OK.TabIndex = 0;
            this.Btn_OK.Text = "OK";
            this.Btn_OK.Click += new System.EventHandler(this.Btn_OK_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(89, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Text = "キャンセル";
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Lbl_ChgMachine
            // 
            this.Lbl_ChgMachine.AutoSize = true;
            this.Lbl_ChgMachine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ChgMachine.Location = new System.Drawing.Point(3, 165);
            this.Lbl_ChgMachine.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_ChgMachine.MinimumSize = new System.Drawing.Size(100, 0);
            this.Lbl_ChgMachine.Name = "Lbl_ChgMachine";
            this.Lbl_ChgMachine.Size = new System.Drawing.Size(478, 36);
            this.Lbl_ChgMachine.TabIndex = 3;
            this.Lbl_ChgMachine.Text = "他の端末で編集中のため、この端末ではチェックインできません。\r\n編集中の端末を今の端末に変更し、チェックインできるようにしますか？";
            // 
            // Lay_ChgMachine
            // 
            this.Lay_ChgMachine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lay_ChgMachine.AutoSize = true;
            this.Lay_ChgMachine.Controls.Add(this.Rad_ChgYes);
            this.Lay_ChgMachine.Controls.Add(this.Rad_ChgNo);
            this.Lay_ChgMachine.Location = new System.Drawing.Point(0, 204);
            this.Lay_ChgMachine.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_ChgMachine.Name = "Lay_ChgMachine";
            this.Lay_ChgMachine.Size = new System.Drawing.Size(124, 28);
            this.Lay_ChgMachine.TabIndex = 4;
            // 
            // Rad_ChgYes
            // 
            this.Rad_ChgYes.AutoSize = true;
            this.Rad_ChgYes.Location = new System.Drawing.Point(3, 3);
            this.Rad_ChgYes.Name = "Rad_ChgYes";
            this.Rad_ChgYes.Size = new System.Drawing.Size(50, 22);
            this.Rad_ChgYes.TabIndex = 0;
            this.Rad_ChgYes.Text = "はい";
            this.Rad_ChgYes.UseVisualStyleBackColor = true;
            // 
            // Rad_ChgNo
            // 
            this.Rad_ChgNo.AutoSize = true;
            this.Rad_ChgNo.Checked = true;
            this.Rad_ChgNo.Location = new System.Drawing.Point(59, 3);
            this.Rad_ChgNo.Name = "Rad_ChgNo";
            this.Rad_ChgNo.Size = new System.Drawing.Size(62, 22);
            this.Rad_ChgNo.TabIndex = 1;
            this.Rad_ChgNo.TabStop = true;
            this.Rad_ChgNo.Text = "いいえ";
            this.Rad_ChgNo.UseVisualStyleBackColor = true;
            // 
            // Lbl_Warning
            // 
            this.Lbl_Warning.AutoSize = true;
            this.Lbl_Warning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_Warning.ForeColor = System.Drawing.Color.Red;
            this.Lbl_Warning.Location = new System.Drawing.Point(3, 235);
            this.Lbl_Warning.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_Warning.MinimumSize = new System.Drawing.Size(100, 0);
            this.Lbl_Warning.Name = "Lbl_Warning";
            this.Lbl_Warning.Size = new System.Drawing.Size(478, 18);
            this.Lbl_Warning.TabIndex = 5;
            this.Lbl_Warning.Text = "対象ファイルを編集してもアップロードされません。";
            // 
            // Lay_SelectFile
            // 
            this.Lay_SelectFile.AutoSize = true;
            this.Lay_SelectFile.Controls.Add(this.Rad_OpenLocal);
            this.Lay_SelectFile.Controls.Add(this.Rad_OpenServer);
            this.Lay_SelectFile.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Lay_SelectFile.Location = new System.Drawing.Point(0, 101);
            this.Lay_SelectFile.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_SelectFile.Name = "Lay_SelectFile";
            this.Lay_SelectFile.Size = new System.Drawing.Size(164, 56);
            this.Lay_SelectFile.TabIndex = 2;
            // 
            // Rad_OpenLocal
            // 
            this.Rad_OpenLocal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Rad_OpenLocal.AutoSize = true;
            this.Rad_OpenLocal.Checked = true;
            this.Rad_OpenLocal.Location = new System.Drawing.Point(3, 3);
            this.Rad_OpenLocal.Name = "Rad_OpenLocal";
            this.Rad_OpenLocal.Size = new System.Drawing.Size(158, 22);
            this.Rad_OpenLocal.TabIndex = 0;
            this.Rad_OpenLocal.TabStop = true;
            this.Rad_OpenLocal.Text = "端末内のファイルを開く";
            this.Rad_OpenLocal.UseVisualStyleBackColor = true;
            // 
            // Rad_OpenServer
            // 
            this.Rad_OpenServer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Rad_OpenServer.AutoSize = true;
            this.Rad_OpenServer.Location = new System.Drawing.Point(3, 31);
            this.Rad_OpenServer.Name = "Rad_OpenServer";
            this.Rad_OpenServer.Size = new System.Drawing.Size(158, 22);
            this.Rad_OpenServer.TabIndex = 1;
            this.Rad_OpenServer.Text = "サーバのファイルを開く";
            this.Rad_OpenServer.UseVisualStyleBackColor = true;
            // 
            // SelectMainFileWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.Lay_Display);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(300, 400);
            this.Name = "SelectMainFileWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.SelectMainFileWindow_Load);
            this.Controls.SetChildIndex(this.panel, 0);
            this.Controls.SetChildIndex(this.Lay_Display, 0);
            this.Lay_Display.ResumeLayout(false);
            this.Lay_Display.PerformLayout();
            this.Lay_DispTime.ResumeLayout(false);
            this.Lay_DispTime.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.Lay_ChgMachine.ResumeLayout(false);
            this.Lay_ChgMachine.PerformLayout();
            this.Lay_SelectFile.ResumeLayout(false);
            this.Lay_SelectFile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
