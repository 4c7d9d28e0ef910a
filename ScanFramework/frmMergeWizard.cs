/*
 * Shows a dialog whose only content is the designer layout: a two-option merge mode choice and a
 * drop-down list of files.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

using Infragistics.Win;

namespace RENRATO.DMS.ScanFramework
{
   /// <summary>
   /// class frmMergeWizard
   /// </summary>
   public partial class frmMergeWizard : Form
   {
      #region CONSTRUCTOR
      public frmMergeWizard()
      {
         // The designer layout starts with the second option, merging into one of the selected
         // files, already checked.
         InitializeComponent();
      }
      #endregion  // CONSTRUCTOR
   }

   // frmMergeWizard
}  // namespace RENRATO.DMS.ScanFramework
