/*
 * User control exposing delimiter, text qualifier and start-row options above a read-only data
 * preview grid.
 */
using System.Windows.Forms;

namespace RENRATO.DMS.ImportFramework
{
    internal partial class ucDataFormat : UserControl
    {
        public ucDataFormat()
        {
            // Builds all child controls with their defaults: Comma checked, start row 1, Other
            // delimiter box disabled.
            InitializeComponent();
        }
    }
}
