/*
 * Declares the ADOX column collection, which appends columns by name with an optional type and
 * size, and the key-type values that key appends take.
 */
using ADODB;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;

namespace ADOX
{
    [ComImport, Guid("0000061D-0000-0010-8000-00AA006D2EA4"), DefaultMember("Item"), TypeIdentifier]
    public interface Columns : ADOX._Collection
    {
        /// <summary>
        /// If Type is omitted, the column is added as adVarWChar; an omitted DefinedSize is sent as
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030001)]
        void Append([In, MarshalAs(UnmanagedType.Struct)] object Item, [In, Optional, DefaultParameterValue(DataTypeEnum.adVarWChar)] DataTypeEnum Type, [In, Optional, DefaultParameterValue(0)] int DefinedSize);
    }

    /// <summary>
    /// The numbers 1 to 3 are sent to COM as they are and must keep these values.
    /// </summary>
    [TypeIdentifier("00000600-0000-0010-8000-00aa006d2ea4", "ADOX.KeyTypeEnum")]
    public enum KeyTypeEnum
    {
        adKeyPrimary = 1,
        adKeyForeign = 2,
        adKeyUnique = 3
    }
}
