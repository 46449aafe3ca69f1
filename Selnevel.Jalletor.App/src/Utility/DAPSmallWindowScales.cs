/*
 * Small-window scales: codes 1–4 are 100–400 percent, while 50 and 150 percent take codes 5 and 6,
 * so numeric order is not scale order.
 */
namespace Selnevel.Jalletor.App.Utility {
    public enum DAPSmallWindowScales {
        Scale100 = 1,
        Scale200 = 2,
        Scale300 = 3,
        Scale400 = 4,
        Scale50 = 5,
        Scale150 = 6,
    }
}
