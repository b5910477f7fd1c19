/*
 * A text box holding a nullable date that shows it as text in a chosen pattern and opens a
 * DmsCalendar popup from a side button. A hidden DateTimePicker only stores CustomFormat, Format,
 * MinDate and MaxDate. The Value setter checks dates against that range and renders them into Text
 * through GetFormatString. In Init the picker must exist before the Reset calls, and the range is
 * reset before Value. Each property setter raises PropertyChanged and then its own event.
 */
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Properties;
using Velmeren.Common.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
	public class DmsDate : DmsTextBox, IDmsFormControl
	{
		/// <summary>
		/// Values restored by the Reset methods and compared by the ShouldSerialize methods.
		/// </summary>
		private class Default
		{
			public static readonly int Height = 23;

			public static readonly int Width = 120;

			public static readonly InsertKeyMode InsertKeyMode = InsertKeyMode.Overwrite;

			public static readonly HorizontalAlignment TextAlign = HorizontalAlignment.Left;

			public static readonly string CustomFormat = "yyyy/MM/dd";

			public static readonly DateTimePickerFormat Format = DateTimePickerFormat.Custom;

			/// <summary>
			/// The date part of one year before the current culture calendar's last supported
			/// moment.
			/// </summary>
			public static readonly DateTime MaxDate = Application.CurrentCulture.Calendar.MaxSupportedDateTime.AddYears(-1).Date;

			public static readonly DateTime MinDate = Application.CurrentCulture.Calendar.MinSupportedDateTime.Date;

			public static readonly DateTime? Value = null;

			public static readonly bool ShowDropDown = true;

			public static readonly bool AllowNull = true;
		}

		private class DateTimeMaskFormat
		{
			public static readonly string Long = "0000年00月00日";

			public static readonly string Short = "0000/00/00";

			public static readonly string Time = "00:00:00";
		}

		/// <summary>
		/// Patterns GetFormatString returns for the Long, Short and Time picker formats. Both
		/// formatting and parsing use them with the invariant culture, so the text round-trips.
		/// </summary>
		private class DateTimeFormat
		{
			public static readonly string Long = "yyyy年MM月dd日";

			public static readonly string Short = "yyyy/MM/dd";

			public static readonly string Time = "HH:mm:ss";
		}

		/// <summary>
		/// Backing store for Value; null means no date is entered.
		/// </summary>
		private DateTime? value = Default.Value;

		private bool showDropDown = Default.ShowDropDown;

		private bool allowNull = Default.AllowNull;

		/// <summary>
		/// Created in Init. The format and range properties read and write it directly, so they
		/// cannot be used before Init runs.
		/// </summary>
		private DateTimePicker dateTimePicker = null;

		public bool AllControlDisable
		{
			get
			{
				return true;
			}
		}

		[DefaultValue(typeof(HorizontalAlignment), "Left")]
		[Category("表示")]
		[Browsable(true)]
		[Description("テキストの配置を取得または設定します。")]
		[Localizable(true)]
		public new HorizontalAlignment TextAlign
		{
		    get => base.TextAlign;
		    set => base.TextAlign = value;
		}

		[Category("動作")]
		[Browsable(true)]
		[DefaultValue("")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("日付/時刻のカスタム書式指定文字列を取得または設定します。")]
		[Localizable(true)]
		public virtual string CustomFormat
		{
			// When Format is Custom, GetFormatString uses this pattern. Text is re-rendered only
			// when Value is next assigned.
			get
			{
				return dateTimePicker.CustomFormat;
			}
			set
			{
				dateTimePicker.CustomFormat = value;
				SetDateTimeMask();
			}
		}

		[Category("動作")]
		[Browsable(true)]
		[DefaultValue(typeof(DateTimePickerFormat), "Long")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Description("コントロールに表示される日時の書式を取得または設定します。")]
		public virtual DateTimePickerFormat Format
		{
			// Long, Short and Time select the fixed patterns in DateTimeFormat; any other format
			// falls back to CustomFormat.
			get
			{
				return dateTimePicker.Format;
			}
			set
			{
				dateTimePicker.Format = value;
				SetDateTimeMask();
			}
		}

		[Category("動作")]
		[Browsable(true)]
		[DefaultValue(typeof(DateTime), "9998,12,31")]
		[Description("日時選択で選択できる日時の最大値を取得または設定します。")]
		public virtual DateTime MaxDate
		{
			// The Value setter rejects dates later than this. The side button's range check uses
			// the calendar's own limits instead.
			get
			{
				return dateTimePicker.MaxDate;
			}
			set
			{
				dateTimePicker.MaxDate = value;
			}
		}

		[Category("動作")]
		[Browsable(true)]
		[DefaultValue(typeof(DateTime), "1753,01,01")]
		[Description("日時選択で選択できる日時の最大値を取得または設定します。")]
		public virtual DateTime MinDate
		{
			get
			{
				return dateTimePicker.MinDate;
			}
			set
			{
				dateTimePicker.MinDate = value;
			}
		}

		[DefaultValue("")]
		[Category("動作")]
		[Browsable(true)]
		[Bindable(true)]
		[RefreshProperties(RefreshProperties.All)]
		[Description("日時選択に代入された日付/時刻値を取得または設定します。")]
		public DateTime? Value
		{
			get
			{
				return value;
			}
			// Every accepted assignment re-renders Text and raises PropertyChanged and
			// ValueChanged, even when the date has not changed. A rejected out-of-range date
			// raises nothing.
			set
			{
				// An incoming null is kept only with AllowNull; otherwise the date becomes today.
				// A date outside MinDate..MaxDate is ignored.
				if (!value.HasValue)
				{
					if (AllowNull)
					{
						this.value = value;
					}
					else
					{
						this.value = DateTime.Now.Date;
					}
				}
				else if (MinDate > value || value > MaxDate)
				{
					return;
				}
				else this.value = value;
				SetDateTimeText();
				OnNotifyPropertyChanged("Value");
				OnValueChanged(new EventArgs());
			}
		}

		[Category("表示")]
		[Browsable(true)]
		[DefaultValue(true)]
		[Description("コントロールにドロップダウンボタンを表示するかどうかを取得または設定します。")]
		public bool ShowDropDown
		{
			get
			{
				return showDropDown;
			}
			// AddSideButton subscribes to ShowDropDownChanged to show or hide the button. The
			// reset during Init runs before that subscription, so the button starts visible.
			set
			{
				showDropDown = value;
				OnNotifyPropertyChanged("ShowDropDown");
				OnShowDropDownChanged(new EventArgs());
			}
		}

		[Category("動作")]
		[Browsable(true)]
		[DefaultValue(true)]
		[Description("nullを許可するかどうかを取得または設定します。")]
		public bool AllowNull
		{
			get
			{
				return allowNull;
			}
			// Turning AllowNull off while empty assigns today through Value, so ValueChanged fires
			// before AllowNullChanged.
			set
			{
				allowNull = value;
				if (!allowNull && !this.value.HasValue)
				{
					Value = DateTime.Now.Date;
				}
				OnNotifyPropertyChanged("AllowNull");
				OnAllowNullChanged(new EventArgs());
			}
		}

		[Bindable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new string Text
		{
		    get => base.Text;
		    set
			{
				base.Text = value;
			}
		}

		[Browsable(false)]
		public event PropertyChangedEventHandler PropertyChanged;

		[Category("日時選択")]
		[Description("Valueプロパティが変更された場合に発生します。")]
		[Browsable(true)]
		public event EventHandler ValueChanged;

		[Category("プロパティ変更")]
		[Description("ShowDropDownプロパティが変更された場合に発生します。")]
		[Browsable(true)]
		public event EventHandler ShowDropDownChanged;

		[Category("プロパティ変更")]
		[Description("AllowNullプロパティが変更された場合に発生します。")]
		[Browsable(true)]
		public event EventHandler AllowNullChanged;

		public DmsDate()
		{
			Init();
		}

		public void ResetErrorColor()
		{
			ResetBackColor();
		}

		public void SetErrorColor()
		{
			BackColor = Color.Salmon;
		}

		/// <summary>
		/// Order matters here. The picker is created first because the Reset calls use it. MinDate
		/// and MaxDate are reset before Value, and Value is reset while allowNull is still true, so
		/// null is kept. The button comes last.
		/// </summary>
		public void Init()
		{
			ResetErrorColor();
			dateTimePicker = new DateTimePicker();
			dateTimePicker.Visible = false;
			Controls.Add(dateTimePicker);
			AutoSize = false;
			ResetTextAlign();
			ResetCustomFormat();
			ResetFormat();
			ResetMaxDate();
			ResetMinDate();
			ResetValue();
			ResetShowDropDown();
			ResetAllowNull();
			AddSideButton();
		}

		public override bool ShouldSerializeTextAlign()
		{
			return TextAlign != Default.TextAlign;
		}

		public override void ResetTextAlign()
		{
			TextAlign = Default.TextAlign;
		}

		/// <summary>
		/// Like the other ShouldSerialize and Reset pairs, the designer writes the property only
		/// when it differs from Default, and Reset restores that default.
		/// </summary>
		public virtual bool ShouldSerializeCustomFormat()
		{
			return CustomFormat != Default.CustomFormat;
		}

		public virtual void ResetCustomFormat()
		{
			CustomFormat = Default.CustomFormat;
		}

		public virtual bool ShouldSerializeFormat()
		{
			return Format != Default.Format;
		}

		public virtual void ResetFormat()
		{
			Format = Default.Format;
		}

		public virtual bool ShouldSerializeMaxDate()
		{
			return MaxDate != Default.MaxDate;
		}

		public virtual void ResetMaxDate()
		{
			MaxDate = Default.MaxDate;
		}

		public virtual bool ShouldSerializeMinDate()
		{
			return MinDate != Default.MinDate;
		}

		public virtual void ResetMinDate()
		{
			MinDate = Default.MinDate;
		}

		/// <summary>
		/// Any non-null date differs from the null default, so any date is serialized.
		/// </summary>
		public virtual bool ShouldSerializeValue()
		{
			return Value != Default.Value;
		}

		public virtual void ResetValue()
		{
			Value = Default.Value;
		}

		public virtual bool ShouldSerializeShowDropDown()
		{
			return ShowDropDown != Default.ShowDropDown;
		}

		public virtual void ResetShowDropDown()
		{
			ShowDropDown = Default.ShowDropDown;
		}

		public virtual bool ShouldSerializeAllowNull()
		{
			return AllowNull != Default.AllowNull;
		}

		public virtual void ResetAllowNull()
		{
			AllowNull = Default.AllowNull;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			KeyDown += DmsDate_KeyDown;
			ResumeLayout(false);
		}

		private void DmsDate_ValueChanged(object sender, EventArgs e)
		{
		}

		private void DmsDate_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void DmsDate_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// The button is anchored to the right edge and sized from the current size. A
		/// 120-pixel-wide box puts it at x 96, 21 pixels wide.
		/// </summary>
		private void AddSideButton()
		{
			TextAlign = Default.TextAlign;
			DmsSideButton sideButton = new DmsSideButton();
			Controls.Add(sideButton);
			sideButton.FlatStyle = FlatStyle.Flat;
			sideButton.FlatAppearance.BorderColor = Color.White;
			sideButton.Anchor = AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;
			sideButton.Image = Resources.MonthCalendar_16x;
			sideButton.Location = new Point(base.Width - 24, -1);
			sideButton.Size = new Size(21, base.Height - 2);
			sideButton.TabStop = false;
			ShowDropDownChanged += delegate
			{
				sideButton.Visible = ShowDropDown;
			};
            // Parses Text with the active pattern in the invariant culture; text that does not
            // parse leaves the date null. The calendar then opens under the box, owned by the
            // containing form, and receives this control.
            sideButton.Click += delegate
            {
                DateTime? selectDate = null;
                CultureInfo invariantCulture = CultureInfo.InvariantCulture;
                if (DateTimeUtility.IsParseExact(Text, GetFormatString(), invariantCulture))
                {
                    selectDate = DateTime.ParseExact(Text, GetFormatString(), invariantCulture, DateTimeStyles.None);
                }
                bool isValidYear = true;
                if (selectDate != null)
                {
                    DateTime sdt = (DateTime)selectDate;
                    // The test keeps dates inside the calendar's range.
                    DateTime maxDate = System.Windows.Forms.Application.CurrentCulture.Calendar.MaxSupportedDateTime.AddYears(-1).Date;
                    DateTime minDate = System.Windows.Forms.Application.CurrentCulture.Calendar.MinSupportedDateTime.Date;
                    // The range is half-open: a date equal to maxDate fails the test and becomes
                    // today.
                    isValidYear = DateTime.Compare(sdt, minDate) >= 0 && DateTime.Compare(sdt, maxDate) < 0;
                }
                if (!isValidYear)
                {
                    selectDate = DateTime.Now.Date;
                }
                DmsCalendar dmsCalendar = new DmsCalendar
                {
                    DateTimePicker = this,
                    SelectDate = selectDate
                };
                // -2 and Height-2 place the popup against the box's left edge just below it, in
                // screen coordinates.
                dmsCalendar.Location = PointToScreen(new Point(-2, base.Height - 2));
                dmsCalendar.Show(FindForm());
            };
		}

		/// <summary>
		/// Format Long gives the DateTimeFormat.Long pattern. A Custom format with a null
		/// CustomFormat falls back to the Short pattern.
		/// </summary>
		private string GetFormatString()
		{
			if (dateTimePicker.Format == DateTimePickerFormat.Long)
			{
				return DateTimeFormat.Long;
			}
			if (dateTimePicker.Format == DateTimePickerFormat.Short)
			{
				return DateTimeFormat.Short;
			}
			if (dateTimePicker.Format == DateTimePickerFormat.Time)
			{
				return DateTimeFormat.Time;
			}
			return CustomFormat ?? DateTimeFormat.Short;
		}

		/// <summary>
		/// Writes base.Text directly; a null date clears the text.
		/// </summary>
		private void SetDateTimeText()
		{
			if (value.HasValue)
			{
				base.Text = ToDateTimeString();
			}
			else
			{
				base.Text = null;
			}
		}

		private void SetDateTimeMask()
		{
		}

		/// <summary>
		/// The invariant culture keeps '/' and ':' literal. Under a culture whose date separator is
		/// '.', the Short pattern still shows slashes.
		/// </summary>
		private string ToDateTimeString()
		{
			if (value.HasValue)
			{
				var cultureInfo = CultureInfo.InvariantCulture;
				return value.Value.ToString(GetFormatString(), cultureInfo);
			}
			return null;
		}

		/// <summary>
		/// Callers pass the property name explicitly; without it CallerMemberName would supply the
		/// caller's name.
		/// </summary>
		protected virtual void OnNotifyPropertyChanged([CallerMemberName] string propertyName = "")
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// With no subscribers nothing is raised; the same holds for the two methods below.
		/// </summary>
		protected virtual void OnValueChanged(EventArgs e)
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, e);
			}
		}

		protected virtual void OnShowDropDownChanged(EventArgs e)
		{
			if (this.ShowDropDownChanged != null)
			{
				this.ShowDropDownChanged(this, e);
			}
		}

		protected virtual void OnAllowNullChanged(EventArgs e)
		{
			if (this.AllowNullChanged != null)
			{
				this.AllowNullChanged(this, e);
			}
		}
	}
}
