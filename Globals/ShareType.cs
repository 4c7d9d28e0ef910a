/*
 * Share type codes from Disk 0 through IPC 3, plus Special as the int sign bit.
 */
using System;

namespace RENRATO.DMS.Globals
{
    [FlagsAttribute]
    public enum ShareType
    {
        Disk=0, 
        Printer=1, 
        Device=2, 
        IPC=3, 
        Special=-0x80000000
    }
}
