/*
 * A DmsComboBox that turns on autocompletion taken from its own list items. The default mode is
 * SuggestAppend, held in the nested Default class. The constructor applies the defaults through
 * Init, and ResetAutoCompleteMode restores only the mode.
 */
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// DmsComboAutoCompleteクラス
    /// </summary>
    public class DmsComboAutoComplete : DmsComboBox
    {

        #region 定数

        /// <summary>
        /// DmsCombobox規定値
        /// </summary>
        public class Default
        {
            /// <summary>
            /// AutoCompleteMode規定値
            /// </summary>
            public static readonly AutoCompleteMode AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        };
        #endregion

        #region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DmsComboAutoComplete()
        {
            // Init runs after the DmsComboBox constructor, so these autocomplete settings replace
            // any the base class set.
            Init();
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        private void Init()
        {
            // AutoCompleteMode 初期化
            AutoCompleteMode = DmsComboAutoComplete.Default.AutoCompleteMode;

            // AutoCompleteSource 初期化
            AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        /// <summary>
        /// AutoCompleteModeを規定値にリセット
        /// </summary>
        public virtual void ResetAutoCompleteMode()
        {
            // AutoCompleteSource is not touched here; it keeps whatever value it currently has.
            AutoCompleteMode = DmsComboAutoComplete.Default.AutoCompleteMode;
        }
        #endregion
    }
}
