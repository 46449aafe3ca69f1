/*
 * Counts open instances in one static counter so that code can ask IsLocked whether any scope,
 * such as a using block, is still active; each constructor adds one and that instance's first
 * Dispose removes it.
 */
using System;

namespace Selnevel.Jalletor.App.Utility
{
    public class DAPLockCmbSortSelectedIndexChanged : IDisposable
    {
        #region Locks
        private const int UNLOCKEDCOUNT = 0;
        /// <summary>
        /// Shared by all instances and threads, so scopes nest: with two open the count is 2, and
        /// disposing one leaves 1, still locked.
        /// </summary>
        private static int lockCount;
        #endregion

        #region Constructor and Destructor
        public DAPLockCmbSortSelectedIndexChanged()
        {
            System.Threading.Interlocked.Increment(ref lockCount);
        }
        #endregion

        #region To Dispose Unmanaged Resources Releated code
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            // Stops a repeated Dispose from decrementing the shared count twice.
            if (disposed) return;

            if (disposing)
            {
                System.Threading.Interlocked.Decrement(ref lockCount);
            }

            disposed = true;
        }
        ~DAPLockCmbSortSelectedIndexChanged()
        {
            Dispose(false);
        }
        #endregion

        #region Static Members
        public static bool IsLocked()
        {
            return !(lockCount.Equals(UNLOCKEDCOUNT));
        }
        private bool disposed; 
        #endregion
    }
}
