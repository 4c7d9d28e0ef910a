/*
 * Checks several shared helpers: virtual files dropped as a FileGroupDescriptorW block with
 * FileContents streams and read back through OleDataObject, the text and check states of
 * ucMultiSelectCombo, message formatting through Global.R1, destination path checks, and the modal
 * error box. ShowInErrorBox lets a test read the modal frmErrorBox by closing it from a timer that
 * fires inside the box's own message loop.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RENRATO.DMS.Globals;
using RENRATO.DMS.OLEDragDrop;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class GlobalsTests
    {
        [Fact]
        public void VirtualFilesDroppedAsDescriptorsAndContentsAreRead()
        {
            // a FileGroupDescriptorW block: the 4-byte item count, then one record per file
            Type loType = typeof(OleDataObject.NativeMethods.FILEDESCRIPTORW);
            // Marshal.SizeOf gives one record's unmanaged size, so record i starts at byte 4 + i *
            // liSize. With two names the block is 4 + 2 * liSize bytes.
            int liSize = Marshal.SizeOf(loType);
            // The second name holds a non-ASCII letter, which shows the wide-character records
            // keep it.
            string[] laNames = { "offer.pdf", "Notiz über Preise.txt" };
            byte[] laBlock = new byte[4 + laNames.Length * liSize];
            BitConverter.GetBytes(laNames.Length).CopyTo(laBlock, 0);
            // One unmanaged buffer is reused for every record: StructureToPtr fills it,
            // Marshal.Copy moves it into the block, and it is freed once in finally.
            IntPtr loBuffer = Marshal.AllocHGlobal(liSize);
            try
            {
                for (int i = 0; i < laNames.Length; i++)
                {
                    OleDataObject.NativeMethods.FILEDESCRIPTORW loRecord = new OleDataObject.NativeMethods.FILEDESCRIPTORW();
                    loRecord.cFileName = laNames[i];
                    // false means StructureToPtr frees nothing already in the buffer, which holds
                    // no earlier structure.
                    Marshal.StructureToPtr(loRecord, loBuffer, false);
                    Marshal.Copy(loBuffer, laBlock, 4 + i * liSize, liSize);
                }
            }
            finally { Marshal.FreeHGlobal(loBuffer); }

            DataObject loDropped = new DataObject();
            loDropped.SetData("FileGroupDescriptorW", new MemoryStream(laBlock));
            // FileContents holds one stream per descriptor, in the same order; only the second
            // stream is compared.
            loDropped.SetData("FileContents", new MemoryStream[] { new MemoryStream(new byte[] { 37, 80 }), new MemoryStream(new byte[] { 7 }) });

            OleDataObject loData = new OleDataObject(loDropped);
            // Only descriptors and contents were dropped, so CF_HDROP is reported absent while the
            // descriptor format is reported present.
            Assert.False(loData.GetDataPresent(OleDataObject.NativeMethods.CF_HDROP));
            Assert.True(loData.GetDataPresent(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_FILEDESCRIPTORW.Name));
            Assert.Equal(laNames, (string[])loData.GetData(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_FILEDESCRIPTORW.Name));
            MemoryStream[] laContents = (MemoryStream[])loData.GetData(OleDataObject.NativeMethods.ShellClipboardFormats.CFSTR_FILECONTENTS.Name);
            Assert.Equal(new byte[] { 7 }, laContents[1].ToArray());

            // a descriptor whose count claims more records than the block holds gives no names
            BitConverter.GetBytes(3).CopyTo(laBlock, 0);
            loDropped.SetData("FileGroupDescriptorW", new MemoryStream(laBlock));
            Assert.Empty((string[])new OleDataObject(loDropped).GetData("FileGroupDescriptorW"));
        }

        [Fact]
        public void MultiSelectComboListsTheCheckedValuesAndKeepsAllInStep()
        {
            ucMultiSelectCombo loCombo = new ucMultiSelectCombo();
            loCombo.TreeView.Nodes.Add("A", "Invoice");
            loCombo.TreeView.Nodes.Add("B", "Receipt");
            loCombo.TreeView.Nodes.Add("C", "Memo");
            int liChanged = 0;
            loCombo.ValueChanged += delegate { liChanged++; };

            // The three added nodes sit at indexes 1 to 3, after node 0. Checking Invoice and Memo
            // lists them comma-joined in node order and puts node 0 in Indeterminate, since some
            // but not all are checked.
            loCombo.TreeView.Nodes[1].CheckedState = CheckState.Checked;
            loCombo.TreeView.Nodes[3].CheckedState = CheckState.Checked;
            Assert.Equal("Invoice,Memo", loCombo.TextBox.Text);
            Assert.Equal(CheckState.Indeterminate, loCombo.TreeView.Nodes[0].CheckedState);

            // Checking node 0 checks every node and unchecking it clears them all, with the text
            // following each time.
            loCombo.TreeView.Nodes[0].CheckedState = CheckState.Checked;
            Assert.Equal("Invoice,Receipt,Memo", loCombo.TextBox.Text);
            loCombo.TreeView.Nodes[0].CheckedState = CheckState.Unchecked;
            Assert.Equal(string.Empty, loCombo.TextBox.Text);
            Assert.Equal(CheckState.Unchecked, loCombo.TreeView.Nodes[2].CheckedState);
            // Four state assignments give four ValueChanged raises: one per change made here, not
            // one per node that node 0 changes.
            Assert.Equal(4, liChanged);
            loCombo.Dispose();
        }

        [Fact]
        public void StringResValueTakesItsArgumentsThroughR1()
        {
            // R1 fills the resource string's placeholders in argument order; the second message
            // begins with a space, which is kept.
            Assert.Equal("Field \"Title\" can't be blank.", Global.R1(StringRes.FieldCannotBeBlank1, "Title"));
            Assert.Equal(" Specified value \"abc\" for column \"Amount\" is invalid", Global.R1(StringRes.InvalidImportValue12, "abc", "Amount"));
        }

        [Fact]
        public void DestinationFilePathsAreValidOnlyWhenRootedWithAnExtension()
        {
            // Rooted paths with an extension pass, whether drive-rooted or slash-rooted, and
            // spaces are allowed. A relative path, or one without an extension, fails.
            Assert.True(Global.IsFilePathValid(@"C:\Docs\a b.csv"));
            Assert.True(Global.IsFilePathValid("/tmp/export/a b.csv"));
            Assert.False(Global.IsFilePathValid("export/a.csv"));
            Assert.False(Global.IsFilePathValid("/tmp/export"));
        }

        [Fact]
        public void UnhandledErrorShowsItsMessageAndDetailsInTheErrorBox()
        {
            Exception loInner;
            // Throwing and catching the inner exception gives it a stack trace, as it would have
            // when raised for real.
            try { throw new InvalidOperationException("The file store is full."); }
            catch (InvalidOperationException loEx) { loInner = loEx; }
            // The exception gets a message, a source, the inner exception, code 4165, false and
            // Critical. The box shows the message on top, with the code, message and source in its
            // details.
            string[] laShown = ShowInErrorBox(() => ErrorDisplay.ShowError(new lanromexException("The document could not be saved.", "GlobalsTests", loInner, 4165, false, ErrorLevel.Critical)));
            Assert.Equal("The document could not be saved.", laShown[0]);
            // Line endings are made \n so the multi-line Contains checks match whichever line
            // ending the details use.
            string lsDetails = laShown[1].Replace("\r\n", "\n");
            Assert.Contains("ErrorCode: 4165", lsDetails);
            Assert.Contains("Message:\nThe document could not be saved.", lsDetails);
            Assert.Contains("Source:\nGlobalsTests", lsDetails);
        }

        [Fact]
        public void ErrorWithoutInnerExceptionStillShowsItsDetails()
        {
            string[] laShown = ShowInErrorBox(() => ErrorDisplay.ShowError(new lanromexException("No inner exception.")));
            Assert.Equal("No inner exception.", laShown[0]);
            Assert.Contains("StackTrace:", laShown[1]);
        }

        // ShowError shows the box modally: a timer inside its message loop reads it (message, details) and
        // closes it; nothing is read where the step shows none.
        internal static string[] ShowInErrorBox(Action poStep)
        {
            string[] laShown = new string[2];
            Timer loTimer = new Timer();
            // A WinForms timer ticks on the UI thread's message loop, so it keeps firing while
            // ShowError's modal loop runs. Each tick scans the open forms.
            loTimer.Interval = 50;
            loTimer.Tick += delegate
            {
                foreach (Form loForm in Application.OpenForms)
                {
                    frmErrorBox loBox = loForm as frmErrorBox;
                    // Forms that are not a visible frmErrorBox are skipped, so a tick before the
                    // box appears does nothing.
                    if (loBox == null || !loBox.Visible) continue;
                    // The timer stops before the read, so the box is read and closed only once.
                    // Closing it ends the modal loop and lets poStep return.
                    loTimer.Stop();
                    laShown[0] = Convert.ToString(loBox.uflblErrorMessage.Value);
                    laShown[1] = loBox.uftxtErrorDetails.Text;
                    loBox.Close();
                    return;
                }
            };
            loTimer.Start();
            poStep();
            loTimer.Dispose();
            return laShown;
        }
    }
}
