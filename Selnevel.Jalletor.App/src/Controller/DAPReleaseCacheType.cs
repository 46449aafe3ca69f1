namespace Selnevel.Jalletor.App.Controller
{
    using System.IO.Compression;
    using System.Windows.Forms;
    using Selnevel.Jalletor.Dsf.Utility;
    using Selnevel.Jalletor.App.Utility;
    using Selnevel.Jalletor.Common.Utility;
    using DAPStrings.Properties;

    /// <summary>
    /// Cache type to release.
    /// </summary>
    public enum DAPReleaseCacheType : uint
    {
        /// <summary>
        /// Image cache.
        /// </summary>
        ImageCache = 0x0000000B,

        /// <summary>
        /// Preview image.
        /// </summary>
        Previews = 0x00000004,

        /// <summary>
        /// DPRAW.
        /// </summary>
        DPRAW = 0x00000010,

        /// <summary>
        /// Overall.
        /// </summary>
        All = ImageCache | Previews | DPRAW,
    }
}
