/*
 * Declares ADOX property access: a collection indexed by a VARIANT, and a property whose default
 * member reads or writes its value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ADOX
{
    [ComImport, Guid("00000504-0000-0010-8000-00AA006D2EA4"), TypeIdentifier]
    public interface Properties : ADOX._Collection
    {
        /// <summary>
        /// The index is marshalled as a VARIANT, so a name or a numeric position can be passed.
        /// </summary>
        [DispId(0)]
        ADOX.Property this[[In, MarshalAs(UnmanagedType.Struct)] object Item] { [return: MarshalAs(UnmanagedType.Interface)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    [ComImport, DefaultMember("Value"), Guid("00000503-0000-0010-8000-00AA006D2EA4"), TypeIdentifier]
    public interface Property
    {
        /// <summary>
        /// Value travels as a VARIANT in both directions, so callers must cast what they read.
        /// </summary>
        [DispId(0)]
        object Value { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.Struct)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }
}
