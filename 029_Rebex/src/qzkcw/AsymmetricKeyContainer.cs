using System;
using System.Security.Cryptography;
using Rebex.Net;

namespace qzkcw
{
    public class AsymmetricKeyContainer : biiou
    {
        //
        // static creation methods
        //

        /// <summary>
        /// Generates a new, random 2048b RSA key.
        /// </summary>
        /// <returns>An <see cref="AsymmetricKeyContainer"/> containing the generated key.</returns>
        public static AsymmetricKeyContainer Generate()
        {
            // Parameterless generation always yields RSA with a 2048-bit modulus.
            return Generate(SshHostKeyAlgorithm.RSA, 2048);
        }

        /// <summary>
        /// Generates a new, random key based on the given algorithm.
        /// </summary>
        /// <param name="algorithm">Key algorithm.</param>
        /// <returns>An <see cref="AsymmetricKeyContainer"/> containing the generated key.</returns>
        /// <exception cref="CryptographicException">Algorithm is not supported.</exception>
        public static AsymmetricKeyContainer Generate(SshHostKeyAlgorithm algorithm)
        {
            // A size of 0 is passed on to key generation unchanged; whatever default it implies is
            // decided there, not here.
            return Generate(algorithm, 0);
        }

        /// <summary>
        /// Generates a new, random key based on the given algorithm and size.
        /// </summary>
        /// <param name="algorithm">Key algorithm.</param>
        /// <param name="size">Key size in bits.</param>
        /// <returns>An <see cref="AsymmetricKeyContainer"/> containing the generated key.</returns>
        /// <exception cref="CryptographicException">Algorithm or key size is not supported.</exception>
        public static AsymmetricKeyContainer Generate(SshHostKeyAlgorithm algorithm, int size)
        {
            // Two switches map the same enum: the first picks the key family, the second the curve
            // name, which stays null for RSA and DSS.
            Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm;
            switch (algorithm)
            {
                case SshHostKeyAlgorithm.RSA: { keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA; break; }
                case SshHostKeyAlgorithm.DSS: { keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA; break; }
                case SshHostKeyAlgorithm.ECDsaNistP256://fall through:
                case SshHostKeyAlgorithm.ECDsaNistP384://fall through:
                case SshHostKeyAlgorithm.ECDsaNistP521: { keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa; break; }
                case SshHostKeyAlgorithm.ED25519: { keyAlgorithm = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa; break; }
                default: { throw new CryptographicException(global::fs.gh(7081)); }
            }

            string curveName;
            switch (algorithm)
            {
                case SshHostKeyAlgorithm.RSA: { curveName = null; break; }
                case SshHostKeyAlgorithm.DSS: { curveName = null; break; }
                case SshHostKeyAlgorithm.ECDsaNistP256: { curveName = global::fs.gh(165); break; }
                case SshHostKeyAlgorithm.ECDsaNistP384: { curveName = global::fs.gh(201); break; }
                case SshHostKeyAlgorithm.ECDsaNistP521: { curveName = global::fs.gh(196); break; }
                case SshHostKeyAlgorithm.ED25519: { curveName = global::fs.gh(6777); break; }
                default: { throw new CryptographicException(global::fs.gh(7081)); }
            }

            // The host key name is derived from the requested algorithm, not from the generated
            // key, so both switches above must stay in step with it.
            var container2 = new AsymmetricKeyContainer(); container2.evxly = vmgfo.turhc(algorithm);
            container2.fyzkk = new srijd();
            container2.fyzkk.ewyzq(keyAlgorithm, curveName, size);
            return container2;
        }

        /// <summary>
        /// Generates a key container from the given parameters.
        /// </summary>
        /// <returns>An <see cref="AsymmetricKeyContainer"/> containing the provided key.</returns>
        public static AsymmetricKeyContainer Create(System.Security.Cryptography.RSAParameters rSAParameters)
        {
            // Every private CRT component must be present; a public-only parameter set is rejected
            // before any key object is built.
            if (rSAParameters.Modulus == null || rSAParameters.Exponent == null || rSAParameters.D == null || rSAParameters.P == null || rSAParameters.Q == null || rSAParameters.DP == null || rSAParameters.DQ == null || rSAParameters.InverseQ == null) { throw new System.Security.Cryptography.CryptographicException(global::fs.gh(7133)); }
            var container2 = new AsymmetricKeyContainer(); container2.fyzkk = new srijd();
            container2.fyzkk.qxjtr(rSAParameters);
            container2.evxly = global::fs.gh(227);
            return container2;
        }

        /// <summary>
        /// Generates a key container from the given parameters.
        /// </summary>
        /// <returns>An <see cref="AsymmetricKeyContainer"/> containing the provided key.</returns>
        public static AsymmetricKeyContainer Create(System.Security.Cryptography.DSAParameters dSAParameters)
        {
            // X is required so that the container can always sign; a public-only DSA key is
            // rejected.
            if (dSAParameters.P == null || dSAParameters.Q == null || dSAParameters.G == null || dSAParameters.X == null) { throw new System.Security.Cryptography.CryptographicException(global::fs.gh(7133)); }
            var container2 = new AsymmetricKeyContainer(); container2.fyzkk = new srijd();
            container2.fyzkk.lxtob(dSAParameters);
            container2.evxly = global::fs.gh(2668);
            return container2;
        }

        private AsymmetricKeyContainer()
        {
        }

        /// <summary>
        /// Initializes a new instance of an AsymmetricKeyContainer that is capable to sign in because the given certificate has its private key.
        /// </summary>
        /// <param name="certificate">Certificate to be held in this container.</param>
        public AsymmetricKeyContainer(fmttg certificate)
        {
            if (certificate == null) { throw new System.ArgumentNullException(global::fs.gh(7154)); }
            this.jouqh = certificate;
            // The chain is built from the certificate, so a certificate without issuers still
            // yields a chain of one entry.
            this.qbfkk = ycxdm.fdcpu(certificate);
            this.evxly = biiou.daiwp(certificate);
            this.mjuyp = jouqh.vnabz();
        }

        /// <summary>
        /// Initializes a new instance of an AsymmetricKeyContainer based on the given certificate chain.
        /// </summary>
        /// <param name="chain">Certificate chain to be held in this container.</param>
        /// <exception cref="InvalidOperationException">Chain contains no suitable certificate.</exception>
        public AsymmetricKeyContainer(ycxdm chain)
        {
            if (chain == null) { throw new ArgumentNullException(global::fs.gh(5134)); }

            var cert = chain.ywiuv;
            // A chain whose leading certificate is missing cannot back the container, so it fails
            // before any field is set.
            if (cert == null) { throw new InvalidOperationException(global::fs.gh(5120)); }

            this.jouqh = cert;
            this.qbfkk = chain;
            this.evxly = biiou.daiwp(cert);
            this.mjuyp = jouqh.vnabz();
        }

        /// <summary>
        /// Initializes a new instance of the AsymmetricKeyContainer class based on keyfile.
        /// </summary>
        /// <param name="path">Path to a key file to load.</param>
        /// <param name="password">Keyfile password. Null value means that the keyfile is not encrypted and does not require a password.</param>
        /// <exception cref="CryptographicException">File cannot be decrypted (corrupted key file or invalid password was given)</exception>
        public AsymmetricKeyContainer(string path, string password = null)
        {
            if (path == null) { throw new System.ArgumentNullException(global::fs.gh(5155)); }
            // The file stream is disposed here and also closed inside Load; both are needed
            // because Load closes whatever stream it receives.
            using (var fs = mzfqf.ulyqp(path)) { this.Load(fs, password); }
        }

        /// <summary>
        /// Initializes a new instance of the AsymmetricKeyContainer class based on keyfile from the given stream.
        /// </summary>
        /// <param name="input">Input stream containing a key file to load.</param>
        /// <param name="password">Keyfile password. Null value means that the keyfile is not encrypted and does not require a password.</param>
        /// <exception cref="CryptographicException">File cannot be decrypted (corrupted key file or invalid password was given)</exception>
        public AsymmetricKeyContainer(System.IO.Stream input, string password = null)
        {
            if (input == null) { throw new ArgumentNullException(global::fs.gh(5158)); }

            // The whole key file must fit in one Read of short.MaxValue (32767) bytes; a single
            // Read that fills the buffer is taken as an oversized file and rejected, so a file of
            // exactly 32767 bytes or more always fails.
            byte[] data = new byte[short.MaxValue];// key file must be shorter than the buffer
            // Only one Read call is made, so a stream that returns fewer bytes than it holds per
            // call is truncated to that first chunk and then parsed as is.
            int length = input.Read(data, 0, data.Length);
            if (length >= data.Length) { throw new CryptographicException(global::fs.gh(5176)); }
            // The caller's stream is replaced by a read-only copy of the bytes read; Load closes
            // this copy, never the caller's stream.
            input = new System.IO.MemoryStream(data, 0, length, false, false);

            this.Load(input, password);
        }

        /// <summary>
        /// Initializes a new instance of the AsymmetricKeyContainer class based on keyfile from the given byte array.
        /// </summary>
        /// <param name="data">Byte array containing key file to load.</param>
        /// <param name="password">Keyfile password. Null value means that the keyfile is not encrypted and not require password.</param>
        /// <exception cref="CryptographicException">File cannot be decrypted (corrupted key file or invalid password was given)</exception>
        public AsymmetricKeyContainer(byte[] data, string password = null)
        {
            if (data == null) { throw new System.ArgumentNullException(global::fs.gh(5155)); }
            // The array is wrapped without copying and marked read-only, so Load cannot write into
            // the caller's data.
            this.Load(new System.IO.MemoryStream(data, 0, data.Length, false, false), password);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AsymmetricKeyContainer"/> class based on an <see cref="AsymmetricAlgorithm"/>.
        /// </summary>
        /// <param name="algorithm">RSA or DSA encryption algorithm.</param>
        /// <exception cref="ArgumentException">Unknown key algorithm.</exception>
        public AsymmetricKeyContainer(System.Security.Cryptography.AsymmetricAlgorithm algorithm)
        {
            // Only RSA and DSA objects are accepted here; ECDSA or EdDSA instances reach the
            // default case and throw ArgumentException.
            this.fyzkk = srijd.quuvo(algorithm, false);
            switch (fyzkk.xumzl)
            {
                case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA: { this.evxly = global::fs.gh(227); break; }
                case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA: { this.evxly = global::fs.gh(2668); break; }
                default: { throw new ArgumentException(global::fs.gh(26690), global::fs.gh(5198)); }
            }
        }

        // load the key from a key file
        private void Load(System.IO.Stream input, string password)
        {
            // The finally block closes the input even when the algorithm name is not recognised,
            // so every constructor that calls Load hands over ownership of the stream.
            try
            {
                var key = new cheej();
                key.pkkpb(input, password);

                var keyInfo = key.cdkvq;
                string algorithm = keyInfo.xmypa.nmbhv;
                if (algorithm == global::fs.gh(5188)) { this.evxly = global::fs.gh(227); }
                else if (algorithm == global::fs.gh(5231)) { this.evxly = global::fs.gh(2668); }
                else if (algorithm == global::fs.gh(6777)) { this.evxly = global::fs.gh(460); }
                else if (algorithm == global::fs.gh(5245)) { this.evxly = global::fs.gh(472); }
                else if (algorithm == global::fs.gh(5249)) { this.evxly = global::fs.gh(492); }
                else if (algorithm == global::fs.gh(5269)) { this.evxly = global::fs.gh(496); }
                else if (algorithm == global::fs.gh(5305))
                {
                    string curveName = wouyx.ugzts(keyInfo);
                    if (curveName == global::fs.gh(165)) { this.evxly = global::fs.gh(472); }
                    else if (curveName == global::fs.gh(201)) { this.evxly = global::fs.gh(492); }
                    else if (curveName == global::fs.gh(196)) { this.evxly = global::fs.gh(496); }
                    else { throw new System.Security.Cryptography.CryptographicException(global::fs.gh(5327)); }
                }
                else
                {
                    throw new System.Security.Cryptography.CryptographicException(bracl.sazvu(global::fs.gh(5340), new object[] { keyInfo.xmypa.nmbhv }));
                }

                // The key holder and the comment are only set once the algorithm name is known, so
                // an unsupported key leaves this container without a key.
                this.fyzkk = new srijd();
                this.fyzkk.urmor(key);
                this.mjuyp = key.gnxxs;
            }
            finally { input.Close(); }
        }

        /// <summary>
        /// Returns the private key held by this container.
        /// </summary>
        public cheej GetPrivateKey()
        {
            // A held certificate takes precedence: its private key is returned and the key name
            // check below is skipped.
            var cert = jouqh;
            if (cert != null) { return jouqh.mqmqj(true); }

            var keyName = evxly;
            // The name check rejects containers whose key name is none of the supported signing
            // names, before the key is exported.
            if (!(keyName == global::fs.gh(227)
                || keyName == global::fs.gh(2668)
                || keyName == global::fs.gh(460)
                || keyName == global::fs.gh(472)
                || keyName == global::fs.gh(492)
                || keyName == global::fs.gh(496)))
            {
                throw new InvalidOperationException(global::fs.gh(5363));
            }

            var key = fyzkk.eyepl();
            // The comment kept from a loaded key file is copied onto the exported key so that
            // saving preserves it.
            key.gnxxs = mjuyp;
            return key;
        }

        /// <summary>
        /// [DEPRECATED] Save the key of the <see cref="AsymmetricKeyContainer"/> to stream.
        /// </summary>
        /// <param name="output">Output stream.</param>
        /// <param name="password">Encryption password. If value of the password is null, the key file will not be encrypted.</param>
        /// <param name="algorithm">Key encryption algorithm. See remarks for more details.
        /// <example>
        /// This sample demonstrates how to save a key of the <see cref="AsymmetricKeyContainer"/> in an OpenSSH format with a password.
        /// The key will be encrypted by 3-DES algorithm.
        /// 
        /// <code>
        /// akc.Save(file, password, typeof(System.Security.Cryptography.TripleDES));
        /// </code>
        /// </example>
        /// </param>
        /// <exception cref="NotSupportedException">Invalid encryption algorithm was passed.</exception>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Obsolete("This method has been deprecated. Please use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
        [System.ComponentModel.Browsable(false)]
        public void Save(System.IO.Stream output, string password, object algorithm)
        {
            if (output == null) { throw new ArgumentNullException(global::fs.gh(5380)); }

            Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat format;
            string cipherName = ParseEncryptionAlgorithm(algorithm, out format);

            // OpenSSH output needs an explicit cipher name, while PuTTY and PKCS#8 take only the
            // format and password.
            var akc2 = GetPrivateKey(); if (format == Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.OpenSsh) { akc2.mexrc(output, password, new kzpco(cipherName)); return; }
            akc2.crazi(output, password, format);
        }

        /// <summary>
        /// [DEPRECATED] Saves the key of the <see cref="AsymmetricKeyContainer"/> to the specified file.
        /// </summary>
        /// <param name="path">Path of file that will be created.</param>
        /// <param name="password">Encryption password. If value of the password is null, the key file will not be encrypted.</param>
        /// <param name="algorithm">Key encryption algorithm. See remarks for more details.
        /// <example>
        /// This sample demonstrates how to save a key of the <see cref="AsymmetricKeyContainer"/> in an OpenSSH format with a password.
        /// The key will be encrypted by 3-DES algorithm.
        /// 
        /// <code>
        /// akc.Save(path, password, typeof(System.Security.Cryptography.TripleDES));
        /// </code>
        /// </example>
        /// </param>
        /// <exception cref="NotSupportedException">Invalid encryption algorithm was passed.</exception>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Obsolete("This method has been deprecated. Please use Save(string, string, SshPrivateKeyFormat) instead.", false)]
        [System.ComponentModel.Browsable(false)]
        public void Save(string path, string password, object algorithm)
        {
            if (path == null) { throw new ArgumentNullException(global::fs.gh(5155)); }

            Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat format;
            string cipherName = ParseEncryptionAlgorithm(algorithm, out format);

            // The key is exported before the file is created, so a container without a usable key
            // fails without creating an empty file.
            var akc2 = GetPrivateKey();
            using (var output = mzfqf.sdkgz(path))
            {
                // The return inside the using block still disposes the output stream.
                if (format == Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.OpenSsh) { akc2.mexrc(output, password, new kzpco(cipherName)); return; }
                akc2.crazi(output, password, format);
            }
        }

        /// <summary>
        /// Save the key of the <see cref="AsymmetricKeyContainer"/> to stream.
        /// </summary>
        /// <param name="output">Output stream.</param>
        /// <param name="password">Encryption password. If value of the password is null, the key file will not be encrypted.</param>
        /// <param name="format">Private key format of encrypted private key.</param>
        /// <exception cref="NotSupportedException">Invalid encryption algorithm was passed.</exception>
        public void Save(System.IO.Stream output, string password, qyqls format)
        {
            if (output == null) { throw new ArgumentNullException(global::fs.gh(5380)); }

            GetPrivateKey().crazi(output, password, format);
        }

        /// <summary>
        /// Saves the key of the <see cref="AsymmetricKeyContainer"/> to the specified file.
        /// </summary>
        /// <param name="path">Path of file that will be created.</param>
        /// <param name="password">Encryption password. If value of the password is null, the key file will not be encrypted.</param>
        /// <param name="format">Private key format of encrypted private key.</param>
        /// <exception cref="NotSupportedException">Invalid encryption algorithm was passed.</exception>
        public void Save(string path, string password, qyqls format)
        {
            if (path == null) { throw new ArgumentNullException(global::fs.gh(5155)); }

            using (var output = mzfqf.sdkgz(path))
            {
                Save(output, password, format);
            }
        }

        private static string ParseEncryptionAlgorithm(object algorithm, out Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat format)
        {
            // A null algorithm selects the same cipher as the TripleDES type.
            if (algorithm == null) { algorithm = global::fs.gh(5405); }

            var algorithmType = algorithm as System.Type;
            if (algorithmType != null)
            {
                // DES is tested before TripleDES, and types derived from either base class are
                // matched too; any other type falls through to the string test and ends in
                // ArgumentException.
                if (typeof(System.Security.Cryptography.DES).IsAssignableFrom(algorithmType)) { algorithm = global::fs.gh(5392); }
                else if (typeof(System.Security.Cryptography.TripleDES).IsAssignableFrom(algorithmType)) { algorithm = global::fs.gh(5405); }
                else if (typeof(System.Security.Cryptography.RC2).IsAssignableFrom(algorithmType)) { algorithm = global::fs.gh(5396); }
            }

            var name = algorithm as string;
            // Names are compared in lower case with the invariant culture, so matching does not
            // depend on the current culture.
            if (name != null) { name = name.ToLower(System.Globalization.CultureInfo.InvariantCulture); }

            if (name == global::fs.gh(5416))
            {
                format = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Putty;
                return null;
            }

            if (name == global::fs.gh(5410) || name == global::fs.gh(5435))
            {
                format = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Pkcs8;
                return null;
            }

            // Several accepted spellings map to one canonical cipher name, which is what is
            // returned for the OpenSSH writer.
            if (name == global::fs.gh(5427) || name == global::fs.gh(5449) || name == global::fs.gh(5452))
            {
                format = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.OpenSsh;
                return global::fs.gh(5452);
            }

            if (name == global::fs.gh(5457) || name == global::fs.gh(5461))
            {
                format = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.OpenSsh;
                return global::fs.gh(5461);
            }

            if (name == global::fs.gh(5472) || name == global::fs.gh(5476))
            {
                format = Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.OpenSsh;
                return global::fs.gh(5476);
            }

            throw new ArgumentException(global::fs.gh(26690), global::fs.gh(5513));
        }

        /// <summary>
        /// Retrieves binary blob containing the private key.
        /// </summary>
        public byte[] GetPrivateKeyBlob()
        {
            var key = GetPrivateKey();
            return key.uvban();
        }

        /// <summary>
        /// Returns the <see cref="DSAParameters"/> that define the current <see cref="AsymmetricKeyContainer"/> in case of DSA/DSS key.
        /// Includes public and private part of the key.
        /// </summary>
        /// <returns>A <see cref="DSAParameters"/> structure.</returns>
        /// <seealso cref="DSAParameters"/>
        public System.Security.Cryptography.DSAParameters GetDSAParameters()
        {
            return this.riqda(true);
        }

        /// <summary>
        /// Returns the <see cref="RSAParameters"/> that define the current <see cref="AsymmetricKeyContainer"/> in case of RSA key.
        /// Returns both public and private parameters.
        /// </summary>
        /// <returns>An <see cref="RSAParameters"/> structure.</returns>
        /// <seealso cref="RSAParameters"/>
        public System.Security.Cryptography.RSAParameters GetRSAParameters()
        {
            return this.aiept(true);
        }

        /// <summary>
        /// When a certificate is held its parameters are always used; otherwise the key must be DSA
        /// or a CryptographicException is thrown.
        /// </summary>
        internal override System.Security.Cryptography.DSAParameters riqda(bool requirePrivateParameters)
        {
            var cert = jouqh;
            if (cert != null) { return jouqh.xamcs(requirePrivateParameters, true); }

            if (fyzkk.xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA) { throw new System.Security.Cryptography.CryptographicException(global::fs.gh(5533)); }

            if (requirePrivateParameters)
            {
                // A failure to export private parameters is rewrapped with a uniform message while
                // keeping the original exception as the inner one.
                try { return fyzkk.eyepl().khswg(); }
                catch (CryptographicException ex) { throw new System.Security.Cryptography.CryptographicException(global::fs.gh(5550), ex); }
            }

            // Without the private part only the public key parameters are returned.
            return fyzkk.wvmfd().soesi();
        }

        internal override System.Security.Cryptography.RSAParameters aiept(bool requirePrivateParameters)
        {
            var cert = jouqh;
            if (cert != null) { return jouqh.kvhof(requirePrivateParameters, true); }

            // Unlike the DSA path, a missing key holder is reported here as
            // InvalidOperationException instead of failing on a null reference.
            if (fyzkk == null) { throw new System.InvalidOperationException(global::fs.gh(5573)); }
            if (fyzkk.xumzl != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA) { throw new System.Security.Cryptography.CryptographicException(global::fs.gh(5639)); }
            if (requirePrivateParameters)
            {
                try { return fyzkk.eyepl().bixum(); }
                catch (CryptographicException ex) { throw new System.Security.Cryptography.CryptographicException(global::fs.gh(5550), ex); }
            }

            return fyzkk.wvmfd().ebvso();
        }

        /// <summary>
        /// This method is no longer supported.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Obsolete("This method is no longer supported.", true)]
        [System.ComponentModel.Browsable(false)]
        public byte[] SignMessage(byte[] data, Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm) { throw new System.NotImplementedException(global::fs.gh(5655)); }
        internal byte[] CreateSignature(byte[] data, string algorithmName, bool asBase64)
        {
            if (data == null) { throw new ArgumentNullException(global::fs.gh(5707)); }

            byte[] signature;

            // create signature info block
            var hashAlg = vrcmr(algorithmName);
            // Names with no known hash algorithm fail here, before any signing branch is chosen.
            if (hashAlg == default(Rebex.Security.Cryptography.HashingAlgorithmId)) { throw ndtkf.vyepq(global::fs.gh(5699), (System.Object)algorithmName, global::fs.gh(5724)); }

            var signatureInfo = new qlfbc();
            // The signature is produced in the secure shell wire layout with the hash picked from
            // the algorithm name.
            signatureInfo.fybty = true;
            signatureInfo.xmunp = Rebex.Security.Cryptography.SignatureFormat.Ssh;
            signatureInfo.rdjgn = hashAlg;

            if (algorithmName == global::fs.gh(227)
                || algorithmName == global::fs.gh(251)
                || algorithmName == global::fs.gh(246)
                || algorithmName == global::fs.gh(257))
            {
                if (fyzkk != null)
                {
                    signature = fyzkk.behic(data, signatureInfo);
                    // Only the RSA names can return the signature as Base64; the other branches
                    // ignore asBase64.
                    if (asBase64) { signature = orqsh.mmnei(signature); }
                }
                else { throw new CryptographicException(global::fs.gh(5744)); }
            }
            else if (algorithmName == global::fs.gh(2668))
            {
                if (fyzkk != null) { signature = fyzkk.behic(data, signatureInfo); }
                else { throw new CryptographicException(global::fs.gh(5744)); }
            }
            else if (algorithmName == global::fs.gh(472)
                || algorithmName == global::fs.gh(492)
                || algorithmName == global::fs.gh(496))
            {
                if (fyzkk != null) { signature = fyzkk.behic(data, signatureInfo); }
                else { throw new CryptographicException(global::fs.gh(5744)); }
                // wrap structure
                signature = vmgfo.fylnh(signature, fyzkk.blpdq());
            }
            else if (algorithmName == global::fs.gh(381)
                || algorithmName == global::fs.gh(410)
                || algorithmName == global::fs.gh(423))
            {
                // These names sign through the certificate; the prefix is stripped so the outer
                // structure carries the bare algorithm name.
                signature = jouqh.fanht(data, signatureInfo);
                // wrap structure
                signature = vmgfo.fylnh(signature, jouqh.rjruk());
                // The length of the stripped prefix comes from a separate string, so it must stay
                // as long as the prefix of each name handled in this branch.
                algorithmName = algorithmName.Substring(global::fs.gh(5752).Length);
            }
            else if (algorithmName == global::fs.gh(460))
            {
                // EdDSA signing takes only the data; the hash setting in the signature info is not
                // used.
                if (fyzkk != null) { signature = fyzkk.uqkvh(data); }
                else { throw new CryptographicException(global::fs.gh(5744)); }
            }
            else if (algorithmName == global::fs.gh(298))
            {
                if (jouqh != null) { signature = jouqh.fanht(data, signatureInfo); }
                else { throw new CryptographicException(global::fs.gh(5744)); }
                algorithmName = algorithmName.Substring(global::fs.gh(5752).Length);
            }
            else if (algorithmName == global::fs.gh(332))
            {
                if (jouqh != null) { signature = jouqh.fanht(data, signatureInfo); }
                else { throw new CryptographicException(global::fs.gh(5744)); }
            }
            else if (algorithmName == global::fs.gh(316)
                || algorithmName == global::fs.gh(348))
            {
                if (jouqh != null) { signature = jouqh.fanht(data, signatureInfo); }
                else { throw new CryptographicException(global::fs.gh(5744)); }
            }
            else { throw new CryptographicException(global::fs.gh(5744)); }

            // wrap structure
            var os = new ppqbe(sivgl.fgigv);
            xvgmd.rmsfr(os, algorithmName);
            xvgmd.yfxhp(os, signature, false);
            return os.ToArray();
        }

        /// <summary>
        /// Returns the certificate if the container has it.
        /// The property is valid only for the container created in constructor with certificate.
        /// </summary>
        public fmttg Certificate
        {
            get { return jouqh; }
        }

        /// <summary>
        /// True only for containers built from a certificate or chain.
        /// </summary>
        internal override bool hftrw
        {
            get { return jouqh != null; }
        }

        internal override byte[] fnssp() { return isqlx(); }
    }
}
