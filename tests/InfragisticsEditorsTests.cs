/*
 * Opens designer-built forms and drives their Infragistics editors directly. It checks the option
 * set's starting choice and its change event, that the combo refuses text outside its item list,
 * and how the log box sizes its inner control once the form is shown.
 */
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using RENRATO.DMS.ActionFramework;
using RENRATO.DMS.ScanFramework;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class InfragisticsEditorsTests
    {
        /// <summary>
        /// Searches child controls at every depth, takes the first control with that name and casts
        /// it to T. A name with no match makes the [0] index throw, and a control of the wrong type
        /// makes the cast throw.
        /// </summary>
        private static T Find<T>(Control poParent, string psName) where T : Control
        {
            return (T)poParent.Controls.Find(psName, true)[0];
        }

        [Fact]
        public void MergeWizardOpensOnSelectedFilesAndListTakesNoTyping()
        {
            using (frmMergeWizard loForm = new frmMergeWizard())
            {
                // The designer sets CheckedIndex = 1 before it adds the two items.
                UltraOptionSet loMode = Find<UltraOptionSet>(loForm, "uosMergeMode");
                Assert.Equal(1, loMode.CheckedIndex);
                Assert.Equal("ValueListItem1", loMode.CheckedItem.DataValue);

                int liChanges = 0;
                loMode.ValueChanged += delegate { liChanges++; };
                // Moving from index 1 to index 0 must raise ValueChanged exactly once.
                loMode.CheckedIndex = 0;
                Assert.Equal("Default Item", loMode.CheckedItem.DataValue);
                Assert.Equal(1, liChanges);

                UltraComboEditor loFiles = Find<UltraComboEditor>(loForm, "ucmbMergeFile");
                loFiles.Items.Add("a.tif", "a.tif");
                // Text that matches no item is rejected: nothing is selected and the box is left
                // empty.
                loFiles.Text = "typed.tif";
                Assert.Equal(-1, loFiles.SelectedIndex);
                Assert.Equal("", loFiles.Text);
                // Matching ignores case, so "A.TIF" selects the "a.tif" item.
                loFiles.Text = "A.TIF";
                Assert.Equal("a.tif", loFiles.SelectedItem.DataValue);
            }
        }

        [Fact]
        public void MultiUserConfigsLogBoxFillsItsEditor()
        {
            using (frmMultiUserConfiguration loForm = new frmMultiUserConfiguration())
            {
                // The form is shown first so that its layout has run before the heights are
                // compared.
                loForm.Show();
                Control loBox = loForm.utxtLog.Controls[0];
                Assert.Equal(loForm.utxtLog.ClientSize.Height, loBox.Height);
            }
        }
    }
}
