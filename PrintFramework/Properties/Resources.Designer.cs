namespace RENRATO.DMS.PrintFramework.Properties {
    using System.Drawing;

    /// <summary>
    ///   The images of the header and footer dialog's buttons (frmTextOptions). The art is not in
    ///   the project, so each one is a blank 16 x 16 placeholder.
    /// </summary>
    internal class Resources {

        internal Resources() {
        }

        private static Bitmap Placeholder() {
            return new Bitmap(16, 16);
        }

        internal static Bitmap icAddDate {
            get { return Placeholder(); }
        }

        internal static Bitmap icAddTime {
            get { return Placeholder(); }
        }

        internal static Bitmap icFont {
            get { return Placeholder(); }
        }

        internal static Bitmap icOfPages {
            get { return Placeholder(); }
        }

        internal static Bitmap icPageNumber {
            get { return Placeholder(); }
        }
    }
}
