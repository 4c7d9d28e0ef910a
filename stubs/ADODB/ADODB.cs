// Stands in for Microsoft ADO (ADODB): only Recordset, the type that the engine's Execute
// (idms20's CDBClass, CMasterDBClass, CLocationDXSWriterClass) returns. No caller reads a member of
// it; the stand-in engine builds one over the DataTable that its query produced.
using System.Data;

namespace ADODB
{
    public class Recordset
    {
        private readonly DataTable moTable;

        public Recordset(DataTable poTable)
        {
            moTable = poTable;
        }
    }
}
