/*
 * Navigation targets 0–8. The Focus names, Left and Right are aliases, so Left equals Prev (1) and
 * Right equals Next (2), and one switch cannot list both names of a pair.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPClickedGo {
        First = 0,
        Prev = 1,
        Next = 2,
        Last = 3,
        Up = 4,
        Down = 5,
        MoveTo = 6,
        FileTo = 7,
        Current = 8,
        FocusFirst = First,
        FocusPrev = Prev,
        FocusNext = Next,
        FocusLast = Last,
        Left = Prev,
        Right = Next,
    }
}
