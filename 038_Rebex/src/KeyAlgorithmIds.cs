using Rebex.Security.Cryptography;namespace qkgxu;internal static class KeyAlgorithmIds{public const AsymmetricKeyAlgorithmId Extended=(AsymmetricKeyAlgorithmId)9;}
