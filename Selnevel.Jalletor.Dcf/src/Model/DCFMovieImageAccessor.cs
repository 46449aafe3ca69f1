using System;

using Selnevel.Jalletor.Dcf.Utility.VPP;

namespace Selnevel.Jalletor.Dcf.Model
{
    /// <summary>
    /// Wraps the native accessor of one generated frame, handed to the image sequence generator's
    /// callback. The accessor and the RGB data it owns are valid only during that callback; the
    /// frame metadata and Exif data created from it are owned by the caller.
    /// </summary>
    public class DCFMovieImageAccessor
    {
        private IntPtr vppImageAccessor = IntPtr.Zero;

        /// <summary>
        /// Returns null for a zero handle.
        /// </summary>
        public static DCFMovieImageAccessor Create(IntPtr vppImageAccessor)
        {
            if (vppImageAccessor == IntPtr.Zero)
            {
                return null;
            }

            return new DCFMovieImageAccessor(vppImageAccessor);
        }

        private DCFMovieImageAccessor(IntPtr vppImageAccessor)
        {
            this.vppImageAccessor = vppImageAccessor;
        }

        /// <summary>
        /// The frame's RGB data handle, or IntPtr.Zero when the accessor gives none.
        /// </summary>
        public IntPtr VppRgbData
        {
            get
            {
                IntPtr result;
                if (VPPKit.VPPImageAccessor_GetRGBData(this.vppImageAccessor, out result) != VPPKit.VPPError.kVPPError_NoError)
                {
                    return IntPtr.Zero;
                }
                return result;
            }
        }

        /// <summary>
        /// A wrapper that does not own the accessor's RGB data; null when there is none.
        /// </summary>
        public DCFMovieRgbData RgbData
        {
            get { return DCFMovieRgbData.CreateWithNoCopy(this.VppRgbData); }
        }

        public DCFMovieFrameMetadata CreateFrameMetadata()
        {
            IntPtr result;
            if (VPPKit.VPPImageAccessor_CreateFrameMetaData(this.vppImageAccessor, out result) != VPPKit.VPPError.kVPPError_NoError)
            {
                return null;
            }
            return DCFMovieFrameMetadata.Create(result);
        }

        public DCFMovieExifData CreateExifData()
        {
            return DCFMovieExifData.Create(VPPKit.VPPImageAccessor_CreateExifDataEx(this.vppImageAccessor));
        }
    }
}
