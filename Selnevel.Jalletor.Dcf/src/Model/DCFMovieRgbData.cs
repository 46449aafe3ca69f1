/*
 * Wraps a native RGB image buffer and exposes its size, layout, colour description and pixel
 * pointer. Each property queries the native object on every read. On failure a property returns 0,
 * Unknown, a zero pointer or null, so a failed query looks the same as a real zero.
 * CreateWithNoCopy wraps a handle the wrapper does not own, and Dispose leaves that handle alone.
 * Create has the native side build RGB data from a BGR buffer plus image info; that handle belongs
 * to the wrapper and is released on Dispose or by the finalizer.
 */
using System;
using Selnevel.Jalletor.Dcf.Utility.VPP;
using static Selnevel.Jalletor.Dcf.Utility.VPP.VPPKit;

namespace Selnevel.Jalletor.Dcf.Model
{
    public class DCFMovieRgbData : IDisposable
    {
        /// <summary>
        /// True when the handle belongs to someone else. Dispose then skips the release and leaves
        /// the pointer in place.
        /// </summary>
        private bool isNoCopy = false;
        private bool disposed = false;
        public IntPtr VppRgbData { get { return this.vppRgbData; } }

        public uint Width
        {
            get
            {
                uint result;
                // Nothing is cached: every access calls the native getter. After an owning wrapper
                // is disposed, the handle passed here is zero.
                int ret = VPPKit.VPPRGBData_GetWidth(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return 0;
                }
                return result;
            }
        }

        public uint Height
        {
            get
            {
                uint result;
                int ret = VPPKit.VPPRGBData_GetHeight(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return 0;
                }
                return result;
            }
        }

        public uint ChannelCount
        {
            get
            {
                uint result;
                int ret = VPPKit.VPPRGBData_GetChannelCount(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return 0;
                }
                return result;
            }
        }

        public uint BitsPerChannel
        {
            get
            {
                uint result;
                int ret = VPPKit.VPPRGBData_GetBitsPerChannel(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return 0;
                }
                return result;
            }
        }

        /// <summary>
        /// Starts from Unknown and also returns Unknown on failure, so a failed read cannot be told
        /// apart from an order that really is unknown.
        /// </summary>
        public VPPRGBOrder RGBOrder
        {
            get
            {
                VPPRGBOrder result = VPPRGBOrder.kVPPRGBOrder_Unknown;
                int ret = VPPKit.VPPRGBData_GetRGBOrder(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return VPPRGBOrder.kVPPRGBOrder_Unknown;
                }
                return result;
            }
        }

        public IntPtr ImageBytes
        {
            get
            {
                IntPtr result = IntPtr.Zero;
                int ret = VPPKit.VPPRGBData_GetImageBytes(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return IntPtr.Zero;
                }
                return result;
            }
        }

        public uint ImageLength
        {
            get
            {
                uint result;
                int ret = VPPKit.VPPRGBData_GetImageLength(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return 0;
                }
                return result;
            }
        }

        public uint BytesPerRow
        {
            get
            {
                uint result;
                int ret = VPPKit.VPPRGBData_GetBytesPerRow(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return 0;
                }
                return result;
            }
        }

        /// <summary>
        /// ColorPrimaries and Gamma fall back to their Unknown values on failure, as RGBOrder does.
        /// </summary>
        public VPPColorPrimaries ColorPrimaries
        {
            get
            {
                VPPColorPrimaries result;
                int ret = VPPKit.VPPRGBData_GetColorPrimaries(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return VPPColorPrimaries.kVPPColorPrimaries_Unknown;
                }
                return result;
            }
        }

        public VPPGamma Gamma
        {
            get
            {
                VPPGamma result;
                int ret = VPPKit.VPPRGBData_GetGamma(this.vppRgbData, out result);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return VPPGamma.kVPPGamma_Unknown;
                }
                return result;
            }
        }

        /// <summary>
        /// Each successful read returns a new DCFMovieImageInfo whose Dispose releases the handle,
        /// so the caller owns that wrapper and should dispose it. A zero handle from the native
        /// call becomes null through Create.
        /// </summary>
        public DCFMovieImageInfo ImageInfo
        {
            get
            {
                IntPtr imageInfo;
                int ret = VPPKit.VPPRGBData_GetImageInfo(this.vppRgbData, out imageInfo);
                if (ret != (int)VPPError.kVPPError_NoError)
                {
                    return null;
                }
                return DCFMovieImageInfo.Create(imageInfo);
            }
        }

        private IntPtr vppRgbData = IntPtr.Zero;

        /// <summary>
        /// The resulting wrapper never releases the handle. Whoever owns the native data must keep
        /// it alive for as long as the wrapper is in use.
        /// </summary>
        public static DCFMovieRgbData CreateWithNoCopy(IntPtr vppRgbData)
        {
            if (vppRgbData == IntPtr.Zero)
            {
                return null;
            }

            return new DCFMovieRgbData(vppRgbData, true);
        }

        /// <summary>
        /// Returns null if bgrArray is zero, if imageInfo is null, or if the native create fails;
        /// width and height are not checked here. The result owns its new handle.
        /// </summary>
        public static DCFMovieRgbData Create(uint width, uint height, IntPtr bgrArray, DCFMovieImageInfo imageInfo)
        {
            if (bgrArray == IntPtr.Zero)
            {
                return null;
            }
            if (imageInfo == null)
            {
                return null;
            }
            IntPtr ret;
            // Only the handle of imageInfo is passed, so the caller still owns and disposes that
            // wrapper.
            VPPError error = (VPPError)VPPKit.VPPImageGenerator_CreateRGBData(width, height, bgrArray, imageInfo.VppImageInfo, out ret);
            if (error != VPPError.kVPPError_NoError)
            {
                return null;
            }
            return new DCFMovieRgbData(ret, false);
        }

        private DCFMovieRgbData(IntPtr vppRgbData, bool isNoCopy)
        {
            this.vppRgbData = vppRgbData;
            this.isNoCopy = isNoCopy;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed == true)
            {
                return;
            }

            // Only wrappers made by Create release the handle; a no-copy wrapper is just marked as
            // disposed.
            if (this.isNoCopy == false)
            {
                VPPKit.VPPRGBData_Release(this.vppRgbData);
                this.vppRgbData = IntPtr.Zero;
            }
            this.disposed = true;
        }

        ~DCFMovieRgbData()
        {
            this.Dispose(false);
        }
    }
}
