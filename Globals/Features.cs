/*
 * Feature flags with one bit each, so any combination fits in one int; for example
 * Security|Workflow is 128 + 512 = 640.
 */
using System;

namespace RENRATO.DMS.Globals
{
    [FlagsAttribute]
    public enum Features
    {
        UserLogin = 1,
        MultipleDBTypes = 2,
        EventAuditing = 4,
        StackTypes = 8,
        DocumentEncryption = 16,
        DocumentCheckInOut = 32,
        DocumentVersioning = 64,
        Security = 128,
        Assign = 256,
        Workflow = 512,
        WebClient = 1024,
    }
}
