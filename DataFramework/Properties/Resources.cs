namespace RENRATO.DMS.DataFramework.Properties {
    using System.Drawing;

    /// <summary>
    ///   The image that the data fetcher shows for a public document. The art is not in the
    ///   project, so it is a blank 16 x 16 placeholder.
    /// </summary>
    internal class Resources {

        internal Resources() {
        }

        internal static Bitmap icGroup {
            get { return new Bitmap(16, 16); }
        }
    }
}
