/*
 * Builds two cursors lazily from resource byte arrays and caches each in a static field, so each
 * resource is read only on the first access of its property and later reads return the same Cursor
 * instance.
 */
using System.IO;
using System.Windows.Input;

namespace Selnevel.Jalletor.Jalletor4DPRAWTool
{
    using Selnevel.Jalletor.Jalletor4DPRAWTool.Properties;
    using System.IO;
    using System.Windows.Input;

    public static class DAPCursors
    {
        #region Fields

        private static Cursor _MoveImageCursor;
        private static Cursor _NavigateCursor;

        #endregion Fields

        #region Properties

        public static Cursor MoveImageCursor
        {
            get
            {
                if (_MoveImageCursor == null)
                {
                    // The Cursor is built from the stream inside the using block and only then is
                    // the stream disposed; a null check on the field is the only guard, so a
                    // failed construction leaves the field null and is retried on the next read.
                    using (var ms = new MemoryStream(Resources.CUR_MOVE_IMAGE))
                    {
                        _MoveImageCursor = new Cursor(ms);
                    }
                }
                return _MoveImageCursor;
            }
        }

        public static Cursor NavigateCursor
        {
            get
            {
                if (_NavigateCursor == null)
                {
                    using (var ms = new MemoryStream(Resources.CUR_NAVIGATE_POINT))
                    {
                        _NavigateCursor = new Cursor(ms);
                    }
                }
                return _NavigateCursor;
            }
        }

        #endregion Properties
    }
}
