/*
 * A GroupBox meeting the IDmsFormControl contract without behaviour of its own: the constructor
 * calls an empty Init, both error-colour methods do nothing, and AllControlDisable always returns
 * true.
 */
using DrawingManagementCommon.Utility;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
	public class DmsRadioGroup : GroupBox, IDmsFormControl
	{
        public DmsRadioGroup()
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

        public void SetErrorColor()
        {
        }

        public void ResetErrorColor()
        {
        }
    }
}
