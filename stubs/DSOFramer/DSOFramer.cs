// Stands in for the DSO Framer ActiveX control (DSOFramer), the Office document host that FileViewerFramework's
// OfficeFileViewer drives through its form's axFramer. A host: a plain stand-in. FramerControl
// is a panel that names the opened document in a label, as no Office host is there to show it;
// the command, bar and policy settings are kept.
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DSOFramer
{
    public enum dsoFileCommandType
    {
        dsoFileNew = 0,
        dsoFileOpen = 1,
        dsoFileClose = 2,
        dsoFileSave = 3,
        dsoFileSaveAs = 4,
        dsoFilePrint = 5,
        dsoFilePageSetup = 6,
        dsoFileProperties = 7,
        dsoFilePrintPreview = 8
    }

    public enum dsoFrameHookPolicy
    {
        dsoFrameHookAll = 1
    }

    public enum dsoActivationPolicy
    {
        dsoActivateAlways = 1
    }

    public class FramerControl : Panel
    {
        private readonly Dictionary<dsoFileCommandType, bool> moCommands = new Dictionary<dsoFileCommandType, bool>();
        private readonly Label moLabel = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public FramerControl() { Controls.Add(moLabel); }

        public bool Menubar { get; set; }
        public bool Titlebar { get; set; }
        public bool Toolbars { get; set; }
        public dsoFrameHookPolicy FrameHookPolicy { get; set; }
        public dsoActivationPolicy ActivationPolicy { get; set; }

        public void set_EnableFileCommand(dsoFileCommandType Item, bool pbool) { moCommands[Item] = pbool; }

        public void Open(object Document, object ReadOnly, object ProgId, object WebUsername, object WebPassword)
        {
            // As the control does, a file that cannot be opened raises an error.
            if (!File.Exists(System.Convert.ToString(Document))) { throw new FileNotFoundException("The file could not be opened.", System.Convert.ToString(Document)); }
            moLabel.Text = Path.GetFileName(System.Convert.ToString(Document)) + "\r\n(no Office host on this machine to show it)";
        }

        public void Activate() { Focus(); }

        public void Close() { moLabel.Text = ""; }
    }
}
