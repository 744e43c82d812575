// Moved from Rebex.Security.Cryptography.Pkcs.cs (which waits on other classes), so that PrivateKeyInfo.Save can take it.
namespace Rebex.Security.Cryptography.Pkcs
{
    public enum PrivateKeyFormat : int
    {
        Base64Pkcs8 = 0,
        Putty = 1,
        OpenSsh = 2,
        RawPkcs8 = 3,
        NewOpenSsh = 4,
        PPK3 = 5,
    }
}
