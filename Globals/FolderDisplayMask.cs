/*
 * Flag mask for folder display; None is 0 and PublicFolder is bit 1.
 */
using System;

namespace RENRATO.DMS.Globals
{
    [FlagsAttribute]
    public enum FolderDisplayMask
    {
        None=0,
        PublicFolder=1,
        
    }
}
