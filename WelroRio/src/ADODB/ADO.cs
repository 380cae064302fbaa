namespace ADODB
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Declarations of the ADO type library that Database_cnt and Database_Cap call. There is no COM on
    // the machines this builds on, so nothing here runs against it.
    [ComImport, Guid("00000534-0000-0010-8000-00AA006D2EA4"), TypeIdentifier]
    public interface _ADO
    {
    }

    [ComImport, Guid("00000550-0000-0010-8000-00AA006D2EA4"), CoClass(typeof(ConnectionClass)), TypeIdentifier]
    public interface Connection : _Connection
    {
    }

    [ComImport, Guid("00000514-0000-0010-8000-00AA006D2EA4"), ClassInterface(ClassInterfaceType.None)]
    public class ConnectionClass
    {
    }
}
