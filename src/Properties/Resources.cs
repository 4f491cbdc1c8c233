namespace zalvono.Properties {
    using System.Drawing;

    /// <summary>
    ///   A strongly-typed resource class, for looking up images embedded in the assembly.
    /// </summary>
    internal class Resources {

        /// <summary>
        ///   The Home banner; a blank placeholder image.
        /// </summary>
        internal static Bitmap RFLogoBanner {
            get {
                return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("zalvono.Properties.RFLogoBanner.png"));
            }
        }
    }
}
