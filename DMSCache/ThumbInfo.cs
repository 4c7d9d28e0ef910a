/*
 * Holds the state of one page thumbnail of a document: which document and page it shows, the page
 * count, its check state, the two gradient colours, the rectangle its image was painted into, and
 * the paths of its thumbnail file and temporary thumbnail file. The constructor sets the page
 * identity and the display defaults. DocumentID and TotalPages can only be given there. Every
 * other value can be changed later through its property.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RENRATO.DMS.DMSCache
{
    public class ThumbInfo
    {
        private int miDocumentID;
        private bool mbNonImageFile;
        private bool mbIsSystemThumbnail;
        private CheckState meChecked;
        private int miPageNumber;
        private int miTotalPages;
        private Color moGradientDark;
        private Color moGradientLight;
        /// <summary>
        /// msThumbFile and msTempFile are not set by the constructor, so both are null until
        /// assigned.
        /// </summary>
        private String msThumbFile;
        private string msTempFile;
        /// <summary>
        /// Starts as an empty Rectangle (all zeros) until a caller sets PaintedImageRect.
        /// </summary>
        private Rectangle moPaintedImageRect;

        public ThumbInfo(int piDocumentID, int piPageNumber, int piTotalPages,
                         bool pbNonImageFile)
        {
            miDocumentID = piDocumentID;
            miPageNumber = piPageNumber;
            miTotalPages = piTotalPages;
            mbNonImageFile = pbNonImageFile;
            // Default gradient is LightBlue to AliceBlue, with IsSystemThumbnail false and the
            // check state Checked, so a new thumbnail starts selected.
            moGradientDark = Color.LightBlue;
            moGradientLight = Color.AliceBlue;
            mbIsSystemThumbnail = false;
            meChecked = CheckState.Checked;
        }

        /// <summary>
        /// Has no setter, so a thumbnail stays tied to the document it was built for.
        /// </summary>
        public int DocumentID
        {
            get
            {
                return miDocumentID;
            }
        }

        /// <summary>
        /// Settable, unlike TotalPages, and not checked against TotalPages or for a lower bound
        /// here.
        /// </summary>
        public int PageNumber
        {
            get
            {
                return miPageNumber;
            }
            set
            {
                miPageNumber = value;
            }
        }

        /// <summary>
        /// Fixed at construction; a changed page count needs a new instance.
        /// </summary>
        public int TotalPages
        {
            get
            {
                return miTotalPages;
            }
        }

        public bool NonImageFile
        {
            get
            {
                return mbNonImageFile;
            }
            set
            {
                mbNonImageFile = value;
            }
        }

        public CheckState Checked
        {
            get
            {
                return meChecked;
            }
            set
            {
                meChecked = value;
            }
        }

        public Color GradientDark
        {
            get
            {
                return moGradientDark;
            }
            set
            {
                moGradientDark = value;
            }
        }

        public Color GradientLight
        {
            get
            {
                return moGradientLight;
            }
            set
            {
                moGradientLight = value;
            }
        }

        public String ThumbFile
        {
            get
            {
                return msThumbFile;
            }
            set
            {
                msThumbFile = value;
            }
        }

        public String ThumbFileTemp
        {
            get
            {
                return msTempFile;
            }
            set
            {
                msTempFile = value;
            }
        }

        public Boolean IsSystemThumbnail
        {
            get
            {
                return mbIsSystemThumbnail;
            }
            set
            {
                mbIsSystemThumbnail = value;
            }
        }

        public Rectangle PaintedImageRect
        {
            get
            {
                return moPaintedImageRect;
            }
            set
            {
                moPaintedImageRect = value;
            }
        }
    }
}
