/*
 * User control for choosing the source text file and a saved import profile, with its editors and
 * buttons exposed publicly.
 */
using System.Windows.Forms;

namespace RENRATO.DMS.ImportFramework
{
    internal partial class ucSourceProfile : UserControl
    {
        /// <summary>
        /// Declared here rather than in the designer file; InitializeComponent creates both and
        /// places them in the saved-profile group box, hidden at start.
        /// </summary>
        public Infragistics.Win.Misc.UltraLabel ulblVeirfyProfile;
        public Infragistics.Win.UltraWinProgressBar.UltraProgressBar upbVerifyImportProfile;

        /// <summary>
        /// Constructor
        /// </summary>
        public ucSourceProfile()
        {
            InitializeComponent();
        }        
    }
}
