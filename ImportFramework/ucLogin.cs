/*
 * User control with user name and masked password editors and a Login button, exposed for the
 * hosting code to read.
 */
using System.Windows.Forms;

namespace RENRATO.DMS.ImportFramework
{
    internal partial class ucLogin : UserControl
    {
        public ucLogin()
        {
            InitializeComponent();
        }
    }
}
