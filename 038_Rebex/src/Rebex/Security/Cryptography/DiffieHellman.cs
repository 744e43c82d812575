#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
#pragma warning disable SA1600 // Elements should be documented
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using System;

namespace Rebex.Security.Cryptography;

/// <summary>
/// Diffie-Hellman key exchange algorithm implementation.
/// </summary>
public abstract class DiffieHellman : AsymmetricAlgorithm, IAsymmetricKeyAlgorithm, IPublicKeyProvider, IAsymmetricKeyMaterialDeriver
{
    /// <summary>
    /// Gets the external public key representation in binary form.
    /// </summary>
    /// <returns>The public value used for key exchange.</returns>
    /// <exception cref="CryptographicException">The operation failed.</exception>
    /// <remarks>
    /// The structure of the resulting binary blob is algorithm-specific and should only be
    /// consumed by imported implementation of the same algorithm. Blob format may differ
    /// between algorithm implementations.
    /// </remarks>
    public abstract byte[] GetPublicKey();

    /// <summary>
    /// Imports the specified Diffie-Hellman parameters.
    /// </summary>
    /// <param name="param">Imported Diffie-Hellman parameters.</param>
    public abstract void ImportParameters(DiffieHellmanParameters param);

    /// <summary>
    /// Exports the Diffie-Hellman parameters.
    /// </summary>
    /// <param name="includePrivateParameters">
    /// Specify whether exported parameters should include the private key parameter.
    /// </param>
    /// <returns>
    /// A structure containing the parameters for the Diffie-Hellman algorithm.
    /// </returns>
    public abstract DiffieHellmanParameters ExportParameters(bool includePrivateParameters);
    AsymmetricKeyAlgorithmId IAsymmetricKeyAlgorithm.Algorithm => AsymmetricKeyAlgorithmId.DiffieHellman;

    /// <summary>
    /// Key format identifier for the interface; Diffie-Hellman keys are reported as "dh".
    /// </summary>
    string IAsymmetricKeyAlgorithm.KeyFormat => "dh";

    /// <summary>
    /// The explicit interface members forward to the public virtual ones, so overrides in derived
    /// classes also serve the interfaces.
    /// </summary>
    byte[] IPublicKeyProvider.GetPublicKey()
    {
        return GetPublicKey();
    }

    byte[] IAsymmetricKeyMaterialDeriver.GetSharedSecret(byte[] otherPublicKey)
    {
        return GetSharedSecretKey(otherPublicKey);
    }

    /// <summary>
    /// Initializes a <see cref="DiffieHellman"/> instance with default parameters.
    /// </summary>
    public DiffieHellman()
    {
    }

    /// <summary>
    /// Rejects sizes outside LegalKeySizes, so derived classes must set LegalKeySizesValue before
    /// calling this.
    /// </summary>
    internal void Specialize(int keySize)
    {
        if (!CryptoHelper.IsLegalKeySize(LegalKeySizes, keySize))
            throw new CryptographicException("Unsupported key size ({0}).", keySize.ToString());

        this.KeySizeValue = keySize;
    }

    /// <summary>
    /// Generates the shared secret key from a public key sent by the other party.
    /// </summary>
    /// <param name="otherPublicKey">The public key of the other party.</param>
    /// <returns>Computed shared secret key.</returns>
    /// <exception cref="CryptographicException">The operation failed.</exception>
    public virtual byte[] GetSharedSecretKey(byte[] otherPublicKey)
    {
        // Implementations must override this; otherwise GetKeyMaterialDeriver and the interface
        // below throw as well.
        throw new NotSupportedException("Shared secret computation is not supported by this implementation.");
    }

    /// <summary>
    /// Gets a key material deriver for the shared secret computed from the other party's public key.
    /// </summary>
    /// <param name="otherPublicKey">The public key of the other party.</param>
    /// <returns>Key material deriver.</returns>
    public virtual KeyMaterialDeriver GetKeyMaterialDeriver(byte[] otherPublicKey)
    {
        byte[] key = GetSharedSecretKey(otherPublicKey);

        // Rounds bits up to whole bytes: 2048 -> 256, 2047 -> 256, 2049 -> 257.
        int bytesRequired = (KeySizeValue + 7) / 8;
        // The secret is checked against the modulus byte length before it is handed to the SHA-256
        // deriver.
        var sharedSecret = key.AssertKeySize(bytesRequired, "Unexpected shared secret size.");
        return new DiffieHellmanKeyMaterialDeriver(sharedSecret, HashingAlgorithmId.SHA256);
    }

    internal static DiffieHellmanParameters ValidateParameters(DiffieHellmanParameters para, bool clone)
    {
        // P
        if (para.P == null || para.P.Length == 0)
            throw new CryptographicException("Missing P parameter.", "parameters");
        byte[] p = para.P.StripByteArray();
        // A P that is one byte long after stripping is rejected; an empty or null P has already
        // thrown.
        if (p.Length == 1)
            throw new CryptographicException("Invalid prime modulus.");

        // Without clone, the fields are returned as passed and the stripped P serves only the
        // check. The struct is a copy, so the assignments reach only the returned value.
        if (clone)
        {
            para.P = p;
            if (para.G != null)
                para.G = para.G.StripByteArray();
            if (para.Q != null)
                para.Q = para.Q.StripByteArray();
            if (para.X != null)
                para.X = para.X.StripByteArray();
        }

        return para;
    }

    internal static byte[] GeneratePrivateValue(int bitLength)
    {
        int byteCount;

        // Private value length in bytes. Below 2048 bits it is a full modulus length (1024 -> 128
        // bytes); above, it is fixed (3072 -> 32, 6144 -> 48, 8192 -> 64). Below 8 bits the count
        // is zero and the indexing further down throws.
        if (bitLength < 2048)
            byteCount = bitLength / 8;
        else if (bitLength < 4096)
            byteCount = 32;
        else if (bitLength < 8192)
            byteCount = 48;
        else
            byteCount = 64;

        byte[] xvalue = CryptoHelper.GetRandomBytes(byteCount);
        // Setting the top bit keeps the value at exactly byteCount * 8 bits, and setting the
        // lowest bit makes it odd.
        xvalue[0] |= 0x80;
        xvalue[byteCount - 1] |= 0x01;
        return xvalue;
    }
    /// <summary>
    /// Gets the standard generator value.
    /// </summary>
    public static byte[] Generator() => DiffieHellmanGroups.Generator.CloneByteArray();

    /// <summary>
    /// Gets a predefined prime modulus.
    /// </summary>
    public static byte[] Group1024() => DiffieHellmanGroups.Prime1024.CloneByteArray();

    /// <summary>
    /// Gets 2048-bit group (see <see href="https://tools.ietf.org/html/rfc3526">RFC 3526</see>).
    /// </summary>
    public static byte[] Group2048() => DiffieHellmanGroups.Modp2048.CloneByteArray();

    /// <summary>
    /// Returns standard set of Diffie Hellman parameters.
    /// </summary>
    /// <param name="groupNumber"> The group number to be used in key exchange. </param>
    /// <returns> P and G values used for key generation in supported groups. </returns>
    public static DiffieHellmanParameters Group(int groupNumber)
    {
        // G is set for every group; an unknown number throws before P is set.
        DiffieHellmanParameters para = default;
        para.G = DiffieHellmanGroups.Generator.CloneByteArray();

        // Only 5 and 14 to 18 are accepted; any other number throws.
        switch (groupNumber)
        {
            case 5:
                para.P = DiffieHellmanGroups.Modp1536.CloneByteArray();
                break;

            case 14:
                para.P = DiffieHellmanGroups.Modp2048.CloneByteArray();
                break;

            case 15:
                para.P = DiffieHellmanGroups.Modp3072.CloneByteArray();
                break;

            case 16:
                para.P = DiffieHellmanGroups.Modp4096.CloneByteArray();
                break;

            case 17:
                para.P = DiffieHellmanGroups.Modp6144.CloneByteArray();
                break;

            case 18:
                para.P = DiffieHellmanGroups.Modp8192.CloneByteArray();
                break;

            default:
                throw new CryptographicException("Unsupported group.");
        }

        return para;
    }

    /// <summary>
    /// Gets an algorithm-specific signature algorithm identifier that will be used when
    /// generating a signature with a key of this algorithm.
    /// </summary>
    /// <exception cref="NotSupportedException">Key exchange only algorithm.</exception>
    public override string SignatureAlgorithm
    {
        get { throw new NotSupportedException("Diffie-Hellman does not support signatures."); }
    }

    /// <summary>
    /// Gets an algorithm-specific key exchange algorithm identifier that will be used when
    /// key exchange is made with a key of this algorithm.
    /// </summary>
    public override string KeyExchangeAlgorithm
    {
        get { return "Diffie-Hellman"; }
    }

    /// <summary>
    /// Creates and returns an XML string containing the key of the current <see cref="DiffieHellman"/> instance.
    /// </summary>
    /// <param name="includePrivateParameters">
    /// Specify whether exported parameters should include the private key parameter.
    /// </param>
    /// <returns>The XML string of the <see cref="DiffieHellman"/> instance.</returns>
    /// <exception cref="System.NotSupportedException">Always thrown.</exception>
    public override string ToXmlString(bool includePrivateParameters)
    {
        throw new NotSupportedException("Not supported yet.");
    }

    /// <summary>
    /// Imports XML data into a <see cref="DiffieHellman"/> instance.
    /// </summary>
    /// <param name="xmlString">An XML string that represents the key information.</param>
    /// <exception cref="System.NotSupportedException">Always thrown.</exception>
    public override void FromXmlString(string xmlString)
    {
        throw new NotSupportedException("Not supported yet.");
    }

    /// <summary>
    /// Creates the instance of <see cref="DiffieHellman"/> algorithm.
    /// </summary>
    /// <returns>
    /// Default instance of <see cref="DiffieHellman"/>.
    /// </returns>
    public static new DiffieHellman Create()
    {
        // Uses a 2048-bit modulus by default.
        return new DiffieHellmanWrapper(2048);
    }

    /// <summary>
    /// Creates the instance of <see cref="DiffieHellman"/> algorithm.
    /// </summary>
    /// <param name="keySize">The modulus length (in bits) of new plaintext component.</param>
    /// <returns>
    /// An instance of <see cref="DiffieHellman"/>.
    /// </returns>
    public static DiffieHellman Create(int keySize)
    {
        return new DiffieHellmanWrapper(keySize);
    }

    /// <summary>
    /// Default implementation backed by <see cref="Rebex.Security.Cryptography.AsymmetricKeyAlgorithm"/>.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    private class DiffieHellmanWrapper : DiffieHellman
    {
        private readonly Rebex.Security.Cryptography.AsymmetricKeyAlgorithm algorithmInstance;

        public DiffieHellmanWrapper(int keySize)
        {
            // Sizes up to 2048 go in 64-bit steps; above that only 3072 and 4096 are legal, so
            // 2112 is rejected.
            this.LegalKeySizesValue = new KeySizes[]
            {
                new KeySizes(512, 2048, 64),
                new KeySizes(2048, 4096, 1024),
            };

            // Must run before anything else so that an illegal size throws before the inner
            // algorithm is created.
            this.Specialize(keySize);

            this.algorithmInstance = new AsymmetricKeyAlgorithm();

            // Sizes with a reference group get their parameters now. Other sizes are generated on
            // first use in EnsureKeyLoaded, and FIPS mode refuses them here at construction.
            if (ReferenceGroups.TryGetParameters(keySize, out DiffieHellmanParameters parameters))
            {
                this.algorithmInstance.ImportKey(parameters);
            }
            else
            {
                if (CryptoHelper.InFipsMode)
                    throw new CryptographicException("Diffie-Hellman key exchange using " + keySize.ToString() + "-bit modulus is not allowed in FIPS-compliant mode.");
            }
        }

        private void EnsureKeyLoaded()
        {
            // A disposed inner algorithm is reported as disposal of this object.
            if (this.algorithmInstance.IsDisposed)
                throw new ObjectDisposedException(typeof(DiffieHellman).Name);

            // An algorithm other than Diffie-Hellman means nothing has been imported yet, so fresh
            // parameters of KeySizeValue bits are generated once.
            if (this.algorithmInstance.Algorithm != AsymmetricKeyAlgorithmId.DiffieHellman)
            {
                // Generation needs big integer support; without it, callers must import parameters
                // first.
                if (!BinaryLargeIntegerPlatform.IsSupported)
                    throw new CryptographicException("Diffie-Hellman key generation is not supported on this platform. Import existing parameters instead.");

                var parameters = AsymmetricKeyAlgorithm.GenerateDiffieHellmanParameters(this.KeySizeValue);
                this.algorithmInstance.ImportKey(parameters);
            }
        }

        public override void ImportParameters(DiffieHellmanParameters param)
        {
            if (this.algorithmInstance.IsDisposed)
                throw new ObjectDisposedException(typeof(DiffieHellman).Name);

            this.algorithmInstance.ImportKey(param);
            // KeySize follows the imported modulus, not the size given to the constructor.
            this.KeySizeValue = this.algorithmInstance.KeySize;
        }

        public override DiffieHellmanParameters ExportParameters(bool includePrivateParameters)
        {
            // Parameters are generated here if none were imported, so exporting may take the time
            // of generation.
            this.EnsureKeyLoaded();
            return this.algorithmInstance.ExportDiffieHellmanParameters(includePrivateParameters);
        }

        public override byte[] GetPublicKey()
        {
            EnsureKeyLoaded();
            return this.algorithmInstance.GetRawPublicKey();
        }

        public override byte[] GetSharedSecretKey(byte[] otherPublicKey)
        {
            EnsureKeyLoaded();
            return this.algorithmInstance.GetSharedSecret(otherPublicKey);
        }

        public override KeyMaterialDeriver GetKeyMaterialDeriver(byte[] otherPublicKey)
        {
            EnsureKeyLoaded();
            return this.algorithmInstance.GetKeyMaterialDeriver(otherPublicKey);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.algorithmInstance.Dispose();
            }
        }
    }
}
