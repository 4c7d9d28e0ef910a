using System.Collections.Generic;

namespace RENRATO.DMS.ExportGlobals
{
    /// <summary>
    /// List the export scopes
    /// </summary>
    public enum ExportScope {None, CurrentPage , AllPages, Selection};

    /// <summary>
    /// List supported export formats
    /// </summary>
    public enum ExportFormat { None, CSV, XML, HTML, EXCEL, DOC, PDF}    
}
