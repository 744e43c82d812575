/*
 * Lists three Argon2 variants with fixed numeric values from 0 to 2.
 */
namespace Rebex.Security.Cryptography
{
    public enum Argon2Type
    {
        Argon2d = 0,
        Argon2i = 1,
        Argon2id = 2,
    }
}
