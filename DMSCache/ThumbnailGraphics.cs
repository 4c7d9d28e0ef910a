/*
 * Paints one thumbnail cell of a RasterImageList per call, as its owner-draw handler. The item's
 * position in the list picks the matching ThumbInfo, which supplies the gradient colours, the
 * check state and the page numbers. It also receives back the rectangle the image took up. The
 * caller keeps ThumbsInfo in step with the list items; an item without a ThumbInfo gets default
 * blue colours and no check box or page text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Leadtools.WinForms;
using RENRATO.DMS.Globals;

namespace RENRATO.DMS.DMSCache
{
    /// <summary>
    /// Owner-draws the page thumbnails of a RasterImageList: one ThumbInfo per list item, in item
    /// order, gives the colours and page, and receives the rectangle the image was painted in.
    /// </summary>
    public class ThumbnailGraphics
    {
        /// <summary>
        /// Indexed like the list's items; the constructor leaves it empty, so the caller fills it
        /// through ThumbsInfo.
        /// </summary>
        private List<ThumbInfo> moThumbsInfo;

        public ThumbnailGraphics()
        {
            moThumbsInfo = new List<ThumbInfo>();
        }

        public List<ThumbInfo> ThumbsInfo
        {
            get { return moThumbsInfo; }
        }

        /// <summary>
        /// Paints the item on a gradient, the image fitted and centred, a frame when selected; the
        /// check box, the page text and the item text are added when asked for.
        /// </summary>
        public void DrawThumbnail(object sender, RasterImageListDrawItemEventArgs e, ThumbnailSizeEum peThumbSize,
                                  bool pbShowCheckBox, bool pbShowPageNumber, bool pbShowText)
        {
            RasterImageList loList = (RasterImageList)sender;
            int liIndex = loList.Items.IndexOf(e.Item);
            // An item that is not found, or lies past the end of moThumbsInfo, draws with the
            // defaults and stores no rectangle.
            ThumbInfo loInfo = (liIndex >= 0 && liIndex < moThumbsInfo.Count) ? moThumbsInfo[liIndex] : null;
            Rectangle loCell = e.Bounds;
            Graphics loGraphics = e.Graphics;

            Color loDark = loInfo != null ? loInfo.GradientDark : Color.LightBlue;
            Color loLight = loInfo != null ? loInfo.GradientLight : Color.AliceBlue;
            // LinearGradientBrush cannot be made over an empty rectangle, so a zero-sized cell
            // skips the fill.
            if (loCell.Width > 0 && loCell.Height > 0)
            {
                using (LinearGradientBrush loBrush = new LinearGradientBrush(loCell, loLight, loDark, LinearGradientMode.Vertical))
                {
                    loGraphics.FillRectangle(loBrush, loCell);
                }
            }

            Rectangle loImageRect = Rectangle.Empty;
            if (e.Item.Image != null && e.Item.Image.PageCount > 0)
            {
                int liMargin = 4;
                Rectangle loArea = Rectangle.Inflate(loCell, -liMargin, -liMargin);
                // Fits the image inside the cell less a 4-pixel margin and never enlarges it. A
                // 400x600 page in a 116x136 cell has a 108x128 area and scales by min(0.27, 0.213)
                // = 0.213 to 85x128, centred with 11 pixels on each side.
                float lfScale = Math.Min((float)loArea.Width / e.Item.Image.Width, (float)loArea.Height / e.Item.Image.Height);
                lfScale = Math.Min(1f, lfScale);
                Size loSize = new Size((int)(e.Item.Image.Width * lfScale), (int)(e.Item.Image.Height * lfScale));
                loImageRect = new Rectangle(loArea.X + (loArea.Width - loSize.Width) / 2, loArea.Y + (loArea.Height - loSize.Height) / 2, loSize.Width, loSize.Height);
                // The converted image is disposed right after drawing.
                using (Image loImage = e.Item.Image.ConvertToGdiPlusImage())
                {
                    loGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    loGraphics.DrawImage(loImage, loImageRect);
                }
                loGraphics.DrawRectangle(Pens.Gray, loImageRect);
            }
            // Stays Rectangle.Empty when the item has no image, so a rectangle stored by an
            // earlier paint is replaced.
            if (loInfo != null)
                loInfo.PaintedImageRect = loImageRect;

            if (e.Item.Selected)
            {
                using (Pen loPen = new Pen(SystemColors.Highlight, 2))
                {
                    loGraphics.DrawRectangle(loPen, Rectangle.Inflate(loCell, -1, -1));
                }
            }

            if (pbShowCheckBox && loInfo != null)
            {
                ButtonState leState = loInfo.Checked == CheckState.Checked ? ButtonState.Checked : ButtonState.Normal;
                // Drawn 13 pixels square at the cell's top-left; Indeterminate shows as unchecked.
                ControlPaint.DrawCheckBox(loGraphics, new Rectangle(loCell.Left + 2, loCell.Top + 2, 13, 13), leState);
            }

            if (pbShowPageNumber && loInfo != null)
            {
                // Drawn at the bottom-right as page/total, e.g. 3/12.
                TextRenderer.DrawText(loGraphics, loInfo.PageNumber + "/" + loInfo.TotalPages, loList.Font, loCell, Color.Black,
                    TextFormatFlags.Bottom | TextFormatFlags.Right);
            }

            if (pbShowText && !String.IsNullOrEmpty(e.Item.Text))
            {
                TextRenderer.DrawText(loGraphics, e.Item.Text, loList.Font, loCell, Color.Black,
                    TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter);
            }
        }
    }
}
