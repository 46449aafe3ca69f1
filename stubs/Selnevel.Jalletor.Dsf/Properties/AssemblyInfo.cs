// Stand-in engine assembly: lets the Dcf tests build image objects the way the image list does.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Selnevel.Jalletor.Dcf.Tests")]
