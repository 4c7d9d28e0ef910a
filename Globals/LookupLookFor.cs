/*
 * Flag set of lookup targets, one bit per kind, combined with bitwise OR.
 */
using System;

namespace RENRATO.DMS.Globals
{
    [FlagsAttribute]
    public enum LookupLookFor
    {
		None=0,
        Entity = 1,
        Documents=2,
        DocumentTypes=4,
        Stacks=8,
        Users=16,
        Groups=32,
        SpecialGroups=64,
        Roles=128,
		SecurityLabels=256,
		AllCustomEntities=512,
		Folder=1024,
		DataCard=2048,
		/// <summary>
		/// Equals 16|32 = 48; a HasFlag test against it needs both bits set.
		/// </summary>
		SecurityPrincipals=Users|Groups,
    }
}
