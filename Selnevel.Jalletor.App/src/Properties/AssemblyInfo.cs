using System.Runtime.CompilerServices;

// The App's classes are internal; its tests reach them.
[assembly: InternalsVisibleTo("Jalletor.Tests")]
