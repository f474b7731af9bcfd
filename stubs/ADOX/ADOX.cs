// Stand-in for the COM interop assemblies of Microsoft ADO Extensions (ADOX) and ADO (ADODB), which are
// Windows COM libraries with no package here. Each class creates the COM object of the same ProgID, as the
// interop class does; where COM is missing (Mono on Linux) that creation throws.
using System;

namespace ADOX
{
    public class Table
    {
        private readonly object comObject = Activator.CreateInstance(Type.GetTypeFromProgID("ADOX.Table", true));
    }
}

namespace ADODB
{
    public class Connection
    {
        private readonly object comObject = Activator.CreateInstance(Type.GetTypeFromProgID("ADODB.Connection", true));
    }
}
