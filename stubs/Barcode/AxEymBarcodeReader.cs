// Stands in for the barcode reader ActiveX control (AxEYMBARCODEREADERLib.AxEymBarcodeReader)
// that ScanFramework's frmScanWindow places on its form. A device: a plain stand-in, an empty control with
// the designer's properties; OcxState is a plain property, as there is no ActiveX state to load.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxEYMBARCODEREADERLib
{
    public class AxEymBarcodeReader : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
