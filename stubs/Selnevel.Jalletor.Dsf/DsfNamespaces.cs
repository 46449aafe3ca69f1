// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) namespaces that the App's files import but
// take no type from: declared here so that those using directives resolve.
namespace Selnevel.Dsf
{
}

namespace Selnevel.Dsf.Image
{
}

namespace Selnevel.Jalletor.Common.Dsf
{
}

namespace Selnevel.Jalletor.DsfCommonFramework.Utility
{
}

namespace Selnevel.Jalletor.Dsf.App.Export
{
}

namespace Selnevel.Jalletor.Dsf.Application.Model.Impl
{
}

namespace Selnevel.Jalletor.Dsf.Assemble
{
}

namespace Selnevel.Jalletor.Dsf.BizLogic.Color
{
}

namespace Selnevel.Jalletor.Dsf.BizLogic.History
{
}

namespace Selnevel.Jalletor.Dsf.BizLogic.Movie
{
}

namespace Selnevel.Jalletor.Dsf.Center
{
}

namespace Selnevel.Jalletor.Dsf.Command
{
}

namespace Selnevel.Jalletor.Dsf.Common.Mediators
{
}

namespace Selnevel.Jalletor.Dsf.DPPM
{
}

namespace Selnevel.Jalletor.Dsf.Design
{
}

namespace Selnevel.Jalletor.Dsf.Framework
{
}

namespace Selnevel.Jalletor.Dsf.Image.Common
{
}

namespace Selnevel.Jalletor.Dsf.Image.Correction
{
}

namespace Selnevel.Jalletor.Dsf.Image.DevParam
{
}

namespace Selnevel.Jalletor.Dsf.Image.Layout
{
}

namespace Selnevel.Jalletor.Dsf.Image.PropertyBits
{
}

namespace Selnevel.Jalletor.Dsf.Image.Similarity
{
}

namespace Selnevel.Jalletor.Dsf.Image.Source
{
}

namespace Selnevel.Jalletor.Dsf.Image.Subject
{
}

namespace Selnevel.Jalletor.Dsf.Image.Thumbnail
{
}

namespace Selnevel.Jalletor.Dsf.Imaging
{
}

namespace Selnevel.Jalletor.Dsf.Internal
{
}

namespace Selnevel.Jalletor.Dsf.IO.TIFF
{
}

namespace Selnevel.Jalletor.Dsf.Manager
{
}

namespace Selnevel.Jalletor.Dsf.Message
{
}

namespace Selnevel.Jalletor.Dsf.Plugin.Data
{
}

namespace Selnevel.Jalletor.Dsf.Property
{
}

namespace Selnevel.Jalletor.Dsf.String
{
}

namespace Selnevel.Jalletor.Dsf.View
{
}
