using System;
using System.Drawing;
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

        /// <summary>
        /// The minimum size scales with the form, as .NET scales it (Mono keeps the designed one, so a form set back
        /// to its minimum size came out smaller than its scaled controls).
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            MinimumSize = new Size((int)Math.Round(MinimumSize.Width * factor.Width), (int)Math.Round(MinimumSize.Height * factor.Height));
        }
    }
}
