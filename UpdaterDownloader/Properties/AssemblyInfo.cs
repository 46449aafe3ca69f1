using System.Runtime.CompilerServices;

// The updater's classes are internal; its tests reach them.
[assembly: InternalsVisibleTo("UpdaterDownloader.Tests")]
