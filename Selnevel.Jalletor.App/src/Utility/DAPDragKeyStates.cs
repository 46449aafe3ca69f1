/*
 * Single-bit button and modifier states that combine by OR, so LeftButton|ShiftKey is 0x0005; the
 * bits match Windows Forms DragEventArgs.KeyState.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPDragKeyStates {
        LeftButton = 0x0001,
        RightButton = 0x0002,
        ShiftKey = 0x0004,
        ControlKey = 0x0008,
        MiddleButton = 0x0010,
        AltKey = 0x0020,
    }
}
