namespace Selnevel.Jalletor.Common.State
{
	/// <summary>
	/// Selnevel.Jalletor.Common.State: App files import this namespace; none of its types is called yet,
	/// so this documentation holder keeps the namespace until a type of its own lands here.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}
