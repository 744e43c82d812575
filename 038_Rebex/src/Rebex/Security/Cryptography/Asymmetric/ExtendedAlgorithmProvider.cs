/*
 * Picks an asymmetric algorithm provider by name, accepting only names that begin with "rsa". The
 * .NET CSP provider is tried first, and the managed RSA provider is the fallback. When a CSP
 * provider is found, it is wrapped so that each key it creates from a private key, from a public
 * key or by generation comes back inside a CertificateKeyAlgorithm.
 */
using System;

namespace Rebex.Security.Cryptography.Asymmetric
{
    internal class ExtendedAlgorithmProvider : Rebex.Security.Cryptography.Interfaces.IAsymmetricAlgorithmProvider
    {
        private readonly DotNetCspAsymmetricAlgorithmProvider _provider;

        private ExtendedAlgorithmProvider(DotNetCspAsymmetricAlgorithmProvider provider)
        {
            _provider = provider;
        }

        public static Interfaces.IAsymmetricAlgorithmProvider TryGetProvider(string name)
        {
            // The ordinal comparison makes the prefix match case-sensitive, and a null name also
            // yields null.
            if (name == null || !name.StartsWith("rsa", StringComparison.Ordinal))
            {
                return null;
            }

            var provider = DotNetCspAsymmetricAlgorithmProvider.TryGetProvider(name);
            if (provider == null)
            {
                // The managed fallback provider is returned as it is, without the
                // CertificateKeyAlgorithm wrapping.
                return RSAManaged.TryGetProvider(name);
            }

            return new ExtendedAlgorithmProvider(provider);
        }

        Rebex.Security.Cryptography.Interfaces.IAsymmetricAlgorithm Rebex.Security.Cryptography.Interfaces.IAsymmetricAlgorithmProvider.CreateFromPrivateKey(Rebex.Security.Cryptography.Pkcs.PrivateKeyInfo privateKey)
        {
            var dotnet_algorithm = _provider.CreateFromPrivateKey(privateKey);
            // For a private key, the created algorithm fills both constructor arguments; the
            // public-key path passes null as the second.
            return new CertificateKeyAlgorithm(dotnet_algorithm, dotnet_algorithm);
        }

        Rebex.Security.Cryptography.Interfaces.IAsymmetricAlgorithm Rebex.Security.Cryptography.Interfaces.IAsymmetricAlgorithmProvider.CreateFromPublicKey(Rebex.Security.Cryptography.Pkcs.PublicKeyInfo publicKey)
        {
            var dotnet_algorithm = _provider.CreateFromPublicKey(publicKey);
            return new CertificateKeyAlgorithm(dotnet_algorithm, null);
        }

        Rebex.Security.Cryptography.Interfaces.IAsymmetricAlgorithm Rebex.Security.Cryptography.Interfaces.IAsymmetricAlgorithmProvider.GenerateKey()
        {
            var dotnet_algorithm = _provider.GenerateKey();
            return new CertificateKeyAlgorithm(dotnet_algorithm, dotnet_algorithm);
        }
    }
}
