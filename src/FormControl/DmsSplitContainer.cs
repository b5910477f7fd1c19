/*
 * A SplitContainer, listed in the designer toolbox, that meets the IDmsFormControl contract
 * without behaviour: the constructor calls an empty Init, both error-colour methods do nothing,
 * and AllControlDisable always returns true.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    [ToolboxItem(true)]
    public class DmsSplitContainer : SplitContainer, IDmsFormControl
    {
        public DmsSplitContainer()
        {
            Init();
        }

        public bool AllControlDisable
        {
            get
            {
                return true;
            }
        }

        public void Init()
        {
        }

        public void ResetErrorColor()
        {
        }

        public void SetErrorColor()
        {
        }
    }
}
