// Stand-in for the Stec.FormControl framework: the base form of the library's DmsBaseForm.
using System.Windows.Forms;

namespace Stec.FormControl.Forms
{
    /// <summary>Base form; the library calls nothing on it beyond Form.</summary>
    public class StecFormBase : Form
    {
    }
}
