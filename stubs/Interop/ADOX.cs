// Stand-in for Microsoft ADOX (ADO Extensions, a Windows COM library), written from this
// project's calls: only Catalog.Create, which makes a new Access (.mdb) file. Creating that
// file needs Windows' Jet engine, which cannot run here, so Create throws.
using System;

namespace ADOX
{
    public class Catalog
    {
        public object Create(string ConnectString)
        {
            throw new NotSupportedException("Creating an Access database needs Windows' Jet engine (ADOX), which is not available here.");
        }
    }
}
