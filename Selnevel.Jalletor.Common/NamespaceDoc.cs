namespace Selnevel.Jalletor.Common
{
	/// <summary>
	/// Selnevel.Jalletor.Common: the suite's shared library. Its types live in the sub-namespaces
	/// (Utility, Win32, ...); programs that import this namespace itself (SaveBatch's Program) find
	/// it through this documentation holder until a type of its own lands here.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}
