/*
 * Provides a menu item whose caption follows a label identifier: assigning LabelTypeId stores it
 * and replaces Text with what DmsLanguage.GetText returns for it.
 */
using DrawingManagementCommon.Lang;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{

    /// <summary>
    /// 表示言語のラベルテキストを設定できるメニュー項目を表します。
    /// </summary>
    [ToolboxItem(true)]
    public class DmsToolStripMenuItem : ToolStripMenuItem
    {
        private LabelId label_id;

        public DmsToolStripMenuItem()
            : base()
        { }

        [Browsable(true)]
        [DefaultValue(typeof(LabelId), "None")]
        [Category("ElsaTro Drawing System")]
        [Description("Label Idを設定してください。表示言語のラベルテキストが自動設定されます。")]
        public LabelId LabelTypeId
        {
            get
            {
                return label_id;
            }

            set
            {
                label_id = value;
                // Text is refreshed only when this setter runs.
                this.Text = DmsLanguage.GetText(value);

            }
        }
    }
}
