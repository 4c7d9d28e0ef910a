/*
 * Flag set of application states; combined with OR, LoggedIn|DBOpened equals 3.
 */
using System;

namespace RENRATO.DMS.Globals
{
    [FlagsAttribute]
    public enum AppState
    {
        None = 0,
        LoggedIn = 1,
        DBOpened = 2,
    }
}
