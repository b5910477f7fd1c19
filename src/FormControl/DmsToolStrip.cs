/*
 * Declares a tool strip that exposes a Generic event typed by the nested GenericEventHandler
 * delegate. Derived classes call OnGeneric to raise it with DmsGenericEventArgs; the constructor
 * only runs an empty InitializeComponent.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// ツールストリップのカスタムコントロールクラス
    /// </summary>
    public class DmsToolStrip : ToolStrip
    {
        #region　クラス変数
        #endregion

        #region コンストラクタ
        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public DmsToolStrip()
            : base()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        ///  コンポーネントデザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {

        }

        #region イベント

        /// <summary>
        /// 図面管理システム汎用イベント
        /// </summary>
        [Category("Drawing Management System")]
        [Description("図面管理システム汎用イベント")]
        public event GenericEventHandler Generic;

        /// <summary>
        ///  図面管理システム汎用イベント
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnGeneric(DmsGenericEventArgs e)
        {
            // With no subscribers, the null check makes raising a no-op; otherwise each subscriber
            // receives this strip as sender.
            if (Generic != null)
            {
                Generic(this, e);
            }
        }

        #endregion イベント

        #region デリゲート

        /// <summary>
        /// Handlers receive the raising strip and the arguments passed to OnGeneric.
        /// </summary>
        public delegate void GenericEventHandler(object sender, DmsGenericEventArgs e);

        #endregion デリゲート
    }
}
