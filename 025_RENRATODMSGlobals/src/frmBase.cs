using System.Windows.Forms;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// base of the application's forms
    /// </summary>
    public class frmBase : Form
    {
        public frmBase()
        {
        }
    }
}
