/*
 * Encryption algorithm choices coded 1 to 3; zero is unnamed.
 */
namespace RENRATO.DMS.Globals
{
    public enum UIEncryptionTypeEnum
    {
        AES = 1,
        Blowfish = 2,
        TripleDES=3,

    }
}
