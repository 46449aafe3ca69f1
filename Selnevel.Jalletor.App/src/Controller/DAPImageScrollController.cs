using Selnevel.Jalletor.Dsf.Utility;
using Selnevel.Jalletor.App.View;
using Selnevel.Jalletor.App.Utility;
using Selnevel.Jalletor.Dsf.Image;
using Selnevel.Jalletor.Dsf.Command;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// DAPのコントロールを保持するクラス
    /// </summary>
    class DAPImageScrollController
    {
    }
}
