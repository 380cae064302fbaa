/*
 * Declares the part of the ADOX COM catalog this program works with: a Catalog with its Tables and
 * ActiveConnection, a Table with its Columns, Name and Keys, and a Column with its name, size,
 * type, parent catalog and properties. Calls on these interfaces have no C# body; the runtime
 * dispatches them to the COM object by each member's DispId, so the GUIDs and DispIds must stay
 * exactly as the type library defines them. CoClass links each interface to an empty class
 * carrying the creatable class's GUID, which lets code write new Catalog() to create the COM
 * object.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ADOX
{
    // Declarations of the ADOX type library that Database_cnt and Database_Cap call. There is no COM on
    // the machines this builds on, so nothing here runs against it.
    [ComImport, Guid("00000512-0000-0010-8000-00AA006D2EA4"), TypeIdentifier]
    public interface _Collection
    {
        /// <summary>
        /// Count is the only member declared; the DispId on the property and on its getter is the
        /// number the call is dispatched by.
        /// </summary>
        [DispId(0x60020000)]
        int Count { [DispId(0x60020000)] [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    /// <summary>
    /// These numbers go to COM unchanged and must match ADOX's own numbering.
    /// </summary>
    [TypeIdentifier("00000600-0000-0010-8000-00aa006d2ea4", "ADOX.DataTypeEnum")]
    public enum DataTypeEnum
    {
        adInteger = 3,
        adDouble = 5,
        adDate = 7,
        adVarWChar = 202,
        adLongVarBinary = 205
    }

    /// <summary>
    /// Through the CoClass attribute, new Catalog() creates the COM class whose GUID is on
    /// CatalogClass and returns it as this interface.
    /// </summary>
    [ComImport, Guid("00000603-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(CatalogClass)), TypeIdentifier]
    public interface Catalog
    {
        [DispId(0)]
        Tables Tables { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The getter returns a VARIANT marshalled as object, while the setter marshals the value
        /// passed in as an IDispatch interface.
        /// </summary>
        [DispId(1)]
        object ActiveConnection { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [param: In, MarshalAs(UnmanagedType.IDispatch)] [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
    }

    /// <summary>
    /// A ComImport class has no members of its own; it only supplies the GUID the runtime uses to
    /// create the COM object.
    /// </summary>
    [ComImport, Guid("00000602-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None)]
    public class CatalogClass
    {
    }

    [ComImport, Guid("00000610-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(TableClass)), TypeIdentifier]
    public interface Table
    {
        [DispId(0)]
        Columns Columns { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Names cross to COM as BSTR strings in both directions.
        /// </summary>
        [DispId(1)]
        string Name { [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(1)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)]
        Keys Keys { [DispId(4)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("00000609-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None)]
    public class TableClass
    {
    }

    [ComImport, Guid("0000061C-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(ColumnClass)), TypeIdentifier]
    public interface Column
    {
        [DispId(0)]
        string Name { [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] [DispId(0)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)]
        int DefinedSize { [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(3)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Type is read and set as a DataTypeEnum, whose numbers reach COM unchanged.
        /// </summary>
        [DispId(5)]
        DataTypeEnum Type { [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] get; [param: In] [DispId(5)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)]
        Catalog ParentCatalog { [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [param: In, MarshalAs(UnmanagedType.Interface)] [DispId(6)] [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)]
        Properties Properties { [DispId(7)] [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("0000061B-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None)]
    public class ColumnClass
    {
    }
}
