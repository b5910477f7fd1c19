/*
 * Extends the Spread grid with this system's defaults and behaviors. The constructor calls Init to
 * fix skin, colors, scroll bars and Escape handling, and EndInit clears and applies display
 * control outside design mode. Several overrides change interaction: header clicks can toggle
 * sorting, entering the last row can append a row, and the mouse wheel can be held back while a
 * cell is edited. Tab past the edge cells can also move focus to the next form control; isEditing,
 * kept by the edit-mode overrides, is what the wheel override reads. Public helpers reset error
 * colors, select a row by matching column values, add bound columns, convert row and column
 * indexes between view, model and data coordinates, and size the header row to its text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using Stec.Common.Utility;
using Stec.FormControl;
using Stec.FormControl.Extensions;
using Stec.FormControl.Spread;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;

using DrawingManagementCommon.Const;
using DrawingManagementCommon.Zokusei;
using static DrawingManagementCommon.FormControl.DmsGenericEventArgs;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// スプレッドのカスタムコントロールクラス
    /// </summary>
    public class DmsSpread : StecSpread, IDmsFormControl
    {

        #region クラス変数
        private bool _WhenEnterMoveFocus = true;
        /// <summary>
        /// Read by OnCellClick; while false, header clicks never sort, whatever NoSortColumnIndex
        /// holds.
        /// </summary>
        private bool _UseWhenHeaderClickSortRow = false;
        /// <summary>
        /// Column indexes OnCellClick skips for header sorting; it starts empty, so every column is
        /// sortable once sorting is on.
        /// </summary>
        private int[] _NoSortColumnIndex = new int[0];
        /// <summary>
        /// Read by EndInit to decide whether Clear runs after initialization.
        /// </summary>
        private bool _whenInitarizingClearRow = true;
        #endregion

        #region　プロパティ
        /// <summary>
        /// ロック機能付与用
        /// </summary>
        public bool AllControlDisable { get { return true; } }

        #endregion

        #region コントロールプロパティ
        /// <summary>
        /// Read by OnAdvance: when true, Tab past the first or last cell leaves the grid instead of
        /// staying in it.
        /// </summary>
        private bool isLastCell2NextControl = true;
        /// <summary>
        /// True between OnEditModeOn and OnEditModeOff; OnMouseWheel consults it.
        /// </summary>
        private bool isEditing = false;
        private bool isIgnoreEditingMouseWheelEvent = true;
        /// <summary>
        /// Read by OnEnterCell to append a row when the last row is entered.
        /// </summary>
        private bool isAutoAddRow = false;
        #endregion

        #region Enum
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 標準コンストラクタ
        /// </summary>
        public DmsSpread()
            : base()
        {
            // Runs on every construction, so each instance starts with Init's settings before any
            // host form's designer code assigns properties.
            Init();
        }
        #endregion

        #region メソッド

        #region 初期化＆表示メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            this.DisplayControled = false;
            AllowUserZoom = false;
            Skin = DefaultSpreadSkins.Classic;
            // Draws the focused cell with a 1-pixel solid border in the given RGB color instead of
            // the skin's default indicator.
            Skin.FocusRenderer = new SolidFocusIndicatorRenderer(Color.FromArgb(62, 113, 206), 1);
            // Only sheets that exist at this point are styled here; sheets added later are set up
            // through sheetChanged, and InitializeSpread reapplies the alternating color to the
            // active sheet.
            foreach (SheetView sht in Sheets)
            {
                sht.RowHeader.DefaultStyle.HorizontalAlignment = CellHorizontalAlignment.Center;
                sht.RowHeader.DefaultStyle.VerticalAlignment = CellVerticalAlignment.Center;
                // Index 1 of AlternatingRows is the second style in the alternation, so every
                // other row gets this color; ResetErrorColor with a_isInput false picks the same
                // color for odd rows.
                sht.AlternatingRows[1].BackColor = DmsConstColor.SPREAD_ALTERNATING_ROWS_COLOR;
            }
            this.HorizontalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.VerticalScrollBarPolicy = ScrollBarPolicy.AsNeeded;
            this.UseClipboardCopy = true;
            this.UseSort = false;
            this.ColumnSplitBoxPolicy = SplitBoxPolicy.Never;
            this.RowSplitBoxPolicy = SplitBoxPolicy.Never;
            this.UseOutputCsv = false;
            this.UseOutputExcel = false;
            this.UseFrozen = false;
            this.UseClipboardCopy = false;

            // Mapping Escape to SpreadActions.None in both the map used while the sheet has focus
            // and the map used while an editor inside the grid has focus replaces whatever action
            // the key had, so Escape does nothing in the grid in either state.
            FarPoint.Win.Spread.InputMap imapMain;
            imapMain = this.GetInputMap(InputMapMode.WhenFocused);
            imapMain.Put(new Keystroke(Keys.Escape, Keys.None), SpreadActions.None);

            imapMain = this.GetInputMap(InputMapMode.WhenAncestorOfFocused);
            imapMain.Put(new Keystroke(Keys.Escape, Keys.None), SpreadActions.None);
        }

        /// <summary>
        /// 行色を変更
        /// </summary>
        public void ResetErrorColor()
        {
            try
            {
                // Visits every cell of the active sheet (rows × columns) and turns back to the
                // input color only those cells still showing the error color; alternating or
                // non-input colors are left as they are. With zero rows or columns nothing
                // happens.
                for (int rowIndex = 0; rowIndex < (this.ActiveSheet.RowCount); rowIndex++)
                {
                    //Colorを入力に戻す
                    for (int col = 0; col < (this.ActiveSheet.ColumnCount); col++)
                    {
                        if (this.ActiveSheet.Cells[rowIndex, col].BackColor == DmsConstColor.ERROR_BACK_COLOR)
                        {
                            this.ActiveSheet.Cells[rowIndex, col].BackColor = DmsConstColor.SPREAD_INPUT_BACK_COLOR;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// エラー色を行ベースで設定
        /// </summary>
        public void SetErrorColor()
        {
        }

        /// <summary>
        /// 行色を変更
        /// </summary>
        /// <param name="isInput">入力項目を対象にする</param>
        /// <param name="a_intRow">行番号</param>
        public void ResetErrorColor(int a_intRow, bool a_isInput = true)
        {
            //入力の背景色
            Color clrBackColor = DmsConstColor.SPREAD_INPUT_BACK_COLOR;
            try
            {
                //背景色設定
                //非入力の場合
                if (!a_isInput)
                {
                    // Row parity chooses the non-input color: row 4 gives 4 % 2 == 0 and gets
                    // SPREAD_NOT_INPUT_BACK_COLOR, while row 3 gets the alternating-row color set
                    // in Init. When a_isInput is true, the row gets the input color regardless of
                    // parity.
                    clrBackColor = a_intRow % 2 == 0 ? DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR : DmsConstColor.SPREAD_ALTERNATING_ROWS_COLOR;
                }

                // Paints every column of the row, hidden ones included, whatever its current
                // color; unlike the parameterless overload, it does not check for the error color
                // first.
                for (int col = 0; col < (this.ActiveSheet.ColumnCount); col++)
                {
                    this.ActiveSheet.Cells[a_intRow, col].BackColor = clrBackColor;
                }
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// 行色を変更
        /// </summary>
        /// <param name="isInput">入力項目を対象にする</param>
        /// <param name="a_intRow">行番号</param>
        public void ResetErrorColor(int a_intRow, int a_intColumn, bool a_isInput = true)
        {
            //入力の背景色
            Color clrBackColor = DmsConstColor.SPREAD_INPUT_BACK_COLOR;
            try
            {
                //背景色設定
                //非入力の場合
                if (!a_isInput)
                {
                    // Same parity rule as the row overload, applied to a single cell, so a cell
                    // reset this way matches a whole-row reset.
                    clrBackColor = a_intRow % 2 == 0 ? DmsConstColor.SPREAD_NOT_INPUT_BACK_COLOR : DmsConstColor.SPREAD_ALTERNATING_ROWS_COLOR;
                }

                this.ActiveSheet.Cells[a_intRow, a_intColumn].BackColor = clrBackColor;
            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 列ヘッダをクリックすると、その列でソートするかどうか
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [DefaultValue(false)]
        [Description("【使用不可！！】列ヘッダをクリックすると、その列でソートします。【使用不可！！】")]
        public bool UseWhenHeaderClickSortRow
        {
            get
            {
                return this._UseWhenHeaderClickSortRow;
            }
            set
            {
                this._UseWhenHeaderClickSortRow = value;
            }
        }

        /// <summary>
        /// OnCellClick tests clicked header column indexes against this array with
        /// Enumerable.Contains, which throws on a null source, so the array must stay non-null
        /// whenever header sorting is on.
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [DefaultValue(new int[] { })]
        [Description("【使用不可！！】表示している列ヘッダで、クリックしてもソートしない列を指定して下さい。【使用不可！！】")]
        public int[] NoSortColumnIndex
        {
            get
            {
                return this._NoSortColumnIndex;
            }
            set
            {
                this._NoSortColumnIndex = value;
            }
        }

        /// <summary>
        /// 初期化時にクリアするかどうかの値
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [DefaultValue(true)]
        [Description("初期化の完了時にクリア処理を行う")]
        public bool WhenInitarizingClearRow { get { return _whenInitarizingClearRow; } set { _whenInitarizingClearRow = value; } }

        [Category("Service Parts Ordering System")]
        [DefaultValue(true)]
        [Description("このコントロールでEnterキー押下時にフォーカス移動する場合はtrueを設定してください。")]
        public bool WhenEnterMoveFocus { get { return _WhenEnterMoveFocus; } set { _WhenEnterMoveFocus = value; } }

        /// <summary>
        /// 編集中のマウスホイール有効無効
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [DefaultValue(true)]
        [Description("編集中のマウスホイールイベントの無効化")]
        public bool IgnoreEditingMouseWheelEvent
        {
            get
            {
                return this.isIgnoreEditingMouseWheelEvent;
            }
            set
            {
                this.isIgnoreEditingMouseWheelEvent = value;
            }
        }

        /// <summary>
        /// 最終行選択時、最終行次の行を挿入するかどうか
        /// </summary>
        [Category("Service Parts Ordering System")]
        [DefaultValue(false)]
        [Description("最終行クリック時に新規行を自動的に追加します。")]
        public bool AutoAddRow
        {
            get
            {
                return this.isAutoAddRow;
            }
            set
            {
                this.isAutoAddRow = value;
            }
        }


        /// <summary>
        /// 最後セルから次のコントロールに移動する
        /// </summary>
        [Category("ElsaTro Drawing System")]
        [DefaultValue(true)]
        [Description("最後／最初のセルでTABキーを入力した時、スプレッド外の次のコントロールに移動します")]
        public bool LastCell2NextControl
        {
            get
            {
                return this.isLastCell2NextControl;
            }
            set
            {
                this.isLastCell2NextControl = value;
            }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// ソート列のソートIndicatorを変更する
        /// </summary>
        /// <param name="sortColumn">changeSortIndicatorColumn.</param>
        public void SetSortColumn(int sortColumn, bool sort = false)
        {
            //前回までの残り物をクリア
            foreach (FarPoint.Win.Spread.Column col in this.ActiveSheet.Columns)
            {
                // Every column's indicator is cleared first, so at most one column shows a sort
                // arrow afterwards.
                col.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
            }

            if (sort == true)
            {
                // Sorts ascending by sortColumn only when asked; otherwise the rows keep their
                // current order.
                this.ActiveSheet.SortRows(sortColumn, true, true);
            }

            // The ascending indicator is set even when sort is false, so a caller can mark a
            // column whose order was produced elsewhere.
            this.ActiveSheet.Columns[sortColumn].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.Ascending;
        }
        #endregion

        #region オーバーライド メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        public override void EndInit()
        {
            // Skipped in design mode so the designer surface is not cleared; at run time the
            // optional Clear runs before DisplayControl.
            if (!this.IsDesignMode())
            {
                if (_whenInitarizingClearRow) Clear();
                DisplayControl();
            }
        }

        /// <summary>
        /// スプレッドを初期化します。
        /// </summary>
        public void InitializeSpread()
        {
            // Detaches the data source, then empties the rows and scrolls the first viewport back
            // to column 0.
            DataSource = null;

            //スプレッドをクリア
            this.ActiveSheet.RowCount = 0;
            SetViewportLeftColumn(0, 0, 0);
            // Makes typing into a cell replace its content rather than append to it.
            EditModeReplace = true;
            // Reapplies the alternating row color to the active sheet, which may not have existed
            // when Init ran.
            this.ActiveSheet.AlternatingRows[1].BackColor = DmsConstColor.SPREAD_ALTERNATING_ROWS_COLOR;
        }

        protected override void sheetChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
            // Only additions are handled; removals and other collection changes do nothing here.
            if (e.Action == System.ComponentModel.CollectionChangeAction.Add)
            {
                SheetView sv = (SheetView)e.Element;
                // Each newly added sheet gets display control, and columns are generated from
                // bound data without automatic cell types or automatic column widths.
                displayControlSheetView(sv);
                sv.AutoGenerateColumns = true;
                sv.DataAutoCellTypes = false;
                sv.DataAutoSizeColumns = false;
            }
        }

        /// <summary>
        /// セルクリック
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellClick(CellClickEventArgs e)
        {
            SheetView sht = this.ActiveSheet;
            // prevColIndex stays 0 and prevSortIndicator stays None when no column carries an
            // indicator; a click on column 0 then still sorts ascending, because None takes the
            // else branch below.
            int prevColIndex = 0;
            SortIndicator prevSortIndicator = SortIndicator.None;
            bool typeAsc = true; //昇順か降順をあらわす（昇順ならtrue,降順ならfalse

            // The base handler runs before the sort logic below.
            base.OnCellClick(e);

            // Sorting happens only for a header click while the feature is on and the clicked
            // column is not listed in NoSortColumnIndex.
            if (_UseWhenHeaderClickSortRow
                && e.ColumnHeader
                && !Enumerable.Contains(_NoSortColumnIndex, e.Column))
            {
                //直前のSortIndecatorを検索
                foreach (Column col in sht.Columns)
                {
                    // Only the first column found with an indicator is read and cleared; the loop
                    // stops there.
                    if (col.SortIndicator != SortIndicator.None)
                    {
                        prevColIndex = col.Index;
                        prevSortIndicator = col.SortIndicator;
                        col.SortIndicator = SortIndicator.None;
                        break;
                    }
                }

                //直前のSortIndicatorをクリアし、新たにSortIndicatorを設定
                if (e.Column == prevColIndex)
                {
                    // Clicking the column that already carries the arrow flips the order:
                    // Ascending goes to descending, and Descending goes back to ascending. Any
                    // other column starts ascending. Example: clicking column 2 three times sorts
                    // ascending, descending, then ascending.
                    if (prevSortIndicator == SortIndicator.Ascending)
                    {
                        typeAsc = false;
                    }
                    else
                    {
                        typeAsc = true;
                    }
                }
                // The arrow is set explicitly on the next line so that the following click can
                // read it back and flip the order.
                sht.SortRows(e.Column, typeAsc, true);
                sht.Columns[e.Column].SortIndicator = typeAsc
                                                        ? SortIndicator.Ascending
                                                        : SortIndicator.Descending;
            }
        }

        /// <summary>
        /// 編集モード開始
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEditModeOn(EventArgs e)
        {
            try
            {
                // Set before the base call in finally runs, so anything the base raises already
                // sees the editing state.
                isEditing = true;
            }
            catch
            {
                throw;
            }
            finally
            {
                base.OnEditModeOn(e);
            }
        }

        /// <summary>
        /// 編集モード終了
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEditModeOff(EventArgs e)
        {
            try
            {
                // Cleared before the base call, so the wheel works again as soon as editing ends.
                isEditing = false;
            }
            catch
            {
                throw;
            }
            finally
            {
                base.OnEditModeOff(e);
            }
        }

        /// <summary>
        ///  マウスホールイベントをリロード
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                //編集中の場合、マウスホールイベントを無効にする
                if (isIgnoreEditingMouseWheelEvent)
                {
                    // isEditing follows OnEditModeOn/Off, so the wheel is held back during an edit.
                    if (!isEditing)
                        base.OnMouseWheel(e);
                }
                else
                {
                    // With the option off, the wheel always reaches the base handler, whether
                    // editing or not.
                    base.OnMouseWheel(e);
                }
            }
            catch
            {
                throw;
            }
        }

        protected override void OnEnterCell(EnterCellEventArgs e)
        {
            if (isAutoAddRow)
            {
                // Only when the entered cell is in the last row: with 5 rows, entering row 4
                // appends row 5, giving 6 rows. Moving down again repeats this, so each step into
                // the new last row grows the sheet by one, before the base handler runs.
                if (this.ActiveSheet.RowCount == e.Row + 1)
                {
                    this.ActiveSheet.AddRows(e.Row + 1, 1);
                }
            }
            base.OnEnterCell(e);
        }

        /// <summary>
        /// 図面管理システムFWに合わせたNextCell2MainPanelの制御
        /// </summary>
        /// <remarks> 
        /// Tabキーもしくは上下左右を押下したとき、フォーカスが次の移動先へ移ろうとする
        /// </remarks>
        /// <param name="e"></param>
        protected override void OnAdvance(AdvanceEventArgs e)
        {
            int nowRow = this.ActiveSheet.ActiveRowIndex;
            int nowCol = this.ActiveSheet.ActiveColumnIndex;
            // Highest index among visible columns, so hidden trailing columns do not count as the
            // last cell; Enumerable.Max throws when no column is visible.
            int MaxCol = this.ActiveSheet.Columns.Cast<FarPoint.Win.Spread.Column>().Where(col => col.Visible).Select(col => col.Index).Max();
            bool isMovedOut = false;
            Control ctrl = null;
            // The edge cells are the top-left cell going backward and the last row's last visible
            // column going forward.
            if ((nowRow == 0 && nowCol == 0 && !e.AdvanceNext)
                || (nowRow == this.ActiveSheet.RowCount - 1 && nowCol == MaxCol && e.AdvanceNext))
            {
                if (LastCell2NextControl == true)
                {
                    e.Cancel = true;//この処理をしないと指定した隣のコントロールを飛ばして、更に次のコントロールにフォーカスが移動します。

                    // Focus moves out only when the grid has a parent; the form, or failing that
                    // the parent, picks the next control.
                    if (Parent != null)
                    {
                        ctrl = FindForm();
                        if (ctrl == null)
                        {
                            if (Parent != null)
                                ctrl = Parent;
                            else
                                ctrl = this;
                        }
                        // Starts from this grid in the direction of AdvanceNext, considers only
                        // tab-stop controls, includes nested containers, and wraps around at the
                        // end of the tab order.
                        ctrl.SelectNextControl(this, e.AdvanceNext, true, true, true);
                        isMovedOut = true;
                    }
                }

            }
            //Nextカラム遷移出来たら終わり
            if (!isMovedOut)
            {
                // When focus did not leave the grid, the base handler moves within the sheet as
                // usual.
                base.OnAdvance(e);
            }
        }
        #endregion

        #region イベントメソッド

        #region スプレッド ESC前提ボタン
        private void spreadEditingControl_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
            }
            catch
            {
                throw;
            }
        }

        private void spreadEditingControl_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
            }
            catch
            {
                throw;
            }
        }

        private void spreadEditingControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
            }
            catch
            {
                throw;
            }
        }
        #endregion
        /// <summary>
        /// 指定したカラム情報の組み合わせで行を選択する。
        /// </summary>
        /// <param name="a_dicColumnInfo"></param>
        public void SelectRow(Dictionary<int, string> a_dicColumnInfo)
        {
            // ローカル変数にしておく
            SheetView sht = null;
            int row_idx = 0;
            IEnumerable<KeyValuePair<int, string>> lstMatchRow = null;
            IEnumerable<int> enmCountRow = null;

            try
            {
                sht = this.ActiveSheet;

                // Lazy query: a row matches when every dictionary entry's cell value, converted to
                // a string with null as "", equals the entry's text exactly. Example: {0:"A",
                // 2:"10"} matches a row whose column 0 holds "A" and whose column 2 holds "10". An
                // empty dictionary matches every row.
                enmCountRow = sht.Rows.Cast<Row>().Select(row => row.Index)
                                .Where(intRowIdx =>
                {
                    // 列数指定した分全ての値を比較してみる（描画はビュー通りなので、一致するかどうかで行の数が合ってるかで判定）
                    lstMatchRow = a_dicColumnInfo
                        .Where(pair => ConvertUtility.ToString(sht.Cells[intRowIdx, pair.Key].Value, "").Equals(pair.Value));
                    return lstMatchRow.Count() == a_dicColumnInfo.Count;
                });


                // Count() and ElementAt(0) each run the query, and the lowest matching row index
                // wins; when nothing matches, row_idx stays 0, so the first row is selected.
                if (enmCountRow.Count() > 0)
                {
                    row_idx = enmCountRow.ElementAt(0);
                }

                // Only the active row changes; the active column is left as it was.
                sht.ActiveRowIndex = row_idx;
                //選択行が先頭に表示されるように、表示位置をずらす
                this.SetViewportTopRow(0, row_idx);
            }
            catch { throw; }
        }

        /// <summary>
        /// 指定した場所にデータバインドでHidden列を追加します。
        /// 
        /// </summary>
        /// <param name="column"></param>
        /// <param name="BindColumnName"></param>
        public void addHiddenColumn(int column, string BindColumnName)
        {
            //カラムを追加
            this.ActiveSheet.AddColumns(column, 1);
            //テキストセルタイプを設定
            this.ActiveSheet.Columns[column].CellType = new TextCellType();
            //幅を設定
            this.ActiveSheet.Columns[column].Width = 100;
            //値をバインドする
            this.ActiveSheet.BindDataColumn(column, BindColumnName);
            //ヘッダー名を設定
            this.ActiveSheet.ColumnHeader.Cells.Get(0, column).Value = BindColumnName;
            //Hiddenにする
            this.ActiveSheet.Columns[column].Visible = false;

        }

        /// <summary>
        /// A null list lets columns be generated from the bound data. Otherwise generation is
        /// turned off and one column per setting is inserted at index i, so the settings occupy
        /// columns 0 to n-1 in list order and any existing columns shift right past them. Example:
        /// 3 settings insert columns 0, 1 and 2, and a former column 0 becomes column 3.
        /// </summary>
        public void addZokuseiColumn(List<ZokuseiKomoku> colsettings)
        {
            if (colsettings == null)
            {
                //プロパティ欄を自動生成させる
                this.ActiveSheet.AutoGenerateColumns = true;
            }
            else
            {
                //プロパティ欄を再生成しない（デザイン時の指定で表示する）
                this.ActiveSheet.AutoGenerateColumns = false;
                //列の設定を解釈して表示に反映する
                int i = 0;
                // Each inserted column takes its cell type, width, data binding and header text
                // from its setting.
                for (i = 0; i < colsettings.Count; i++)
                {
                    //カラムを追加
                    this.ActiveSheet.AddColumns(i, 1);
                    //属性に対応したセルタイプを設定
                    this.ActiveSheet.Columns[i].CellType = colsettings[i].createZokuseiCellType();
                    //幅を設定
                    this.ActiveSheet.Columns[i].Width = colsettings[i].WIDTH;
                    //値をバインドする
                    this.ActiveSheet.BindDataColumn(i, colsettings[i].BindColumnName());
                    //ヘッダー名を表示する
                    this.ActiveSheet.ColumnHeader.Cells.Get(0, i).Value = colsettings[i].ColumnHeaderName();
                }
            }
        }

        /// <summary>
        /// 可視行番号からモデル行番号を取得
        /// </summary>
        /// <param name="viewRowIndex"></param>
        /// <returns></returns>
        public int GetDataRowFromViewRow(int viewRowIndex)
        {
            // View rows follow the sheet's display order, for example after SortRows. The sheet
            // maps them to model rows, and the data model maps those to data rows; the data model
            // must be a DefaultSheetDataModel, or the cast throws InvalidCastException.
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;

            int modelRow = this.ActiveSheet.GetModelRowFromViewRow(viewRowIndex);
            return sheetDataModel.GetDataRowFromModelRow(modelRow);
        }

        /// <summary>
        /// モデル行番号から可視行番号を取得
        /// </summary>
        /// <param name="dataRowIndex"></param>
        /// <returns></returns>
        public int GetViewRowFromDataRow(int dataRowIndex)
        {
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;
            // Reverse of GetDataRowFromViewRow: data row to model row through the data model, then
            // model row to view row through the sheet.
            int modelRow = sheetDataModel.GetModelRowFromDataRow(dataRowIndex);

            return this.ActiveSheet.GetViewRowFromModelRow(modelRow);
        }

        /// <summary>
        /// 可視行番号からモデル行番号を取得
        /// </summary>
        /// <param name="viewRowIndex"></param>
        /// <returns></returns>
        public int GetModelRowFromViewRow(int viewRowIndex)
        {
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;

            int modelRow = this.ActiveSheet.GetModelRowFromViewRow(viewRowIndex);
            return modelRow;
        }

        /// <summary>
        /// モデル行番号から可視行番号を取得
        /// </summary>
        /// <param name="dataRowIndex"></param>
        /// <returns></returns>
        public int GetViewRowFromModelRow(int modelRowIndex)
        {
            return this.ActiveSheet.GetViewRowFromModelRow(modelRowIndex);
        }
        /// <summary>
        /// モデル行番号から実データ行番号を取得
        /// </summary>
        /// <param name="dataRowIndex"></param>
        /// <returns></returns>
        public int GetDataRowFromModelRow(int modelRowIndex)
        {
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;

            int modelRow = sheetDataModel.GetDataRowFromModelRow(modelRowIndex);
            return modelRow;
        }

        /// <summary>
        /// 実データ行番号からモデル行番号を取得
        /// </summary>
        /// <param name="dataRowIndex"></param>
        /// <returns></returns>
        public int GetModelRowFromDataRow(int dataRowIndex)
        {
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;

            int modelRow = sheetDataModel.GetModelRowFromDataRow(dataRowIndex);
            return modelRow;
        }

        /// <summary>
        /// 可視列番号から実データ列番号を取得
        /// </summary>
        /// <param name="viewColumnIndex"></param>
        /// <returns></returns>
        public int GetDataColFromViewCol(int viewColumnIndex)
        {
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;

            // Same two-step path as for rows: the sheet maps the view column to a model column,
            // and the data model maps that to a data column.
            var modelCol = this.ActiveSheet.GetModelColumnFromViewColumn(viewColumnIndex);
            return sheetDataModel.GetDataColumnFromModelColumn(modelCol);
        }


        /// <summary>
        /// 実データ話番号から可視列番号を取得
        /// </summary>
        /// <param name="dataColumnIndex"></param>
        /// <returns></returns>
        public int GetViewColFromDataCol(int dataColumnIndex)
        {
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;
            // Reverse path: the data model first, then the sheet.
            int modelCol = sheetDataModel.GetModelColumnFromDataColumn(dataColumnIndex);

            return this.ActiveSheet.GetViewColumnFromModelColumn(modelCol);
        }

        /// <summary>
        /// 可視列番号からモデル列番号を取得
        /// </summary>
        /// <param name="viewColumnIndex"></param>
        /// <returns></returns>
        public int GetModelColFromViewCol(int viewColumnIndex)
        {
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;

            int modelCol = this.ActiveSheet.GetModelColumnFromViewColumn(viewColumnIndex);
            return modelCol;
        }

        /// <summary>
        /// モデル列番号から可視列番号を取得
        /// </summary>
        /// <param name="dataColumnIndex"></param>
        /// <returns></returns>
        public int GetViewColFromModelCol(int modelColumnIndex)
        {
            return this.ActiveSheet.GetViewColumnFromModelColumn(modelColumnIndex);
        }

        /// <summary>
        /// モデル列番号から実データ列番号を取得
        /// </summary>
        /// <param name="viewColumnIndex"></param>
        /// <returns></returns>
        public int GetDataColFromModelCol(int modelColumnIndex)
        {
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;

            return sheetDataModel.GetDataColumnFromModelColumn(modelColumnIndex);
        }

        /// <summary>
        /// 実列番号からモデル列番号を取得
        /// </summary>
        /// <param name="dataColumnIndex"></param>
        /// <returns></returns>
        public int GetModelColFromDataCol(int dataColumnIndex)
        {
            DefaultSheetDataModel sheetDataModel = (DefaultSheetDataModel)this.ActiveSheet.Models.Data;

            return sheetDataModel.GetModelColumnFromDataColumn(dataColumnIndex);
        }

        /// <summary>
        /// ヘッダーの高さを文字数に合わせて表示する（最大2行）
        /// </summary>
        public void SetHeaderHeightFit()
        {
            float colCnt = 0;
            float colcnt_temp = 0;
            int colcntmax = 0;
            float nColumnWidth = 0;

            // Tracks the largest estimated line count over all columns; only the first header
            // row's text is measured, and only that row's height changes.
            for (int j = 0; j < this.ActiveSheet.Columns.Count; j++)
            {
                //列ヘッダーテキストのバイト数取得
                int byteCount =
                    StringUtility.GetByteLength(ConvertUtility.ToString(this.ActiveSheet.ColumnHeader.Cells[0, j].Text, ""));

                //文字数を計算
                colcntmax = byteCount;

                // The estimated header width is Font.Size times the byte length.
                nColumnWidth = Convert.ToSingle(colcntmax);

                // A zero-width column, or one wider than the estimate, needs one line; otherwise
                // lines = estimate ÷ width. Example: Font.Size 9 and 20 bytes give 180, so a
                // 100-wide column needs 1.8 lines and a 200-wide one needs 1.
                if ((this.ActiveSheet.Columns[j].Width == 0) || (this.ActiveSheet.Columns[j].Width - this.Font.Size * nColumnWidth > 0))
                {
                    colCnt = 1;
                }
                else
                {
                    colCnt = (this.Font.Size * nColumnWidth) / this.ActiveSheet.Columns[j].Width;
                }

                if (colCnt > colcnt_temp)
                {
                    colcnt_temp = colCnt;
                }
            }

            //整数に丸める
            int nColCnt = Convert.ToInt32(colcnt_temp);

            //2行を最大とする
            if (nColCnt < 1) { nColCnt = 1; }
            // Convert.ToInt32 rounds half to even, so 1.8 becomes 2, 2.5 becomes 2 and 0.4 becomes
            // 0; the two checks keep the result between 1 and 2 lines.
            if (nColCnt > 2) { nColCnt = 2; }

            //サイズを変更
            float height = (nColCnt * 20);
            // Each line gets 20 units of height: 20 for one line, 40 for two.
            this.ActiveSheet.ColumnHeader.Rows[0].Height = height;

        }
        #endregion

        /// <summary>
        /// コンポーネントデザイナーが機能するのに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // DmsSpread
            // 
            this.UseClipboardCopy = true;
            this.UseSort = false;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
