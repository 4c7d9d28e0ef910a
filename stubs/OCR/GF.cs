// Stands in for the "GF" OCR component (GF.OCR) behind OCRFramework's OCRNet. An OCR engine: a plain
// stand-in. The registration values are kept and checked by nothing; Process_Start runs the
// recognition on a worker thread, which finds no text, so Text is empty once it has finished.
using System;
using System.Drawing;
using System.Threading;

namespace GF
{
    public enum OCRTypes
    {
        NonTemplateDependent = 1
    }

    public enum LanguageType
    {
        English = 1
    }

    public class OCR : IDisposable
    {
        public string ProductName { get; set; }
        public string CustomerName { get; set; }
        public string OrderID { get; set; }
        public string RegistrationCodes { get; set; }
        public string ActivationKey { get; set; }
        public OCRTypes OCRType { get; set; }
        public LanguageType Language { get; set; }
        public string DefaultFolder { get; set; }
        public bool AnalyzeLowerCaseCharacters { get; set; }
        public bool AnalyzeNumericCharacters { get; set; }
        public bool AnalyzeSpecialCharacters { get; set; }
        public bool AnalyzeUpperCaseCharacters { get; set; }
        public int Brightness { get; set; }
        public bool CheckSum { get; set; }
        public int Despeckle { get; set; }
        public Bitmap BitmapImage { get; set; }
        private Rectangle moRegion;

        /// <summary>0 to 100 through the current page.</summary>
        public int Progress { get; private set; }
        public string Text { get; private set; } = "";

        public void SetRegion(int Left, int Top, int Width, int Height) { moRegion = new Rectangle(Left, Top, Width, Height); }

        public Thread Process_Start()
        {
            Progress = 0;
            Text = "";
            Thread oThread = new Thread(() => { Progress = 100; });
            oThread.Start();
            return oThread;
        }

        public void Dispose() { BitmapImage = null; }
    }
}
