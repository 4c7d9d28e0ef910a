/*
 * Declares two enums, one naming where a file comes from and one naming an image effect, plus a
 * class holding one static dictionary from string keys to integer counts.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Leadtools;
using Leadtools.Codecs;
using Leadtools.ImageProcessing;
using Leadtools.ImageProcessing.Color;
using Leadtools.ImageProcessing.Core;
using Leadtools.ImageProcessing.Effects;
using Leadtools.WinForms;//Included for the RasterImageViewer and RasterPaintProperties classes
using Infragistics.Win;
using System.Net.Sockets;
using RENRATO.DMS.Annotations;

using Leadtools.ImageProcessing.Core;



using Leadtools.ImageProcessing.Core;

namespace RENRATO.DMS.Imaging
{
    /// <summary>
    /// Numbering starts at 1, so a default (zero) FileSource matches no named member.
    /// </summary>
    public enum FileSource
    {
        WindowsExplorer = 1,
        DMSDocument
    };
    /// <summary>
    /// Values run from Brightness = 1 to Sharpen = 7, so zero names no effect.
    /// </summary>
    public enum EffectType
    {
        Brightness = 1,
        Contrast,
        Hue,
        Saturation,
        Gamma,
        Halftone,
        Sharpen
    }
}

internal class CountIndex
{
    /// <summary>
    /// No initializer, so the field holds null until something assigns it.
    /// </summary>
    internal static Dictionary<string, int> Counts;
}
