using System;
using System.Windows.Forms;

namespace RENRATO.DMS.WriterFramework
{
    /// <summary>
    /// The borderless host form on which EXCELWriter lays out its off-screen grid before export.
    /// </summary>
    public class frmTest : Form
    {
    }
}
