// Namespaces that files of the App import but from which they use no type that is
// missing (what those files use comes from the engine and the App's other namespaces). They are
// declared here so that those using directives resolve. (Ten Controller files also imported
// Selnevel.Jalletor.App.Message or App.Utility.Message: a namespace of that name would hide
// System.Windows.Forms.Message from every file of the App, so those using lines were dropped.)
namespace Selnevel.Jalletor.App.Controller.Async
{
}

namespace Selnevel.Jalletor.App.Controller.AsyncThread
{
}

namespace Selnevel.Jalletor.App.View.Window
{
}

namespace Selnevel.Jalletor.App.ViewModel.Command
{
}

namespace Selnevel.Jalletor.App.BusinessLogic.Define
{
}

namespace Selnevel.Jalletor.App.BusinessLogic.Utility
{
}
