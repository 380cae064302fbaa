/*
 * Declares the minimal late-bound ADO connection interfaces this program needs: a connection
 * string, an error description, and opening and closing a connection. ComImport and TypeIdentifier
 * make each interface a local COM type that the runtime matches to the real one by its GUID.
 */
namespace ADODB
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Reflection;

    /// <summary>
    /// Base connection interface; the GUID must match the COM interface exactly, or casting a live
    /// connection object to it fails.
    /// </summary>
    [ComImport, Guid("00000515-0000-0010-8000-00AA006D2EA4"), DefaultMember("ConnectionString"), TypeIdentifier]
    public interface Connection15 : _ADO
    {
        [DispId(0)]
        string ConnectionString { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// Exposes only the text of an ADO error through the default dispatch member.
    /// </summary>
    [ComImport, Guid("00000500-0000-0010-8000-00AA006D2EA4"), DefaultMember("Description"), TypeIdentifier]
    public interface Error
    {
        [DispId(0)]
        string Description { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
    /// <summary>
    /// Hides the inherited ConnectionString with new, keeping the same DispId 0; the dispatch IDs 5
    /// and 10 must equal those of the COM library.
    /// </summary>
    [ComImport, Guid("00000550-0000-0010-8000-00AA006D2EA4"), DefaultMember("ConnectionString"), TypeIdentifier]
    public interface _Connection : Connection15
    {
        [DispId(0)]
        new string ConnectionString { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void Close();
        /// <summary>
        /// Omitted arguments are sent as empty strings and Options -1.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        void Open([In, MarshalAs(UnmanagedType.BStr)] string ConnectionString = "", [In, MarshalAs(UnmanagedType.BStr)] string UserID = "", [In, MarshalAs(UnmanagedType.BStr)] string Password = "", [In] int Options = -1);
    }
}
