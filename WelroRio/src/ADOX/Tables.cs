/*
 * Declares the ADOX table collection, used only to append a prepared table object.
 */
using ADODB;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ADOX
{
    [ComImport, Guid("00000611-0000-0010-8000-00AA006D2EA4"), DefaultMember("Item"), TypeIdentifier]
    public interface Tables : ADOX._Collection
    {
        /// <summary>
        /// Item is marshalled as a VARIANT holding the table.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item);
    }
}
