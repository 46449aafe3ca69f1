using Selnevel.Jalletor.Dsf.DPPMWare;

namespace RAWBurstModeTool
{
    public partial class MainController
    {
        /// <summary>
        /// Whether a result code of the engine is an error.
        /// </summary>
        private static bool IsError(uint result)
        {
            return DPPMWare.IsError(result);
        }
    }
}
