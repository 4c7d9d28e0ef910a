/*
 * Integer constants for the CD/DVD burner code, kept as plain int constants in sealed classes. One
 * set covers message kinds from none to done (0–4), the other gives one value per device state
 * (0–11).
 */
namespace RENRATO.DMS.CDDVDBurner
{
    // Define some general constants that should be used.
    public sealed class CDDVDGeneralConstants
    {
        public const int MTNONE = 0;
        public const int MTINFO = 1;
        public const int MTWARNING = 2;
        public const int MTERROR = 3;
        public const int MTDONE = 4;
    }

    // Define one constant for each possible device state.
    public sealed class CDDVDDeviceState
    {
        /// <summary>
        /// CS_IDLE is 0, so an int field never assigned compares equal to the idle state.
        /// </summary>
        public const int CS_IDLE = 0;
        public const int CS_WRITING = 1;
        public const int CS_ERASING = 2;
        public const int CS_BACKGROUNDFORMAT = 3;
        public const int CS_CLOSINGTRACK = 4;
        public const int CS_PREPARING = 5;
        public const int CS_ABORTING = 6;
        public const int CS_IMPORTINGSESSION = 7;
        public const int CS_BURNERROR_ABORTING = 8;
        public const int CS_VERIFYING = 9;
        public const int CS_CLOSINGDISC = 10;
        public const int CS_GEN_SM_REFERENCES = 11;
    }
}
