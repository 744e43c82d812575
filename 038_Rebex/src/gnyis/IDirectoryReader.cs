/*
 * Directory reader that yields one entry per ReadEntry call.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace gnyis
{
    internal interface IDirectoryReader : upsed
    {
        uvvga ReadEntry();
    }
}
