/*
 * Key chords built from Windows Forms Keys flags, so members compare directly with KeyData; Copy
 * is Keys.C (0x43) OR Keys.Control (0x20000), which gives 0x20043.
 */
using System.Windows.Forms;

namespace Selnevel.Jalletor.App.Utility {
    public enum DAPShortcutKeys {
        Cut = Keys.X | Keys.Control,
        Copy = Keys.C | Keys.Control,
        Paste = Keys.V | Keys.Control,
        Undo = Keys.Z | Keys.Control,
        Redo = Keys.Y | Keys.Control,
        /// <summary>
        /// Uses the Right arrow key, not the R key.
        /// </summary>
        CtrlR = Keys.Right | Keys.Control,
        CtrlShiftR = Keys.Right | Keys.Control | Keys.Shift,
        CtrlAltR = Keys.Right | Keys.Control | Keys.Alt,
    }
}
