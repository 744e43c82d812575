#if NET6_0_OR_GREATER
using System;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace tzguv
{
    [SupportedOSPlatform("windows")]
    internal class ooaeb : efvub, sqmbq, qvxul, qksrh
    {
        private readonly string parameterSetName;
        private readonly string algorithmName;
        private readonly int keySize;

        /// <summary>
        /// Initializes a new <see cref="ooaeb"/> instance.
        /// </summary>
        /// <param name="hBCryptProviderHandle">
        /// The provider <c>HANDLE</c> to access to a cryptographic provider.
        /// Usually a <see cref="vukcr"/> instance.
        /// </param>
        /// <param name="hBCryptKeyHandle">
        /// The key <c>HANDLE</c> to a particular key pair.
        /// Usually a <see cref="ppsok"/> instance.
        /// </param>
        /// <param name="csp">
        /// The provider serving asymmetric cryptography.
        /// Usually an <see cref="xfteo"/> instance.
        /// </param>
        /// <param name="privateKey">
        /// Indicates whether the key is a private key.
        /// </param>
        public ooaeb(nint hBCryptProviderHandle, nint hBCryptKeyHandle, Func<CspParameters> csp, bool privateKey)
            : base(AsymmetricKeyAlgorithmId.MLDsa, hBCryptProviderHandle, hBCryptKeyHandle, csp, privateKey)
        {
            parameterSetName = rlexg("ParameterSetName");
            algorithmName = "mldsa" + parameterSetName;
            keySize = uvwul.jmlqa(algorithmName);
            if (keySize == 0)
                throw new CryptographicException("Unsupported parameter set.");
        }

        /// <inheritdoc/>
        public string dfznf => algorithmName;

        /// <inheritdoc/>
        public int KeySize => keySize;

        /// <inheritdoc/>
        public override atias kkyep()
        {
            lzrbx();
            var blob = djcck(true, "PQDSAPUBLICBLOB", null, 2048);
            var info = ahkwr.skhpd(0x4B505344, parameterSetName, blob);
            return new atias(qnbce.mjyov(algorithmName), info);
        }

        public byte[] farbc(byte[] hash, skfcs parameters)
        {
            return nqakf(hash, parameters);
        }

        public override byte[] ikltx(byte[] hash, skfcs parameters)
        {
            throw new NotSupportedException();
        }

        public bool gbqxh(byte[] hash, byte[] signature, skfcs parameters)
        {
            return ebtle(hash, signature, parameters);
        }
    }
}
#endif
