using System.Runtime.CompilerServices;

// The tests drive the batch through its own controller and converter.
[assembly: InternalsVisibleTo("RawMovieBatch.Tests")]
