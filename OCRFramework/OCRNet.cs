using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using Leadtools.Codecs;
using Leadtools;
using GF;
using RENRATO.DMS.PDFHelper;

namespace RENRATO.DMS.OCRFramework
{
  /// <summary>
  /// Adapts the StandardOCR engine to IOCR. LEADTOOLS loads the files and reports progress for each
  /// page.
  /// </summary>
  public class OCRNet: IOCR, IDisposable
  {
    private GF.OCR moGFOcr = null;
    private RasterCodecs moCodecs = null;
    private int miProgressMax = 0;
    private int miCurrentPage = 0;

    public event EventHandler<ProgressEventArgs> Progress;

    public OCRNet()
    {
      moGFOcr = new OCR();
      
      // Setup StandardOCR  
      moGFOcr.ProductName = "StandardOCR";
      moGFOcr.CustomerName = "YOUR_CUSTOMER_NAME";  // This is the customer name you used when you registered StandardOCR
      moGFOcr.OrderID = "YOUR_ORDER_ID";// This is the Order ID that was emailed to you after you bought StandardOCR
      moGFOcr.RegistrationCodes = "YOUR_REGISTRATION_CODE";// This is the Registration Code from your purchase email
      moGFOcr.ActivationKey = "YOUR_ACTIVATION_KEY";// This is the Activation Key from your purchase email

      // You can see the other options under StandardOCR.OCR and all are optional, unlike the above which must be filled
      moGFOcr.OCRType = GF.OCRTypes.NonTemplateDependent;
      moGFOcr.Language = GF.LanguageType.English;
      moGFOcr.DefaultFolder = AppDomain.CurrentDomain.BaseDirectory;
      moGFOcr.AnalyzeLowerCaseCharacters = true;
      moGFOcr.AnalyzeNumericCharacters = true;
      moGFOcr.AnalyzeSpecialCharacters = true;
      moGFOcr.AnalyzeUpperCaseCharacters = true;
      moGFOcr.Brightness = 7;
      moGFOcr.CheckSum = true;
      moGFOcr.Despeckle = 1;

      // Startup must run before any RasterCodecs instance is created.
      RasterCodecs.Startup();
      moCodecs = new RasterCodecs();
    }

    public OCRData Recognize(string psFilePath)
    {
      RasterImage loRasterImage = null;

      CodecsImageInfo imageInfo = moCodecs.GetInformation(psFilePath, true);
      
      if (IsPDFFormat(imageInfo.Format))
      {
        QuickPDFWrapper loQuickPDFWrapper = new QuickPDFWrapper();

        // PDFs not made by the product are not recognized, and the default OCRData is returned.
        if (!loQuickPDFWrapper.IsPDFCreatedByGlobodox(psFilePath))
        {
          return default(OCRData);
        }

        loQuickPDFWrapper.LoadFile(psFilePath);

        for (int liPageNumber = 1; liPageNumber <= loQuickPDFWrapper.PageCount; liPageNumber++)
        {
          loQuickPDFWrapper.SelectPage(liPageNumber);
          Stream loPageStream = loQuickPDFWrapper.GetPageStream();

          // The first page creates the image and later pages are appended, so all PDF pages end up
          // in one multipage image.
          if (liPageNumber == 1)
          {
            loRasterImage = moCodecs.Load(loPageStream);
          }
          else
          {
            loRasterImage.AddPage(moCodecs.Load(loPageStream));
          }
        }

        loQuickPDFWrapper.UnLoadFile();
        loQuickPDFWrapper.Dispose();
      }
      else
      {
        // Loads with 0 bits per pixel in BGR or gray order, from page 1 through the last page.
        loRasterImage = moCodecs.Load(psFilePath, 0, CodecsLoadByteOrder.BgrOrGray, 1, -1);
      }

      return Recognize(loRasterImage);
    }

    public OCRData Recognize(string psFilePath, System.Drawing.Rectangle poZone)
    {
      RasterImage loRasterImage = moCodecs.Load(psFilePath, 0, CodecsLoadByteOrder.BgrOrGray, 1, -1);
      return Recognize(loRasterImage, poZone);
    }

    public OCRData Recognize(RasterImage poRasterImage)
    {
      OCRData loOCRData = new OCRData();
      loOCRData.Text = ProcessImageFile(poRasterImage);
      return loOCRData;
    }

    public OCRData Recognize(RasterImage poRasterImage, System.Drawing.Rectangle poZone)
    {      
      // The region is set on the engine before recognition. The whole-image overload then
      // recognizes only this region; afterwards the region goes back to empty, the engine's
      // starting state, so later whole-image calls read the whole image again.
      moGFOcr.SetRegion(poZone.Left, poZone.Top, poZone.Width, poZone.Height);
      try
      {
        return Recognize(poRasterImage);
      }
      finally
      {
        moGFOcr.SetRegion(0, 0, 0, 0);
      }
    }

    private string ProcessImageFile(RasterImage poRasterImage)
    {      
      string lsInput = string.Empty;

      // Each page gets 100 progress units, so the maximum is the page count times 100.
      miProgressMax = poRasterImage.PageCount * 100;

      for (int liPageNumber = 1; liPageNumber <= poRasterImage.PageCount; liPageNumber++)
      {
        // Zero-based index of the current page, used only for progress offsets.
        miCurrentPage = liPageNumber - 1;

        // RasterImage pages are one-based, matching the loop counter.
        poRasterImage.Page = liPageNumber;
        Bitmap loBitmap = (Bitmap)System.Drawing.Image.FromHbitmap(poRasterImage.ToHBitmap());

        // Page texts are joined with no separator between them.
        lsInput += ExtractText(loBitmap);
        loBitmap.Dispose();
      }

      return lsInput;
    }

    private string ExtractText(Bitmap poBitmap)
    {
      ProgressEventArgs e = new ProgressEventArgs(0, miProgressMax);
      
      EventHandler<ProgressEventArgs> handler = this.Progress;

      moGFOcr.BitmapImage = poBitmap;
      System.Threading.Thread loThread = moGFOcr.Process_Start();

      // Polls the engine's worker thread and raises Progress on every pass until the thread ends.
      // The same event args object is reused each time.
      while (loThread.IsAlive)
      {
        // Combines finished pages with the engine's progress on the current page. For example,
        // page 3 of 5 at 40 gives 2*100+40 = 240 out of 500.
        e.Value = 100 * miCurrentPage + moGFOcr.Progress;
        if (handler != null)
        {
          handler(this, e);
        }
      }

      // Read only after the worker thread has finished, so the text is complete for this page.
      string lsOCRResult = moGFOcr.Text;

      return lsOCRResult;
    }

    private Boolean IsPDFFormat(RasterImageFormat peImageFormat)
    {
      Boolean lbIsPDF = false;

      switch (peImageFormat)
      {
        case RasterImageFormat.RasPdf:
        case RasterImageFormat.RasPdfG31Dim:
        case RasterImageFormat.RasPdfG32Dim:
        case RasterImageFormat.RasPdfG4:
        case RasterImageFormat.RasPdfJpeg:
        case RasterImageFormat.RasPdfJpeg422:
        case RasterImageFormat.RasPdfJpeg411:
        case RasterImageFormat.RasPdfLzw:
        case RasterImageFormat.RasPdfJbig2:
        case (RasterImageFormat)317:
        case (RasterImageFormat)333: //PdfVector //placeholder only - not a Leadtools option
        case (RasterImageFormat)334: //PdfRaster //placeholder only - not Leadtools option
          lbIsPDF = true;
          break;
        default:
          lbIsPDF = false;
          break;
      }

      return lbIsPDF;
    }

    public void Dispose()
    {
      this.moGFOcr.Dispose();
    }
  }
}
