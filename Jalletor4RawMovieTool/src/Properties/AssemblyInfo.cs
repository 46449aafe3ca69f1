using System.Runtime.CompilerServices;

// The tool's controllers are internal; its tests drive them directly.
[assembly: InternalsVisibleTo("RawMovieTool.Tests")]
