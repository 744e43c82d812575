/*
 * Implements composite signatures that pair an ML-DSA key with a traditional key: ML-DSA-44 with
 * Ed25519, or ML-DSA-87 with ECDSA P-384, each named by a string or an OID. Static factories
 * generate, import or split keys into two AsymmetricKeyAlgorithm components and hand them to the
 * private constructor, which fixes the per-variant options and a message prefix. Signing hashes
 * the message with SHA-512, builds one representative from prefix, context length, context and
 * hash, signs it with both components and joins the results. Verification splits at the fixed
 * ML-DSA length and requires both parts to pass. Keys and signatures are laid out with the ML-DSA
 * part first.
 */
using System;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;

namespace tzguv
{
    /// <summary>
    /// Provides methods for working with composite signature algorithms.
    /// </summary>
    internal class pzyft : sqmbq, qksrh, qvxul, ttrmi, System.IDisposable
    {
        /// <summary>
        /// Composite identifier built from the OID, used for exported public and private keys.
        /// </summary>
        private readonly qnbce keyAlgorithm;
        private readonly string algorithmName;
        /// <summary>
        /// SHA-512 hasher applied to every message before either component signs; disposed along
        /// with this object.
        /// </summary>
        private readonly innwl prehash;
        private readonly yebvh mldsaOptions;
        /// <summary>
        /// Stays null for the Ed25519 variant; for ECDSA it requests the Pkcs signature format.
        /// </summary>
        private readonly yebvh traditionalOptions;
        /// <summary>
        /// Prefix followed by the COMPSIG label; it is the first element of every message
        /// representative.
        /// </summary>
        private readonly byte[] messagePrefix;

        private readonly AsymmetricKeyAlgorithm mldsa;
        private readonly AsymmetricKeyAlgorithm traditional;
        /// <summary>
        /// Split point for incoming signatures and the length every new ML-DSA signature must have.
        /// </summary>
        private readonly int mldsaSignatureLength;

        /// <summary>
        /// Selects how the traditional private key is exported in ypuuu.
        /// </summary>
        private readonly bool isEdDsa;


        // Checks whether the specified identifier, which can be either a composite algorithm
        // name or an OID, denotes a supported composite algorithm.
        public static bool hyopx(string id)
        {
            return xvtip(id) != null;
        }

        // Provides the name of a composite algorithm identified by
        // the specified identifier, which can be either a composite algorithm
        // name or an OID.
        public static string xvtip(string id)
        {
            switch (id)
            {
                case "MLDSA44-Ed25519-SHA512":
                case "1.3.6.1.5.5.7.6.39":
                    return "MLDSA44-Ed25519-SHA512";

                case "MLDSA87-ECDSA-P384-SHA512":
                case "1.3.6.1.5.5.7.6.49":
                    return "MLDSA87-ECDSA-P384-SHA512";

                default:
                    return null;
            }
        }

        /// <summary>
        /// Like xvtip but returns the OID, so either form of identifier normalizes to the OID; an
        /// unknown id gives null.
        /// </summary>
        public static string kcvkx(string id)
        {
            switch (id)
            {
                case "MLDSA44-Ed25519-SHA512":
                case "1.3.6.1.5.5.7.6.39":
                    return "1.3.6.1.5.5.7.6.39";

                case "MLDSA87-ECDSA-P384-SHA512":
                case "1.3.6.1.5.5.7.6.49":
                    return "1.3.6.1.5.5.7.6.49";

                default:
                    return null;
            }
        }

        // Checks whether the specified key belongs to a composite algorithm.
        public static bool zxjmt(qnbce algorithm)
        {
            return hyopx(algorithm.rgmcf.xtwrs);
        }


        // checks whether this implementation supports a specified version of the composite algorithm
        // alg: MLDSA44-Ed25519-SHA512, or its OID
        // alg: MLDSA87-ECDSA-P384-SHA512, or its OID
        public static zxcro vimko(string alg)
        {
            // The ML-DSA parameter set is checked first. If it is supported, the answer is the
            // traditional component's support state; otherwise, or for an unknown id, the answer
            // is zxcro.yrmyz.
            switch (kcvkx(alg))
            {
                case "1.3.6.1.5.5.7.6.39":
                    if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", 0))
                    {
                        return AsymmetricKeyAlgorithm.GetSupportState(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", 0);
                    }
                    break;

                case "1.3.6.1.5.5.7.6.49":
                    if (AsymmetricKeyAlgorithm.IsSupported(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", 0))
                    {
                        return AsymmetricKeyAlgorithm.GetSupportState(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", 0);
                    }
                    break;
            }
            return zxcro.yrmyz;
        }

        /// <summary>
        /// Fixed ML-DSA signature sizes per variant: 2420 bytes for the 44 pairing and 4627 for the
        /// 87 pairing; unknown ids throw.
        /// </summary>
        private static int GetMldsaSignatureLength(string algorithm)
        {
            switch (algorithm)
            {
                case "MLDSA44-Ed25519-SHA512":
                case "1.3.6.1.5.5.7.6.39":
                    return 2420;

                case "MLDSA87-ECDSA-P384-SHA512":
                case "1.3.6.1.5.5.7.6.49":
                    return 4627;

                default:
                    throw CreateUnsupportedAlgorithmException(algorithm);
            }
        }

        /// <summary>
        /// Component lengths come from uvwul.axxkz for the component OIDs; SplitPublicKey requires
        /// the exact sum of this and the traditional length.
        /// </summary>
        private static int GetMldsaPublicKeyLength(string algorithm)
        {
            switch (algorithm)
            {
                case "MLDSA44-Ed25519-SHA512":
                case "1.3.6.1.5.5.7.6.39":
                    return uvwul.axxkz("2.16.840.1.101.3.4.3.17");

                case "MLDSA87-ECDSA-P384-SHA512":
                case "1.3.6.1.5.5.7.6.49":
                    return uvwul.axxkz("2.16.840.1.101.3.4.3.19");

                default:
                    throw CreateUnsupportedAlgorithmException(algorithm);
            }
        }

        private static int GetTraditionalPublicKeyLength(string algorithm)
        {
            switch (algorithm)
            {
                case "MLDSA44-Ed25519-SHA512":
                case "1.3.6.1.5.5.7.6.39":
                    return uvwul.axxkz("1.3.101.112");

                case "MLDSA87-ECDSA-P384-SHA512":
                case "1.3.6.1.5.5.7.6.49":
                    // Counts the P-384 point as one leading byte plus two coordinates; with a
                    // 48-byte coordinate size, this gives 97 bytes.
                    return uvwul.axxkz("1.3.132.0.34") * 2 + 1;

                default:
                    throw CreateUnsupportedAlgorithmException(algorithm);
            }
        }

        private static int GetTraditionalComponentSize(string algorithm)
        {
            switch (algorithm)
            {
                case "MLDSA44-Ed25519-SHA512":
                case "1.3.6.1.5.5.7.6.39":
                    return uvwul.axxkz("1.3.101.112");

                case "MLDSA87-ECDSA-P384-SHA512":
                case "1.3.6.1.5.5.7.6.49":
                    return uvwul.axxkz("1.3.132.0.34");

                default:
                    throw CreateUnsupportedAlgorithmException(algorithm);
            }
        }

        // changes format of signature, does not verify it
        public static byte[] zijrd(
            sqmbq algorithm,
            byte[] signature,
            SignatureFormat sourceFormat,
            SignatureFormat targetFormat)
        {
            // The Ed25519 variant comes back as it is, because only the ECDSA component has
            // encodings to convert; identical formats also return the same array.
            if (sourceFormat == targetFormat || algorithm.dfznf == "MLDSA44-Ed25519-SHA512")
            {
                return signature;
            }

            int mldsaLength = GetMldsaSignatureLength(algorithm.dfznf);

            byte[] mldsaSignature, traditionalSignature;

            // A signature no longer than the ML-DSA part cannot hold a traditional part, so it is
            // rejected.
            if (!TrySplitSignature(signature, mldsaLength, out mldsaSignature, out traditionalSignature))
            {
                throw new System.Security.Cryptography.CryptographicException("Unexpected signature length.");
            }

            int componentSize = GetTraditionalComponentSize(algorithm.dfznf);

            // Decodes the ECDSA part from the source format using the P-384 component size, then
            // re-encodes it in the target format; the ML-DSA part is kept unchanged.
            traditionalSignature = lxjcn.ftste(traditionalSignature, componentSize, sourceFormat);
            traditionalSignature = lxjcn.kremx(traditionalSignature, componentSize, targetFormat);

            return ijatk.hmcwx(mldsaSignature, traditionalSignature);
        }

        /// <summary>
        /// Only the Ed25519 variant accepts raw input here, and only as exactly 64 bytes. A wrong
        /// length or another algorithm returns null instead of throwing, and the key is built
        /// without a public key.
        /// </summary>
        public static kdffz unayu(byte[] privateKeyOrSeed, string algorithm)
        {
            if (privateKeyOrSeed == null)
            {
                throw new System.ArgumentNullException("privateKeyOrSeed");
            }

            string oid = kcvkx(algorithm);

            if (oid == "1.3.6.1.5.5.7.6.39")
            {
                if (privateKeyOrSeed.Length != 64)
                {
                    return null;
                }

                return new kdffz(qnbce.mjyov(algorithm), privateKeyOrSeed, (byte[])null, default(System.Nullable<Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId>));
            }

            return null;
        }

        /// <summary>
        /// Generates fresh keys for both components of the chosen variant; an OID matching neither
        /// variant throws before any key is created.
        /// </summary>
        public static sqmbq wwvoq(qnbce algorithm)
        {
            string oid = algorithm.rgmcf.xtwrs;

            if (oid == "1.3.6.1.5.5.7.6.39")
            {
                AsymmetricKeyAlgorithm mldsaAlgorithm = new AsymmetricKeyAlgorithm();
                mldsaAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17");

                AsymmetricKeyAlgorithm eddsaAlgorithm = new AsymmetricKeyAlgorithm();
                eddsaAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112");

                return new pzyft(oid, mldsaAlgorithm, eddsaAlgorithm);
            }
            else if (oid == "1.3.6.1.5.5.7.6.49")
            {
                AsymmetricKeyAlgorithm mldsaAlgorithm = new AsymmetricKeyAlgorithm();
                mldsaAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19");

                AsymmetricKeyAlgorithm ecdsaAlgorithm = new AsymmetricKeyAlgorithm();
                ecdsaAlgorithm.GenerateKey(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34");

                return new pzyft(oid, mldsaAlgorithm, ecdsaAlgorithm);
            }

            throw CreateUnsupportedAlgorithmException(oid);
        }

        public static sqmbq fhlvh(kdffz privateKey)
        {
            qnbce algorithm = privateKey.jubwj;
            byte[] keyData = privateKey.djpbj();

            string oid = algorithm.rgmcf.xtwrs;

            switch (oid)
            {
                // Ed25519 variant: the 64 bytes split into a 32-byte ML-DSA-44 seed and then a
                // 32-byte EdDSA key, and both are imported with vszxv.oegrf.
                case "1.3.6.1.5.5.7.6.39":
                    if (keyData.Length != 64)
                    {
                        throw new System.Security.Cryptography.CryptographicException("Unexpected composite key length.");
                    }

                    byte[] mldsaSeed = new fccyb<byte>(keyData, 0, 32).uqvur();
                    byte[] eddsaKey = new fccyb<byte>(keyData, 32, 32).uqvur();

                    AsymmetricKeyAlgorithm mldsaAlgorithm = new AsymmetricKeyAlgorithm();
                    mldsaAlgorithm.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", mldsaSeed, vszxv.oegrf);

                    AsymmetricKeyAlgorithm eddsaAlgorithm = new AsymmetricKeyAlgorithm();
                    eddsaAlgorithm.ImportKey(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", eddsaKey, vszxv.oegrf);

                    return new pzyft(oid, mldsaAlgorithm, eddsaAlgorithm);

                case "1.3.6.1.5.5.7.6.49":
                    // ECDSA variant: the 96 bytes split into a 32-byte ML-DSA-87 seed and then 64
                    // bytes of ECDSA key data.
                    if (keyData.Length != 96)
                    {
                        throw new System.Security.Cryptography.CryptographicException("Unexpected composite key length.");
                    }

                    byte[] mldsa87Seed = new fccyb<byte>(keyData, 0, 32).uqvur();
                    byte[] ecdsaKey = new fccyb<byte>(keyData, 32, 64).uqvur();

                    AsymmetricKeyAlgorithm mldsa87Algorithm = new AsymmetricKeyAlgorithm();
                    mldsa87Algorithm.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", mldsa87Seed, vszxv.oegrf);

                    AsymmetricKeyAlgorithm ecdsaAlgorithm = new AsymmetricKeyAlgorithm();

                    // When the composite key carries its public key, the ECDSA key is built from
                    // the private value taken out by vouon.paqvj and the P-384 half of the
                    // composite public key. Without a public key, the 64 bytes are imported
                    // directly with vszxv.mujvh.
                    byte[] publicKey = privateKey.usrxp();

                    if (publicKey != null)
                    {
                        byte[] mldsaPublicKey, ecdsaPublicKey;
                        // Throws if the stored composite public key does not have the exact
                        // expected length.
                        SplitPublicKey(oid, publicKey, out mldsaPublicKey, out ecdsaPublicKey);

                        byte[] ecdsaPrivateValue, ecdsaRemainder;
                        vouon.paqvj(ecdsaKey, out ecdsaPrivateValue, out ecdsaRemainder);

                        string curveName = uvwul.zsjrt("1.3.132.0.34");

                        kdffz ecdsaPrivateKey = new kdffz(new vouon(ecdsaPrivateValue, ecdsaPublicKey, (wizuq)curveName), new System.Nullable<Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId>(AsymmetricKeyAlgorithmId.ECDsa));

                        ecdsaAlgorithm.ImportKey(ecdsaPrivateKey);
                    }
                    else
                    {
                        ecdsaAlgorithm.ImportKey(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", ecdsaKey, vszxv.mujvh);
                    }

                    return new pzyft(oid, mldsa87Algorithm, ecdsaAlgorithm);

                default:
                    throw CreateUnsupportedAlgorithmException(oid);
            }
        }

        public static sqmbq vqowz(atias publicKey)
        {
            qnbce algorithm = publicKey.buvzz;
            byte[] keyData = publicKey.qsmqm();


            string oid = algorithm.rgmcf.xtwrs;


            byte[] mldsaPublicKey, traditionalPublicKey;
            // The split runs before the switch, so a wrong length, or an unknown OID in the length
            // lookups, throws there first.
            SplitPublicKey(oid, keyData, out mldsaPublicKey, out traditionalPublicKey);

            switch (oid)
            {
                case "1.3.6.1.5.5.7.6.39":
                    AsymmetricKeyAlgorithm mldsaAlgorithm = new AsymmetricKeyAlgorithm();
                    mldsaAlgorithm.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.17", mldsaPublicKey, vszxv.txdyq);

                    AsymmetricKeyAlgorithm eddsaAlgorithm = new AsymmetricKeyAlgorithm();
                    eddsaAlgorithm.ImportKey(AsymmetricKeyAlgorithmId.EdDsa, "1.3.101.112", traditionalPublicKey, vszxv.txdyq);

                    return new pzyft(oid, mldsaAlgorithm, eddsaAlgorithm);

                case "1.3.6.1.5.5.7.6.49":
                    AsymmetricKeyAlgorithm mldsa87Algorithm = new AsymmetricKeyAlgorithm();
                    mldsa87Algorithm.ImportKey(AsymmetricKeyAlgorithmId.MLDsa, "2.16.840.1.101.3.4.3.19", mldsaPublicKey, vszxv.txdyq);

                    AsymmetricKeyAlgorithm ecdsaAlgorithm = new AsymmetricKeyAlgorithm();
                    ecdsaAlgorithm.ImportKey(AsymmetricKeyAlgorithmId.ECDsa, "1.3.132.0.34", traditionalPublicKey, vszxv.txdyq);

                    return new pzyft(oid, mldsa87Algorithm, ecdsaAlgorithm);

                default:
                    throw CreateUnsupportedAlgorithmException(oid);
            }
        }

        private static System.Exception CreateUnsupportedAlgorithmException(string algorithm)
        {
            return new System.Security.Cryptography.CryptographicException("Algorithm '" + algorithm + "' is not a supported composite algorithm.");
        }

        /// <summary>
        /// Context comes from options.ohccm and is limited to 255 bytes because its length goes
        /// into one byte; a 10-byte context yields length byte 10. A null or empty context becomes
        /// dcssj.thdko with length byte 0, and an over-long one returns false with both outputs
        /// null.
        /// </summary>
        private bool TryGetContext(skfcs options, out byte[] context, out byte[] contextLength)
        {
            context = options.ohccm;

            if (context != null && context.Length != 0)
            {
                if (context.Length > 255)
                {
                    context = null;
                    contextLength = null;
                    return false;
                }

                contextLength = new byte[] { (byte)context.Length };
            }
            else
            {
                context = dcssj.thdko;
                contextLength = EmptyContextLength;
            }

            return true;
        }

        /// <summary>
        /// Copies the first mldsaLength bytes and the rest into new arrays; input of mldsaLength
        /// bytes or fewer fails, so a successful split always leaves a non-empty traditional part.
        /// </summary>
        private static bool TrySplitSignature(byte[] signature, int mldsaLength, out byte[] mldsaSignature, out byte[] traditionalSignature)
        {

            if (signature.Length <= mldsaLength)
            {
                mldsaSignature = null;
                traditionalSignature = null;
                return false;
            }

            mldsaSignature = new fccyb<byte>(signature, 0, mldsaLength).uqvur();
            traditionalSignature = new fccyb<byte>(signature, mldsaLength, signature.Length - mldsaLength).uqvur();

            return true;

        }

        /// <summary>
        /// Throws unless the input is exactly the two component lengths added together; the ML-DSA
        /// key comes first and the traditional key follows.
        /// </summary>
        private static void SplitPublicKey(
            string algorithm,
            byte[] publicKey,
            out byte[] mldsaPublicKey,
            out byte[] traditionalPublicKey)
        {
            int mldsaLength = GetMldsaPublicKeyLength(algorithm);
            int traditionalLength = GetTraditionalPublicKeyLength(algorithm);

            if (publicKey.Length != mldsaLength + traditionalLength)
            {
                throw new System.Security.Cryptography.CryptographicException("Unexpected composite key length.");
            }

            mldsaPublicKey = new fccyb<byte>(publicKey, 0, mldsaLength).uqvur();
            traditionalPublicKey = new fccyb<byte>(publicKey, mldsaLength, traditionalLength).uqvur();
        }

        /// <summary>
        /// Takes ownership of both component algorithms, which Dispose releases. An unknown OID
        /// throws NotSupportedException before the OID-dependent fields are set.
        /// </summary>
        private pzyft(string oid, AsymmetricKeyAlgorithm mldsaAlgorithm, AsymmetricKeyAlgorithm traditionalAlgorithm)
        {
            mldsaOptions = new yebvh();

            switch (oid)
            {
                case "1.3.6.1.5.5.7.6.39":
                    isEdDsa = true;
                    break;

                case "1.3.6.1.5.5.7.6.49":
                    traditionalOptions = new yebvh();
                    traditionalOptions.ripin = SignatureFormat.Pkcs;
                    break;

                default:
                    throw new System.NotSupportedException();
            }

            keyAlgorithm = new qnbce((wizuq)oid);

            algorithmName = pzyft.xvtip(oid);

            prehash = new innwl(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512);

            // The label is the encoding of COMPSIG- plus the algorithm name, such as
            // COMPSIG-MLDSA87-ECDSA-P384-SHA512, so the two variants build different
            // representatives for the same message.
            byte[] label = worke.rvkfe.GetBytes("COMPSIG-" + algorithmName);

            messagePrefix = ijatk.hmcwx(Prefix, label);

            // The same label is also handed to the ML-DSA options through ksuyz.
            mldsaOptions.ksuyz = label;


            mldsa = mldsaAlgorithm;
            traditional = traditionalAlgorithm;

            mldsaSignatureLength = pzyft.GetMldsaSignatureLength(oid);
        }

        // name of the composite algorithm
        public string dfznf
        {
            get
            {
                return algorithmName;
            }
        }

        public AsymmetricKeyAlgorithmId qafgx
        {
            get
            {
                return AsymmetricKeyAlgorithmId.Composite;
            }
        }

        public int KeySize
        {
            get
            {
                return mldsa.KeySize + traditional.KeySize;
            }
        }

        /// <summary>
        /// Releases both component algorithms and the SHA-512 hasher.
        /// </summary>
        public void Dispose()
        {
            mldsa.Dispose();
            traditional.Dispose();
            prehash.Dispose();
        }

        public System.Security.Cryptography.CspParameters kpmlc()
        {
            return null;
        }

        // transfers (exports) as private key
        public kdffz ypuuu(bool exportable)
        {
            // Builds private key data as the ML-DSA part followed by the traditional part, in the
            // layout fhlvh reads back. Ed25519 exports through nwryw, and ECDSA key data goes
            // through vouon.zrnhy; the composite public key is attached.
            kdffz mldsaPrivateKey = mldsa.GetPrivateKey();
            kdffz traditionalPrivateKey = traditional.GetPrivateKey();

            byte[] mldsaPart = mldsaPrivateKey.nwryw();
            byte[] traditionalPart;

            if (isEdDsa)
            {
                traditionalPart = traditionalPrivateKey.nwryw();
            }
            else
            {
                traditionalPart = vouon.zrnhy(traditionalPrivateKey.djpbj());
            }

            byte[] keyData = ijatk.hmcwx(mldsaPart, traditionalPart);
            byte[] publicKey = mxzzm();

            return new kdffz(keyAlgorithm, keyData, publicKey, default(System.Nullable<Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId>));
        }

        // transfers (exports) as public key
        public atias kkyep()
        {
            byte[] publicKey = mxzzm();
            return new atias(keyAlgorithm, publicKey);
        }

        public byte[] mxzzm()
        {
            // Public key layout is the ML-DSA raw public key and then the traditional raw public
            // key, matching SplitPublicKey.
            return ijatk.hmcwx(mldsa.GetRawPublicKey(), traditional.GetRawPublicKey());
        }

        /// <summary>
        /// An over-long context throws here, while gbqxh returns false for the same input.
        /// </summary>
        public byte[] farbc(byte[] message, skfcs options)
        {

            byte[] context, contextLength;

            if (!TryGetContext(options, out context, out contextLength))
            {
                throw new System.Security.Cryptography.CryptographicException("Context is too long.");
            }

            byte[] messageHash = prehash.zeyag(message);

            byte[] representative = ijatk.mwfnq([messagePrefix, contextLength, context, messageHash]);

            byte[] mldsaSignature = mldsa.SignMessage(representative, mldsaOptions);
            byte[] traditionalSignature = traditional.SignMessage(representative, traditionalOptions);

            // Keeps the ML-DSA part at the split point that gbqxh and zijrd expect; the
            // traditional signature length is not checked.
            if (mldsaSignature.Length != mldsaSignatureLength)
            {
                throw new System.Security.Cryptography.CryptographicException("Unexpected signature length.");
            }

            return ijatk.hmcwx(mldsaSignature, traditionalSignature);
        }

        /// <summary>
        /// Returns false rather than throwing for a short signature or an over-long context, and
        /// rebuilds the same representative as farbc.
        /// </summary>
        public bool gbqxh(byte[] message, byte[] signature, skfcs options)
        {
            byte[] mldsaSignature, traditionalSignature;

            if (!TrySplitSignature(signature, mldsaSignatureLength, out mldsaSignature, out traditionalSignature))
            {
                return false;
            }

            byte[] context, contextLength;

            if (!TryGetContext(options, out context, out contextLength))
            {
                return false;
            }

            byte[] messageHash = prehash.zeyag(message);

            byte[] representative = ijatk.mwfnq([messagePrefix, contextLength, context, messageHash]);

            // ML-DSA is checked first, and a failure there skips the traditional check; both
            // components must verify.
            if (!mldsa.VerifyMessage(representative, mldsaSignature, mldsaOptions))
            {
                return false;
            }

            return traditional.VerifyMessage(representative, traditionalSignature, traditionalOptions);
        }

        /// <summary>
        /// A single zero byte, used as the length byte when no context is given.
        /// </summary>
        private static readonly byte[] EmptyContextLength = new byte[1];

        /// <summary>
        /// Fixed string that starts every representative, ahead of the per-variant label.
        /// </summary>
        private static readonly byte[] Prefix = worke.rvkfe.GetBytes("CompositeAlgorithmSignatures2025");
    }
}
