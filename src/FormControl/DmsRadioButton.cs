/*
 * A RadioButton meeting the IDmsFormControl contract without behaviour: the constructor calls an
 * empty Init, both error-colour methods do nothing, and AllControlDisable always returns true.
 */
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
	public class DmsRadioButton : RadioButton, IDmsFormControl
	{
        public DmsRadioButton()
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
