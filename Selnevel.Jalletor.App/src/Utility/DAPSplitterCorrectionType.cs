/*
 * Flag values for splitter sides that combine by OR; Left|Bottom is 3.
 */
using System;

namespace Selnevel.Jalletor.App.Utility {
    [FlagsAttribute()]
    public enum DAPSplitterCorrectionType {
        None = 0,
        Left = 1,
        Bottom = 2,
    }
}
