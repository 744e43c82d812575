/*
 * Block cipher mode selector for ECB, CBC, CTR or GCM, where zero means none.
 */
namespace tvxml
{
    internal enum CipherModeKind
    {
        None = 0,
        Ecb = 1,
        Cbc = 2,
        Ctr = 3,
        Gcm = 4,
    }
}
