/*
 * A borderless popup form that hosts a MonthCalendar so the user can pick a date for a DmsDate
 * control. The caller must set DateTimePicker before showing the form, because the Shown,
 * Deactivate and DateSelected handlers all dereference it. The caller may also set SelectDate, and
 * it sets Location to place the popup. On Shown the calendar copies the control's date range and
 * initial selection, the form shrinks to the calendar's size and is pulled back into the screen's
 * working area, and only then is isInitialize cleared. Picking a date, or clicking away from the
 * popup, returns focus to the control and closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// DMSカレンダーモジュール
    /// </summary>
    class DmsCalendar : Form
    {
        // フィールドの宣言

        /// <summary>
        /// 初期化フラグ
        /// </summary>
        private bool isInitialize = true;

        /// <summary>
        /// カレンダー
        /// </summary>
        private System.Windows.Forms.MonthCalendar calMonth;


        /// <summary>
        /// DMS日付コントローラ
        /// </summary>
        [Browsable(false)]
        public DmsDate DateTimePicker { private get; set; }
        /// <summary>
        /// 選択日
        /// </summary>
        [Browsable(false)]
        public DateTime? SelectDate { private get; set; }
        /// <summary>
        /// 最大日
        /// </summary>
        [Browsable(false)]
        public DateTime MaxDate { get; set; }
        /// <summary>
        /// 最小日
        /// </summary>
        [Browsable(false)]
        public DateTime MinDate { get; set; }

        /// <summary>
        /// デフォルトコンスト
        /// </summary>
        public DmsCalendar() {
            // フォームコンポーネントの初期化
            InitializeComponent();
            // Set after InitializeComponent so the popup paints with double buffering from its
            // first display.
            this.DoubleBuffered = true;
        }


        /// <summary>
        /// フォームが開いたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DmsCalendar_Shown(object sender, EventArgs e)
        {
            // カレンダーの日を設定
            calMonth.MaxDate = DateTimePicker.MaxDate;
            // The calendar's range comes from the date control's own MaxDate and MinDate, not from
            // the MaxDate and MinDate properties declared on this form.
            calMonth.MinDate = DateTimePicker.MinDate;
            // When SelectDate is null, both ends of the selection fall back to today's date with
            // the time removed, giving a one-day selection. isInitialize stays true until the end
            // of this handler, so calMonth_DateSelected ignores any selection event raised during
            // this setup.
            calMonth.SelectionStart = SelectDate ?? DateTime.Now.Date;
            calMonth.SelectionEnd = SelectDate ?? DateTime.Now.Date;

            // フォームのサイズを調整
            this.Width = calMonth.Width - 2;
            // The form is made 2 pixels smaller than the calendar in each direction. The calendar
            // sits at (-1,-1), so one pixel of its edge is cropped on every side. Sizing must
            // happen before AdjustmentShowLocation, because the position checks use this.Width and
            // this.Height.
            this.Height = calMonth.Height - 2;

            // 表示位置を調整
            AdjustmentShowLocation();

            // 初期化完了
            this.isInitialize = false;
        }

        /// <summary>
        /// フォームがフォーカスを失ったときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DmsCalendar_Deactivate(object sender, EventArgs e)
        {
            // Deactivate fires when the popup loses activation, for example when the user clicks
            // elsewhere. Focus goes back to the date control first, then the popup closes without
            // changing the value.
            DateTimePicker.Select();
            Close();
        }
        /// <summary>
        /// カレンダーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void calMonth_DateSelected(object sender ,DateRangeEventArgs e)
        {
            // 初期化中は処理しない
            if (isInitialize == false)
            {
                // 状態更新
                if (DateTimePicker.ReadOnly == false)
                {
                    // Only SelectionStart is written back, so the control receives a single date.
                    // A read-only control still gets focus and the popup still closes, but its
                    // value is left unchanged.
                    DateTimePicker.Value = calMonth.SelectionStart;
                }
                // フォーカス設定
                DateTimePicker.Focus();
                // フォームを閉じる
                Close();
            }
        }

        /// <summary>
        /// 表示位置を調整する
        /// </summary>
        private void AdjustmentShowLocation()
        {
            // Debug.WriteLine is compiled only into builds that define DEBUG.
            System.Diagnostics.Debug.WriteLine("Calendar.Location=" + Location.X.ToString() + ", " + Location.Y.ToString());

            // フォームを開いているスクリーン
            Screen w_screen = Screen.FromControl(this);

            // デフォルトは指定位置
            int w_x = this.Location.X;
            // StartPosition is Manual, so Location still holds the position the caller assigned
            // before Show. Each axis is then checked on its own.
            int w_y = this.Location.Y;

            // X位置が作業エリアの左から外れてはいけない
            if (Location.X < w_screen.WorkingArea.X)
            {
                // Example: with a working area starting at X=0 and Location.X=-30, w_x becomes 0.
                w_x = w_screen.WorkingArea.X;
            }
            // X位置 + フォーム幅 が作業エリアの右から外れてはいけない
            else if ((Location.X + this.Width) > (w_screen.WorkingArea.X + w_screen.WorkingArea.Width))
            {
                // Example: with a working area from 0 to 1920, Width 230 and Location.X 1800, the
                // right edge 2030 overflows, so w_x = 1920 - 230 = 1690 and the form sits flush
                // with the right edge.
                w_x = w_screen.WorkingArea.X + w_screen.WorkingArea.Width - this.Width;
            }

            // Y位置が作業エリアの上から外れてはいけない
            if (Location.Y < w_screen.WorkingArea.Y)
            {
                // A form above the top of the working area is moved down to its top edge. The
                // bottom case below flips the popup above the control instead of clamping it.
                w_y = w_screen.WorkingArea.Y;
            }
            // Y位置 + フォーム幅 が作業エリアの下から外れてはいけない
            else if ((Location.Y + this.Height) > (w_screen.WorkingArea.Y + w_screen.WorkingArea.Height))
            {
               // When the form would overflow the bottom, it is placed above the date control
               // instead of being clamped: Location.Y is the control's bottom on screen.
               w_y = Location.Y - DateTimePicker.Height - this.Height;
            }
            
            // 位置を設定する
            this.Location = new Point(w_x, w_y);
        }

        /// <summary>
        /// フォームコンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.calMonth = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            // 
            // calMonth
            // 
            this.calMonth.Location = new System.Drawing.Point(-1, -1);
            this.calMonth.Name = "calMonth";
            this.calMonth.TabIndex = 0;
            this.calMonth.DateSelected += new DateRangeEventHandler(this.calMonth_DateSelected);
            // 
            // DmsCalendar
            // 
            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.calMonth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DmsCalendar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.DmsCalendar_Deactivate);
            this.Shown += new System.EventHandler(this.DmsCalendar_Shown);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Adds the DropShadow class style from Common.WindowClassStyle to the window's creation
        /// parameters, so the borderless popup is created with that style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The base parameters are kept and the style is combined with a bitwise OR, so
                // existing class styles are not lost.
                CreateParams param = base.CreateParams;
                param.ClassStyle |= Common.WindowClassStyle.DropShadow;
                return param;

            }


        }
    }
}
