/*
 * Declares the ADOX key collection, which adds a key to a table by name, type and column.
 */
using ADODB;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ADOX
{
    [ComImport, Guid("00000623-0000-0010-8000-00AA006D2EA4"), DefaultMember("Item"), TypeIdentifier]
    public interface Keys : ADOX._Collection
    {
        /// <summary>
        /// With no Type, a primary key is appended; RelatedTable and RelatedColumn default to empty
        /// strings, so a key can be added with only a name and a column.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, Optional, DefaultParameterValue(KeyTypeEnum.adKeyPrimary)] ADOX.KeyTypeEnum Type, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Column, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string RelatedTable, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string RelatedColumn);
    }
}
