using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// progress window of a long action: a bar from 0 to Max, the action's text and a cancel
    /// button
    /// </summary>
    public partial class frmProgress : frmBase
    {
        /// <summary>
        /// raised when the cancel button is clicked
        /// </summary>
        public event EventHandler CancelClicked;

        /// <summary>
        /// raised when the window is about to close; the handler may cancel the close
        /// </summary>
        public event EventHandler<CancelEventArgs> ProgressClosing;

        public frmProgress()
        {
            InitializeComponent();
        }

        #region properties
        /// <summary>
        /// the value at which the bar is full
        /// </summary>
        public int Max
        {
            get { return this.pbProgress.Maximum; }
            set { this.pbProgress.Maximum = value; }
        }

        /// <summary>
        /// the current value; the window repaints and handles the cancel button on each change
        /// </summary>
        public int Value
        {
            get { return this.pbProgress.Value; }
            set
            {
                this.pbProgress.Value = Math.Max(this.pbProgress.Minimum, Math.Min(value, this.pbProgress.Maximum));
                if (this.Visible)
                {
                    this.Refresh();
                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// show or hide the cancel button
        /// </summary>
        public bool ShowCancelButton
        {
            get { return this.btnCancel.Visible; }
            set { this.btnCancel.Visible = value; }
        }
        #endregion

        #region event handlers
        protected override void OnTextChanged(EventArgs e)
        {
            // the caption is also the text shown above the bar
            this.lblText.Text = this.Text;
            base.OnTextChanged(e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (CancelClicked != null) CancelClicked(this, e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            CancelEventArgs loArgs = new CancelEventArgs(e.Cancel);
            if (ProgressClosing != null) ProgressClosing(this, loArgs);
            e.Cancel = loArgs.Cancel;
            base.OnFormClosing(e);
        }
        #endregion
    }
}
