/*
 * A Panel meeting the IDmsFormControl contract without behaviour: Init and both error-colour
 * methods are empty, and AllControlDisable always returns true.
 */
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    public class DmsPanel : Panel, IDmsFormControl
    {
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
