/*
 * Wraps a native Exif-data handle so that the handle is released once, on Dispose or by the
 * finalizer. Create returns null for a zero handle; otherwise the new wrapper owns the handle, and
 * the disposed flag makes later Dispose calls do nothing.
 */
using System;

using Selnevel.Jalletor.Dcf.Utility.VPP;

namespace Selnevel.Jalletor.Dcf.Model
{
    public class DCFMovieExifData : IDisposable
    {
        private bool disposed = false;

        public IntPtr VppExifData { get { return this.vppExifData; } }

        private IntPtr vppExifData = IntPtr.Zero;

        public static DCFMovieExifData Create(IntPtr vppExifData)
        {
            if (vppExifData == IntPtr.Zero)
            {
                return null;
            }

            return new DCFMovieExifData(vppExifData);
        }

        private DCFMovieExifData(IntPtr vppExifData)
        {
            this.vppExifData = vppExifData;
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

            // The release runs on both the Dispose path and the finalizer path. The field is then
            // zeroed so the property no longer exposes a released handle.
            VPPKit.VPPImageAccessor_VPPIHLExifDataEx_Release(this.vppExifData);
            this.vppExifData = IntPtr.Zero;

            this.disposed = true;
        }

        ~DCFMovieExifData()
        {
            this.Dispose(false);
        }
    }
}
