/*
 * A ComboBox that binds to a DataTable, either taken from a JSON response or passed in directly,
 * and can put an empty row at the top. It sizes its drop-down to the widest item and can filter
 * the list and restore it. Data flows setKubunList → setJsonDataList → setDataTable. setDataTable
 * stores a copy in sourcetable, which FilterDataSource reads and ResetDataSource rebinds. ReadOnly
 * changes control styles and recreates the handle. OnKeyDown and OnKeyPress share keyPressHandled,
 * so a key blocked on key-down also has its key-press swallowed.
 */
using DrawingManagementCommon.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
	public class DmsComboBox : ComboBox, IDmsFormControl
	{
		/// <summary>
		/// Values restored by the Reset methods and compared by the ShouldSerialize methods.
		/// </summary>
		private class Default
		{
			public static readonly bool FirstBlank = true;

			public static readonly ComboBoxStyle DropDownStyle = ComboBoxStyle.DropDownList;

			public static FlatStyle FlatStyle = FlatStyle.Flat;
		}

		private bool _ReadOnly;

		/// <summary>
		/// Background captured by Init during construction. Clearing ReadOnly restores it, so a
		/// BackColor set later is not what comes back.
		/// </summary>
		private Color baseColor;

		/// <summary>
		/// Copy of the bound table, including any leading blank row. It is the full list that
		/// FilterDataSource filters and ResetDataSource rebinds.
		/// </summary>
		private DataTable sourcetable;

		/// <summary>
		/// Set by OnKeyDown for Back, V or X while read-only, so that OnKeyPress swallows the
		/// character those keys produce; cleared after every key-press.
		/// </summary>
		private bool keyPressHandled;

		/// <summary>
		/// When non-null, this wins over any value assigned to FlatStyle. With it set to Popup,
		/// assigning Flat stores Popup. It is read only at assignment time, so controls already
		/// styled keep their style.
		/// </summary>
		public static FlatStyle? GlobalFlatStyle { get; set; }

		/// <summary>
		/// 先頭に空白を入れるかどうかを取得・設定します。
		/// </summary>
		[DefaultValue(true)]
		[Category("TelbeTra Drawing Management")]
		[Browsable(true)]
		[Description("リストボックスの項目のコレクションの先頭を空にするかどうかを取得または設定します。")]
		public bool FirstBlank { get; set; }

		[DefaultValue(FlatStyle.Standard)]
		[Localizable(true)]
		public new FlatStyle FlatStyle
		{
			get
			{
				return base.FlatStyle;
			}
			set
			{
                base.FlatStyle = GlobalFlatStyle ?? value;
			}
		}

		/// <summary>
		/// 読み取り専用を取得・設定します。
		/// </summary>
		[Browsable(true)]
		[DefaultValue(false)]
		[Category("TelbeTra Drawing Management")]
		[Description("エディット コントロールの中の文字列を変更できるかどうかを設定します。")]
		public bool ReadOnly
		{
			get
			{
				return _ReadOnly;
			}
			set
			{
				this._ReadOnly = value;
				// Turning read-only on replaces the context menu with an empty one, makes the
				// control non-selectable and lets it handle the mouse itself. The handle is
				// recreated after UpdateStyles so that the native combo box is rebuilt with the
				// new style bits.
				if (value)
				{
					// Only editable styles turn grey; a DropDownList keeps its colour.
					if (this.DropDownStyle != ComboBoxStyle.DropDownList)
					{
						this.BackColor = SystemColors.Control; //ReadOnlyの場合色を変える
					}
					this.ContextMenu = new ContextMenu(); //ｺﾝﾃｷｽﾄ解除
					this.SetStyle(ControlStyles.Selectable, false); //選択禁止
					this.SetStyle(ControlStyles.UserMouse, true); //変更禁止 これを入れないと色が変わったりする。
					this.UpdateStyles();
					this.RecreateHandle();
				}
				else
				{
					if (this.DropDownStyle != ComboBoxStyle.DropDownList)
					{
						this.BackColor = this.baseColor;//元に戻す
					}
					this.ContextMenu = null; //ｺﾝﾃｷｽﾄ解除
					this.SetStyle(ControlStyles.Selectable, true); //選択許可
					this.SetStyle(ControlStyles.UserMouse, false); //変更許可
					this.UpdateStyles();
					this.RecreateHandle();
				}
			}
		}

        public bool AllControlDisable
        {
            get
            {
                return true;
            }
        }

        public DmsComboBox()
		{
			Init();
		}

		public virtual void ResetDropDownStyle()
		{
			DropDownStyle = Default.DropDownStyle;
		}

		public virtual void ResetFlatStyle()
		{
			FlatStyle = Default.FlatStyle;
		}

		/// <summary>
		/// The constructor calls this, which turns FirstBlank on and captures the current BackColor
		/// as the colour to restore.
		/// </summary>
		public void Init()
		{
			ResetFirstBlank(); //先頭にブランク
			this.sourcetable = null;
			this.baseColor = BackColor;
		}

		public virtual bool ShouldSerializeIsFirstBlank()
		{
			return this.FirstBlank != Default.FirstBlank;
		}

		public virtual void ResetFirstBlank()
		{
			this.FirstBlank = Default.FirstBlank;
		}

        /// <summary>
        /// Hides the base property so that the getter always returns a string: an empty string when
        /// nothing is selected, and otherwise the value's ToString, so an int 5 comes back as "5".
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public object SelectedValue
        {
            get
            {
                string ret = string.Empty;
                if (base.SelectedValue != null)
                {
                    ret = base.SelectedValue.ToString();
                }

                return ret;
            }
            set
            {
                base.SelectedValue = value;
            }
        }

        /// <summary>
        /// 利用区分データの設定
        /// 値はKOMOKU_NAME(見た目用)、KOMOKU_ID(内部保持用)固定。
        /// </summary>
        /// <param name="JsonDatasourceKey">利用区分おためにキーはdataをご使用ください。</param>
        /// <param name="res">通信結果（必ずdataのkeyつけて取得してください）。</param>
        public void setKubunList(string JsonDatasourceKey, JObject res)
		{
			// Division lists always show KOMOKU_NAME and store KOMOKU_ID.
			this.setJsonDataList(JsonDatasourceKey, res, "KOMOKU_NAME", "KOMOKU_ID");
		}

		/// <summary>
		/// 一般的なデータの設定
		/// </summary>
		/// <param name="JsonDatasourceKey">一般データ取得用のキー</param>
		/// <param name="res">取得結果</param>
		/// <param name="textColName">テキスト用カラム名</param>
		/// <param name="valueColName">値用カラム名</param>
		public void setJsonDataList(string JsonDatasourceKey, JObject res, string textColName, string valueColName)
		{
			// Json.NET turns the array under the key into a DataTable. If res is null or the key
			// is missing, or the result has no rows and lacks either column, an empty table with
			// those string columns is built instead. An empty table that already has both columns
			// passes through unchanged.
			DataTable generalDataTable = null;

			if (res != null && res.ContainsKey(JsonDatasourceKey))
			{
				generalDataTable = JsonConvert.DeserializeObject<DataTable>(res[JsonDatasourceKey].ToString());
			}
			if (generalDataTable == null || generalDataTable.Rows.Count == 0)
			{
				bool createFlg = false;

				if (generalDataTable != null)
				{
					bool textColExists = generalDataTable.Columns.Contains(textColName);
					bool valueColExists = generalDataTable.Columns.Contains(valueColName);

					if (!textColExists || !valueColExists)
					{
						createFlg = true;
					}
				}
				else
				{
					createFlg = true;
				}

				if (createFlg)
				{
					generalDataTable = new DataTable();
					generalDataTable.Columns.Add(textColName, typeof(string));
                    // When the text and value column are the same name, one column serves both.
                    if (textColName != valueColName) generalDataTable.Columns.Add(valueColName, typeof(string));
                    this.sourcetable = generalDataTable;
				}
			}

			this.setDataTable(generalDataTable, textColName, valueColName);
		}

		/// <summary>
		/// Applies the same empty-input handling as setJsonDataList, then binds a copy of the
		/// table. After binding it measures every item to size the drop-down.
		/// </summary>
		public virtual void setDataTable(DataTable source, string textColName, string valueColName)
		{
			if (source == null || source.Rows.Count == 0)
			{
				bool createFlg = false;

				if (source != null)
				{
					bool textColExists = source.Columns.Contains(textColName);
					bool valueColExists = source.Columns.Contains(valueColName);

					if (!textColExists || !valueColExists)
					{
						createFlg = true;
					}
				}
				else
				{
					createFlg = true;
				}

				if (createFlg)
				{
					source = new DataTable();
					source.Columns.Add(textColName, typeof(string));
                    if (textColName != valueColName) source.Columns.Add(valueColName, typeof(string));
                    this.sourcetable = source;
				}
			}

			// Copying keeps the blank-row insert and later filtering away from the caller's table.
			this.sourcetable = source.Copy();

			// Rows A and B become "", A, B; the blank row gives the list an empty choice with an
			// empty value.
			if (this.FirstBlank == true)
			{
				DataRow dr = sourcetable.NewRow();
				dr[textColName] = "";
				dr[valueColName] = "";
				sourcetable.Rows.InsertAt(dr, 0);
			}

			// The members are set before DataSource so the binding uses these columns at once.
			this.DisplayMember = textColName;
			this.ValueMember = valueColName;
			this.DataSource = sourcetable;

			Graphics g = this.CreateGraphics();
			int maxStrLengthWidth = 0;
			// Sizes the drop-down to the widest entry plus 25 pixels; a null text measures as empty.
			foreach (DataRowView dr in this.Items)
			{
				maxStrLengthWidth = (int)Math.Max(maxStrLengthWidth, g.MeasureString(dr[this.DisplayMember].ToString(), this.Font).Width);
			}

			int xtraWidth = 25;

			// MeasureString returns a float and the running Math.Max is truncated to int. A widest
			// item of 80.6 pixels gives 80 + 25 = 105.
			this.DropDownWidth = maxStrLengthWidth + xtraWidth;

			g.Dispose();
		}

		/// <summary>
		/// Works only while bound to a DataTable. It builds a new table with sourcetable's schema,
		/// adds the blank row if FirstBlank is set, then copies the display and value text of rows
		/// where conditionColName equals value.
		/// </summary>
		public void FilterDataSource(string conditionColName, string value)
		{
			if (this.DataSource != null)
			{
				if (this.DataSource is DataTable)
				{
					DataTable dt = this.sourcetable.Clone();

					// Single quotes are doubled for the Select expression, so O'Neil becomes
					// 'O''Neil'. A null value matches empty strings.
					DataRow[] rows = sourcetable.Select(conditionColName + "='" + (value ?? string.Empty).Replace("'", "''") + "'");

					if (this.FirstBlank == true)
					{
						DataRow dr = dt.NewRow();
						dr[this.DisplayMember] = "";
						dr[this.ValueMember] = "";
						dt.Rows.InsertAt(dr, 0);
					}

					foreach (DataRow row in rows)
					{
						DataRow dr = dt.NewRow();
						dr[this.DisplayMember] = row[this.DisplayMember].ToString();
						dr[this.ValueMember] = row[this.ValueMember].ToString();
						dt.Rows.Add(dr);
					}
					this.DataSource = dt;
				}
			}
		}

		/// <summary>
		/// Rebinds the full stored copy, undoing any FilterDataSource.
		/// </summary>
		public void ResetDataSource()
		{
			this.DataSource = this.sourcetable;
		}

		public void ResetErrorColor()
		{
			ResetBackColor();
		}

		public void SetErrorColor()
		{
			BackColor = Color.Salmon;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			DropDownStyle = ComboBoxStyle.DropDownList;
			FlatStyle = FlatStyle.Flat;
			ResumeLayout(false);
		}

		/// <summary>
		/// While read-only, base.OnKeyDown is never called. Paging, arrow, Delete and F4 keys are
		/// marked handled so the selection cannot move. Back, V and X only arm keyPressHandled, and
		/// any other key clears it.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (!this.ReadOnly)
			{
				base.OnKeyDown(e);
				return;
			}
			switch (e.KeyCode)
			{
				case Keys.Prior:
				case Keys.Next:
				case Keys.Up:
				case Keys.Down:
				case Keys.Delete:
				case Keys.F4:
					e.Handled = true;
					return;
				case Keys.Back:
				case Keys.V:
				case Keys.X:
					this.keyPressHandled = true;
					return;
			}
			this.keyPressHandled = false;
		}

		/// <summary>
		/// While read-only, a key-press armed by OnKeyDown is swallowed, as is any printable
		/// character. Other control characters pass: Ctrl+C gives character 3 and goes through.
		/// Ctrl+V's character is dropped because the V key-down armed the flag.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!this.ReadOnly)
			{
				this.keyPressHandled = false;
				base.OnKeyPress(e);
				return;
			}
			if (this.keyPressHandled)
			{
				e.Handled = true;
				this.keyPressHandled = false;
				return;
			}
			if (!char.IsControl(e.KeyChar))
			{
				e.Handled = true;
			}
			this.keyPressHandled = false;
		}
	}
}
