// Stand-in for the RAW engine's (Selnevel.Jalletor.Dsf) namespaces that the App's files import but
// take no type from: declared here so that those using directives resolve. A namespace with no type is not
// written into the assembly, so each holds one internal marker type (no caller can see it or clash with it).
namespace Selnevel.Dsf
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Dsf.Image
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Common.Dsf
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.DsfCommonFramework.Utility
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.App.Export
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Application.Model.Impl
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Assemble
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.BizLogic.Color
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.BizLogic.History
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.BizLogic.Movie
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Center
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Command
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Common.Mediators
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.DPPM
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Design
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Framework
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Image.Common
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Image.Correction
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Image.DevParam
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Image.Layout
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Image.PropertyBits
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Image.Similarity
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Image.Source
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Image.Subject
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Image.Thumbnail
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Imaging
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Internal
{
	internal static class NamespaceMarker
	{
	}
}


namespace Selnevel.Jalletor.Dsf.Manager
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Message
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Plugin.Data
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Property
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.String
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.View
{
	internal static class NamespaceMarker
	{
	}
}

namespace Selnevel.Jalletor.Dsf.Defaults
{
	internal static class NamespaceMarker
	{
	}
}
