/*
 * Wraps a native frame-metadata handle so that the handle is released once, on Dispose or by the
 * finalizer. Create returns null for a zero handle; otherwise the new wrapper owns the handle.
 * SaveAsDpx reads the handle through VppFrameMetadata.
 */
using System;

using Selnevel.Jalletor.Dcf.Utility.VPP;

namespace Selnevel.Jalletor.Dcf.Model
{
    public class DCFMovieFrameMetadata : IDisposable
    {
        private bool disposed = false;

        public IntPtr VppFrameMetadata { get { return this.vppFrameMetadata; } }

        private IntPtr vppFrameMetadata = IntPtr.Zero;

        public static DCFMovieFrameMetadata Create(IntPtr vppFrameMetadata)
        {
            if (vppFrameMetadata == IntPtr.Zero)
            {
                return null;
            }

            return new DCFMovieFrameMetadata(vppFrameMetadata);
        }

        private DCFMovieFrameMetadata(IntPtr vppFrameMetadata)
        {
            this.vppFrameMetadata = vppFrameMetadata;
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

            // The release runs whether Dispose or the finalizer got here. Zeroing the field
            // afterwards keeps VppFrameMetadata from handing out a released handle.
            VPPKit.VPPFrameMetaData_Release(this.vppFrameMetadata);
            this.vppFrameMetadata = IntPtr.Zero;

            this.disposed = true;
        }

        ~DCFMovieFrameMetadata()
        {
            this.Dispose(false);
        }
    }
}
