/*
 * Holds a focus image, a list of selected images and a list of IDs still waiting to be confirmed,
 * all guarded by one ReaderWriterLock. Set replaces all three and resets the completion flag. Each
 * Check call removes one ID, and the flag latches true once the list is empty. Until then, the
 * getters return null or an empty array instead of the stored images. A new batch needs a fresh
 * Set before its Check calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Selnevel.Jalletor.Dsf.Image;

namespace Selnevel.Jalletor.Dcf.Utility
{
    public class DCFValidation
    {
        private ReaderWriterLock updateImageLock = new ReaderWriterLock();
        private List<UInt64> checkThumbnailIDList = new List<UInt64>();
        private List<DSFImage> selectedImageList = new List<DSFImage>();     // "適用対象"のリスト
        private DSFImage focusImage = null;
        private bool checkFlag = false;        // 有効性確認完了

        /// <summary>
        /// Neither images nor vals may be null, because the List constructor throws
        /// ArgumentNullException. With no vals, the first Check call of any value completes
        /// validation.
        /// </summary>
        public void Set(DSFImage image, DSFImage[] images, params UInt64[] vals)
        {
            try
            {
                this.updateImageLock.AcquireWriterLock(-1);
                this.focusImage = image;
                this.selectedImageList = new List<DSFImage>(images);
                this.checkThumbnailIDList = new List<UInt64>(vals);
                this.checkFlag = false;
            }
            finally
            {
                this.updateImageLock.ReleaseWriterLock();
            }
        }

        public void Clear()
        {
            // This passes no IDs, so the flag stays false until the next Check call, which then
            // sets it true with nothing to return.
            this.Set(null, new DSFImage[] { });
        }


        public bool Check(ulong value)
        {
            // Once true, the flag is returned without taking the lock or removing anything until
            // the next Set.
            if (this.checkFlag)
            {
                return true;
            }
            try
            {
                this.updateImageLock.AcquireWriterLock(-1);
                // Remove drops only the first match, and unknown values do nothing. For {5,5,7},
                // Check(5) leaves {5,7} and returns false, Check(7) leaves {5}, and Check(5)
                // empties the list and returns true.
                this.checkThumbnailIDList.Remove(value);
                this.checkFlag = (this.checkThumbnailIDList.Count == 0);

                return this.checkFlag;
            }
            finally
            {
                this.updateImageLock.ReleaseWriterLock();
            }
        }

        public DSFImage GetFocusImage()
        {
            try
            {
                this.updateImageLock.AcquireReaderLock(-1);
                try
                {
                    return (this.checkFlag) ? this.focusImage : null;
                }
                finally
                {
                    this.updateImageLock.ReleaseReaderLock();
                }
            }
            catch
            {
                // A failure to take the reader lock gives null, the same as incomplete validation.
                return null;
            }
        }

        public DSFImage[] GetSelectedImageList()
        {
            try
            {
                this.updateImageLock.AcquireReaderLock(-1);
                try
                {
                    // ToArray returns a new array, so callers cannot change the stored list
                    // through it.
                    return (this.checkFlag) ? this.selectedImageList.ToArray() : new DSFImage[] { };
                }
                finally
                {
                    this.updateImageLock.ReleaseReaderLock();
                }
            }
            catch
            {
                return new DSFImage[] { };
            }
        }
    }
}
