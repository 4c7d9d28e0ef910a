using System.Collections.Generic;
using Leadtools;
using RENRATO.DMS.FileTypeFramework;
using RENRATO.DMS.Globals;
using Xunit;

namespace RENRATO.DMS.Tests
{
    public class ImagingTests
    {
        [Fact]
        public void ScanFileTypesReadLeadFormatsAndDepthsPerColour()
        {
            ScanFileTypes loTypes = new ScanFileTypes();
            loTypes.Load("<ScanFileTypes><FileType Extension=\"tif\" Caption=\"TIFF\" SupportedScanColor=\"BlackandWhite,Color\" SupportsMultiPage=\"1\">" +
                         "<SubType ID=\"G4\" LeadID=\"CcittGroup4\" BPP=\"1\"/><SubType ID=\"LZW\" LeadID=\"TifLzw\" BPP=\"8,24\"/>" +
                         "<SubType ID=\"Odd\" LeadID=\"NoSuchFormat\" BPP=\"24\"/></FileType></ScanFileTypes>");

            ScanFileType loTif = loTypes.FileTypes["tif"];
            Assert.Equal(ScanColor.BlackandWhite | ScanColor.Color, loTif.SupportedScanColor);
            Assert.True(loTif.SupportsMultiPage);
            Assert.Equal(RasterImageFormat.CcittGroup4, loTif.SubFileTypes[0].ImageFormat);
            Assert.Equal(new List<int> { 1 }, loTif.SubFileTypes[0].SupportedBits(ScanColor.BlackandWhite));
            Assert.True(loTif.SubFileTypes[1].SupportsScanColor(ScanColor.Grayscale));
            Assert.False(loTif.SubFileTypes[1].SupportsScanColor(ScanColor.BlackandWhite));
            // An unknown LeadID falls back to plain TIFF.
            Assert.Equal(RasterImageFormat.Tif, loTif.SubFileTypes[2].ImageFormat);
        }
    }
}
