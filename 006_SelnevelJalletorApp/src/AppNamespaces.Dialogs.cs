// Namespaces that first-commit files of the dialogs, custom controls and utilities import but from
// which they use no type that is missing: declared here so that those using directives resolve.
// (Names that would hide another namespace from the App's files, such as App.Layout, App.View.Common,
// App.View.Utility or Common.Utility.File, are not declared: those unused using lines were dropped.)
// A nested name declares its parents too (DapCommonFramework.Util, DapServiceFramework.Service).
namespace Selnevel.Jalletor.App.SystemCall.System.Drawing
{
}

namespace Selnevel.Jalletor.Common.View.Layout
{
}

namespace Selnevel.Jalletor.Common.Storage
{
}

namespace Selnevel.Jalletor.App.ToolbarItem
{
}

namespace Selnevel.Jalletor.App.ColorManagement.View.Dialog
{
}

namespace Selnevel.Jalletor.App.ResourceDataAccess
{
}

namespace Selnevel.Jalletor.App.View.ParticularControls
{
}

namespace Selnevel.Jalletor.Hsp.DPPMWare.Impl
{
}

namespace DapCommonFramework.Util.WindowUtil
{
}

namespace DapServiceFramework.Service.DialogManager
{
}

namespace Selnevel.Jalletor.App.View.Controls
{
}

namespace Selnevel.Jalletor.Common.Base
{
}

namespace Selnevel.Jalletor.Common.Session
{
}

namespace Selnevel.Jalletor.Common.Data
{
}

namespace Selnevel.Jalletor.Common.Model
{
}

namespace Selnevel.Jalletor.App.Data.Define
{
}

namespace Selnevel.Jalletor.App.View.CustomControl.Define
{
}

namespace Selnevel.Jalletor.App.View.CustomControl.SettingDlgSubPanel.Presenter
{
}

namespace Selnevel.Jalletor.App.View.General.CustomControl.SettingDlgSubPanel.Color
{
}

namespace Selnevel.Jalletor.App.View.Util
{
}

namespace Selnevel.Eos.App.Di.Base
{
}

namespace Selnevel.Jalletor.App.StateMachine
{
}
