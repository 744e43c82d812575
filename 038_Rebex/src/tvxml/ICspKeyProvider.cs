/*
 * Supplies CSP parameters, a key handle, and a key with or without its private part.
 */
using System.Security.Cryptography;
namespace tvxml
{
    internal interface ICspKeyProvider
    {
        CspParameters GetCspParameters();
        bvqng GetKeyHandle();
        mhunf GetKey(bool includePrivate);
    }
}
