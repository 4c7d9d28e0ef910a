namespace RENRATO.DMS.Globals
{
    /// <summary>
    /// error dialog of an unhandled error: the message and the details that ErrorDisplay fills
    /// </summary>
    public partial class frmErrorBox : frmBase
    {
        public frmErrorBox()
        {
            InitializeComponent();
        }
    }
}
