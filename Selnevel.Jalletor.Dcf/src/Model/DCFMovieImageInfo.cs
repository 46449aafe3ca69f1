/*
 * Wraps a native image-info handle so that the handle is released once, on Dispose or by the
 * finalizer. Create returns null for a zero handle. DCFMovieRgbData both consumes these wrappers
 * and hands out new ones.
 */
using System;

using Selnevel.Jalletor.Dcf.Utility.VPP;

namespace Selnevel.Jalletor.Dcf.Model
{
    public class DCFMovieImageInfo : IDisposable
    {
        private bool disposed = false;

        public IntPtr VppImageInfo { get { return this.vppImageInfo; } }

        private IntPtr vppImageInfo = IntPtr.Zero;

        public static DCFMovieImageInfo Create(IntPtr vppImageInfo)
        {
            if (vppImageInfo == IntPtr.Zero)
            {
                return null;
            }

            return new DCFMovieImageInfo(vppImageInfo);
        }

        private DCFMovieImageInfo(IntPtr vppImageInfo)
        {
            this.vppImageInfo = vppImageInfo;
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

            // The release runs whether Dispose or the finalizer got here. The field is then zeroed
            // so VppImageInfo no longer exposes a released handle.
            VPPKit.VPPImageInfo_Release(this.vppImageInfo);
            this.vppImageInfo = IntPtr.Zero;

            this.disposed = true;
        }

        ~DCFMovieImageInfo()
        {
            this.Dispose(false);
        }
    }
}
