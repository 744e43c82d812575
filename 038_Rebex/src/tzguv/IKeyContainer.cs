/*
 * Provides a key as CspParameters, as atias parameters, or exported as kdffz, optionally including
 * the private key.
 */
namespace tzguv;

internal interface IKeyContainer
{
    System.Security.Cryptography.CspParameters GetCspParameters();
    atias GetKeyParameters();
    kdffz ExportKey(bool includePrivateKey);
}
