/*
 * Algorithm identifiers made by casting the integers 9 and 10 to the library's enum type.
 */
using Rebex.Security.Cryptography;

namespace xaaom;

internal static class hvycn
{
    public const AsymmetricKeyAlgorithmId wavhp = (AsymmetricKeyAlgorithmId)9;

    public const AsymmetricKeyAlgorithmId aqali = (AsymmetricKeyAlgorithmId)10;
}
