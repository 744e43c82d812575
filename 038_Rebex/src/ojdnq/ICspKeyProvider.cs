/*
 * Exposes a key's CspParameters, the key as czkjr, and its yrwlu parameters with or without
 * private parts.
 */
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
namespace ojdnq;
internal interface ICspKeyProvider
{
    CspParameters GetCspParameters();
    czkjr GetKey();
    yrwlu GetKeyParameters(bool includePrivate);
}
