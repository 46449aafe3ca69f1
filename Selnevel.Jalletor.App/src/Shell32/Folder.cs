/*
 * COM interop declaration for the Windows Shell Folder interface, exposing only its Title
 * property, which is also its default member. The Title getter marshals the COM BStr into a
 * managed string.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Shell32
{
    [TypeIdentifier]
    [Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
    [DefaultMember("Title")]
    [ComImport]
    public interface Folder
    {
        [DispId(0)]
        string Title
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
