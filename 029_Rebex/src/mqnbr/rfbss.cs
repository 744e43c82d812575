namespace mqnbr
{
    using System;
    using System.Globalization;
    using System.ComponentModel;
    using System.IO;
    using System.Security.Cryptography;

    using Rebex;
    using Rebex.Net;
    using Rebex.Security.Cryptography;
    using Rebex.Security.Cryptography.Pkcs;

    /// <summary>
    /// Represents an SSH private key, optionally with an X.509 certificate.
    /// </summary>
    public class rfbss : kgzrq, sflhx
    {
        /// <summary>
        /// Generates a new 2048-bit RSA SSH private key.
        /// </summary>
        /// <returns>A new 2048-bit RSA SSH private key.</returns>
        /// <exception cref="CryptographicException" />
        public static rfbss gqfab()
        {
            // Fixed RSA at 2048 bits; use gnptn with an explicit length for a different size.
            return mqnbr.rfbss.gnptn(SshHostKeyAlgorithm.RSA, 2048);
        }

        /// <summary>
        /// Generates a new private key with a specified algorithm and a suitable key length.
        /// </summary>
        /// <param name="algorithm">Desired key algorithm.</param>
        /// <returns>A new private key with the specified algorithm and a suitable key length.</returns>
        /// <exception cref="CryptographicException"><paramref name="algorithm"/> is not a supported algorithm.</exception>
        public static rfbss wputy(SshHostKeyAlgorithm algorithm)
        {
            // A length of zero is passed so that htjrp picks a suitable length for the algorithm.
            return mqnbr.rfbss.gnptn(algorithm, 0);
        }

        /// <summary>
        /// Generates a new private key with a specified algorithm and key length.
        /// </summary>
        /// <param name="algorithm">Desired key algorithm.</param>
        /// <param name="length">Length of the key.</param>
        /// <returns>A new private key with a specified algorithm and key length.</returns>
        /// <exception cref="CryptographicException"><paramref name="algorithm"/> is not a supported algorithm.</exception>
        public static rfbss gnptn(SshHostKeyAlgorithm algorithm, int length)
        {
            AsymmetricKeyAlgorithmId algorithmId;
            string curve;

            // validate args
            switch (algorithm) {
                case SshHostKeyAlgorithm.RSA :
                    algorithmId = AsymmetricKeyAlgorithmId.RSA;
                    curve = null;
                    break;
                case SshHostKeyAlgorithm.DSS :
                    algorithmId = AsymmetricKeyAlgorithmId.DSA;
                    curve = null;
                    break;
                case SshHostKeyAlgorithm.ED25519 :
                    algorithmId = AsymmetricKeyAlgorithmId.EdDsa;
                    curve = fb.fq(16149);
                    break;
                case SshHostKeyAlgorithm.ECDsaNistP256 :
                    algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
                    curve = fb.fq(12638);
                    break;
                case SshHostKeyAlgorithm.ECDsaNistP384 :
                    algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
                    curve = fb.fq(12650);
                    break;
                case SshHostKeyAlgorithm.ECDsaNistP521 :
                    algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
                    curve = fb.fq(12671);
                    break;
                case SshHostKeyAlgorithm.ECDsaSecp256k1 :
                    algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
                    curve = fb.fq(13964);
                    break;
                default :
                    throw new System.Security.Cryptography.CryptographicException(fb.fq(15461));
            }

            // The private constructor leaves every field empty, so pnpbv and xfyoi must both be
            // set here before the key is usable.
            rfbss key = new rfbss();
            key.pnpbv = wibel.wchra(algorithm);
            key.xfyoi = new ieapg();
            key.xfyoi.htjrp(algorithmId, curve, length);

            return key;
        }
        
        /// <summary>
        /// Generates a new instance of the <see cref="rfbss"/> class
        /// from specified <see cref="RSAParameters"/> values.
        /// </summary>
        /// <param name="parameters"><see cref="RSAParameters"/> values.</param>
        /// <exception cref="CryptographicException">Some of the parameters are missing.</exception>
        /// <returns>A new instance of the <see cref="rfbss"/> class.</returns>
        public static rfbss nesir(System.Security.Cryptography.RSAParameters parameters)
        {
            // All eight RSA components are required, including the CRT values; a public-only
            // parameter set is rejected before any key object is built.
            if ((parameters.Modulus == null) || (parameters.Exponent == null) || (parameters.D == null) || (parameters.P == null) || (parameters.Q == null) || (parameters.DP == null) || (parameters.DQ == null) || (parameters.InverseQ == null)) {
                throw new System.Security.Cryptography.CryptographicException(fb.fq(15761));
            }

            rfbss key = new rfbss();
            key.xfyoi = new ieapg();
            key.xfyoi.xdewc(parameters);
            key.pnpbv = fb.fq(10683);
            return key;
        }

        /// <summary>
        /// Generates a new instance of the <see cref="rfbss"/> class
        /// from specified <see cref="DSAParameters"/> values.
        /// </summary>
        /// <param name="parameters"><see cref="DSAParameters"/> values.</param>
        /// <exception cref="CryptographicException">Some of the parameters are missing.</exception>
        /// <returns>A new instance of the <see cref="rfbss"/> class.</returns>
        public static rfbss vvnuv(System.Security.Cryptography.DSAParameters parameters)
        {
            // X is checked along with the domain parameters so that only a DSA private key is
            // accepted; Y is not required here.
            if ((parameters.P == null) || (parameters.Q == null) || (parameters.G == null) || (parameters.X == null)) {
                throw new System.Security.Cryptography.CryptographicException(fb.fq(15761));
            }

            rfbss key = new rfbss();
            key.xfyoi = new ieapg();
            key.xfyoi.jlmjz(parameters);
            key.pnpbv = fb.fq(10691);
            return key;
        }

        private rfbss()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="rfbss"/> class
        /// from a certificate.
        /// </summary>
        /// <param name="certificate">Certificate with the key.</param>
        public rfbss(emwfc certificate)
        {
            if (certificate == null) {
                throw new ArgumentNullException(fb.fq(15804));
            }
            // The certificate-backed fields bddsm and qmecp are set instead of xfyoi; export and
            // signing later branch on bddsm being non-null.
            this.bddsm = certificate;
            this.qmecp = unpnd.orbiu(certificate);
            this.pnpbv = (kgzrq.bxjsq(certificate));
            this.juynf = this.bddsm.ijysw();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="rfbss"/> class
        /// from a certificate chain.
        /// </summary>
        /// <param name="chain">Certificate chain.</param>
        public rfbss(unpnd chain)
        {
            if (chain == null) {
                throw new ArgumentNullException(fb.fq(15808));
            }
            // The chain's leading certificate supplies the key, and a chain without one is an
            // invalid state rather than a bad argument.
            emwfc cert = chain.wuqvf;
            if (chain.wuqvf == null) {
                throw new InvalidOperationException(fb.fq(15822));
            }
            this.bddsm = cert;
            this.qmecp = chain;
            this.pnpbv = (kgzrq.bxjsq(cert));
            this.juynf = this.bddsm.ijysw();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="rfbss"/> class
        /// from an existing file on the disk.
        /// </summary>
        /// <param name="path">File name.</param>
        /// <param name="password">Password. <b>null</b> if no password is required.</param>
        /// <exception cref="ArgumentNullException"><paramref name="path"/> is <b>null</b>.</exception>
        /// <exception cref="CryptographicException">Wrong or no password specified or file has invalid structure.</exception>
        public rfbss(string path, string password = null)
        {
            if (path == null) {
                throw new ArgumentNullException(fb.fq(15843));
            }
            // The file stream is closed twice, by Load and by the using block; Load's close makes
            // the outer using a no-op.
            using (Stream stream = tfraq.kcacy(path)) {
                mqnbr.rfbss.Load(this, stream, password);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="rfbss"/> from a
        /// stream.
        /// </summary>
        /// <param name="input">Input stream (less than 32,767 bytes)</param>
        /// <param name="password">Password.
        /// <em>null</em> if no password is required.</param>
        /// <exception cref="IOException">An error occurred while trying to read from the stream.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="input"/> is <b>null</b>.</exception>
        /// <exception cref="CryptographicException">Wrong or no password specified, file has invalid structure or input stream is too long.</exception>
        public rfbss(Stream input, string password = null)
        {
            if (input == null) {
                throw new ArgumentNullException(fb.fq(15848));
            }

            // Reads go on until the stream ends or the buffer is full; a read of exactly 32767
            // bytes cannot be told apart from a longer input and is rejected.
            byte[] buffer = new byte[32767];
            int length = input.ReadAtLeast(buffer, buffer.Length, false);

            // The limit is inclusive: 32766 bytes is accepted, 32767 is refused even if the stream
            // ends there.
            if (length >= 32767) {
                // input that fills the whole buffer is rejected as too long
                throw new CryptographicException(fb.fq(15862));
            }
            // The buffer is wrapped without copying and marked read-only, and Load closes this
            // wrapper rather than the caller's stream, so the caller keeps ownership of the
            // original input.
            input = new System.IO.MemoryStream(buffer, 0, length, false, false);

            mqnbr.rfbss.Load(this, input, password);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="rfbss"/> class
        /// from a byte array.
        /// </summary>
        /// <param name="data">Input data</param>
        /// <param name="password">Password. <b>null</b> if no password is required.</param>
        /// <exception cref="ArgumentNullException"><paramref name="data"/> is <b>null</b>.</exception>
        /// <exception cref="CryptographicException">Wrong or no password specified or file has invalid structure.</exception>
        public rfbss(byte[] data, string password = null)
        {
            if (data == null) {
                throw new ArgumentNullException(fb.fq(15843));
            }
            // Load closes the stream it is given; wrapping the array keeps that close harmless to
            // the caller's data.
            System.IO.Stream input = new System.IO.MemoryStream(data, 0, data.Length, false, false);
            mqnbr.rfbss.Load(this, input, password);
        }

        /// <summary>
        /// Initializes a new instance of the rfbss class with keys from a
        /// specified <see cref="System.Security.Cryptography.AsymmetricAlgorithm"/>.
        /// </summary>
        /// <param name="algorithm">Asymmetric algorithm with private and/or public key.</param>
        public rfbss(System.Security.Cryptography.AsymmetricAlgorithm algorithm)
        {
            // The key is imported from the given algorithm and its SSH algorithm name is derived
            // from the imported key.
            this.xfyoi = ieapg.llisg(algorithm, false);
            this.pnpbv = (tafuh(this.xfyoi));
        }

        /// <summary>
        /// Initializes a new instance of the rfbss class with keys from a
        /// specified asymmetric key.
        /// </summary>
        /// <param name="algorithm">Asymmetric key.</param>
        /// <exception cref="ArgumentNullException"><paramref name="algorithm"/> is <b>null</b>.</exception>
        public rfbss(ieapg algorithm)
        {
            if (algorithm == null) {
                throw new ArgumentNullException(fb.fq(15616));
            }
            // The key passed in is copied through leycs, so later changes to the caller's object
            // do not affect this instance.
            this.xfyoi = algorithm.leycs();
            this.pnpbv = (tafuh(this.xfyoi));
        }

        // loads the key from a stream and determines its algorithm
        // from the key's object identifier
        private static void Load(rfbss key, System.IO.Stream input, string password)
        {
            // The finally block closes the input whether parsing succeeds or throws, so every
            // caller must pass a stream it is willing to give up.
            try {
                shvpl pem = new shvpl();
                pem.rwtgh(input, password);

                cqyqq info = pem.oqncj;
                string oid = info.yrost.pzkpe;
                // The algorithm name is chosen from the key's identifier before the key material
                // is imported; an unknown identifier throws before xfyoi is assigned.
                if (oid == fb.fq(15626)) {
                    key.pnpbv = fb.fq(10683);
                } else if (oid == fb.fq(15655)) {
                    key.pnpbv = fb.fq(10691);
                } else if (oid == fb.fq(16149)) {
                    key.pnpbv = fb.fq(13891);
                } else if (oid == fb.fq(15683)) {
                    key.pnpbv = fb.fq(13911);
                } else if (oid == fb.fq(15711)) {
                    key.pnpbv = fb.fq(13923);
                } else if (oid == fb.fq(15723)) {
                    key.pnpbv = fb.fq(13951);
                } else if (oid == fb.fq(13964)) {
                    key.pnpbv = fb.fq(14219);
                } else if (oid == fb.fq(15665)) {
                    string curve = wolem.hrhuz(info);
                    if (curve == fb.fq(12638)) {
                        key.pnpbv = fb.fq(13911);
                    } else if (curve == fb.fq(12650)) {
                        key.pnpbv = fb.fq(13923);
                    } else if (curve == fb.fq(12671)) {
                        key.pnpbv = fb.fq(13951);
                    } else if (curve == fb.fq(13964)) {
                        key.pnpbv = fb.fq(14219);
                    } else {
                        throw new System.Security.Cryptography.CryptographicException(fb.fq(647));
                    }
                } else {
                    throw new System.Security.Cryptography.CryptographicException(xufuy.cjzes(fb.fq(658), info.yrost.pzkpe));
                }

                // juynf is copied from the parsed container so that ubylj can restore it on
                // export.
                key.xfyoi = new ieapg();
                key.xfyoi.wwnih(pem);
                key.juynf = pem.obqxz;
            }
            finally {
                input.Close();
            }
        }

        /// <summary>
        /// Gets the private key.
        /// </summary>
        /// <returns>The private key.</returns>
        /// <exception cref="InvalidOperationException">Object is not a valid key instance.</exception>
        public shvpl ubylj()
        {
            // Certificate-backed keys export their private key from the certificate, skipping the
            // algorithm check below.
            if (this.bddsm != null) {
                return this.bddsm.lrrpo(true);
            }

            string algorithm = this.pnpbv;
            // Only the seven SSH key algorithm names produced by the factory methods and Load are
            // exportable; any other state throws.
            if (algorithm != fb.fq(10683)
                && algorithm != fb.fq(10691)
                && algorithm != fb.fq(13911)
                && algorithm != fb.fq(13923)
                && algorithm != fb.fq(13951)
                && algorithm != fb.fq(13891)
                && algorithm != fb.fq(14219))
            {
                throw new System.InvalidOperationException(fb.fq(691));
            }

            shvpl res = this.xfyoi.mqgqx();
            // juynf is carried over so that it survives a load and save round trip.
            res.obqxz = this.juynf;
            return res;
        }

        /// <summary>
        /// Saves the key to a stream.
        /// </summary>
        /// <param name="output">Output stream.</param>
        /// <param name="password">Password to generate encryption key from.</param>
        /// <param name="encryptionAlgorithm">Key encryption algorithm or key format. Currently, following algorithms are supported: <see cref="System.Security.Cryptography.TripleDES"/>, <see cref="System.Security.Cryptography.DES"/> and <see cref="System.Security.Cryptography.RC2"/>.</param>
        /// <exception cref="ArgumentNullException"><paramref name="output"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException"><paramref name="encryptionAlgorithm"/> contains an invalid algorithm name or type.</exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("This method has been deprecated. Please use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
        public void abeis(System.IO.Stream output, string password, object encryptionAlgorithm)
        {
            if (output == null) {
                throw new ArgumentNullException(fb.fq(714));
            }
            // A null, type or name argument decides both the cipher name and the output format;
            // only the OpenSsl format uses the cipher name.
            string code = mqnbr.rfbss.ParseAlgorithm(encryptionAlgorithm, out PrivateKeyFormat format);
            shvpl value = this.ubylj();
            if (format == PrivateKeyFormat.OpenSsl) {
                value.cunlc(output, password, new cacdu(code));
            } else {
                value.eyfff(output, password, format);
            }
        }

        /// <summary>
        /// Saves the key to a file.
        /// </summary>
        /// <param name="path">Path to file.</param>
        /// <param name="password">Password to generate encryption key from.</param>
        /// <param name="encryptionAlgorithm">Key encryption algorithm or key format. Currently, following algorithms are supported: <see cref="System.Security.Cryptography.TripleDES"/>, <see cref="System.Security.Cryptography.DES"/> and <see cref="System.Security.Cryptography.RC2"/>.</param>
        /// <exception cref="ArgumentNullException"><paramref name="path"/> is <b>null</b>.</exception>
        /// <exception cref="ArgumentException"><paramref name="encryptionAlgorithm"/> contains an invalid algorithm name or type.</exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("This method has been deprecated. Please use Save(string, string, SshPrivateKeyFormat) instead.", false)]
        public void vjcvi(string path, string password, object encryptionAlgorithm)
        {
            if (path == null) {
                throw new ArgumentNullException(fb.fq(15843));
            }
            string code = mqnbr.rfbss.ParseAlgorithm(encryptionAlgorithm, out PrivateKeyFormat format);
            shvpl value = this.ubylj();
            // yvwjs opens the target file, and the using block closes it even if serialization
            // throws.
            using (Stream stream = tfraq.yvwjs(path)) {
                if (format == PrivateKeyFormat.OpenSsl) {
                    value.cunlc(stream, password, new cacdu(code));
                } else {
                    value.eyfff(stream, password, format);
                }
            }
        }

        /// <summary>
        /// Serializes the key to a specified stream.
        /// </summary>
        /// <param name="output">Stream to save the key into.</param>
        /// <param name="password">Password for password-based encryption.</param>
        /// <param name="format">Serialization format.</param>
        /// <exception cref="ArgumentNullException"><paramref name="output"/> is <b>null</b>.</exception>
        public void olnxx(Stream output, string password, rirql format)
        {
            if (output == null) {
                throw new ArgumentNullException(fb.fq(714));
            }

            this.ubylj().eyfff(output, password, format);
        }

        /// <summary>
        /// Serializes the key to a specified file.
        /// </summary>
        /// <param name="path">File to save the key into.</param>
        /// <param name="password">Password for password-based encryption.</param>
        /// <param name="format">Serialization format.</param>
        /// <exception cref="ArgumentNullException"><paramref name="path"/> is <b>null</b>.</exception>
        public void sarzf(string path, string password, rirql format)
        {
            if (path == null) {
                throw new ArgumentNullException(fb.fq(15843));
            }

            using (Stream stream = tfraq.yvwjs(path)) {
                this.olnxx(stream, password, format);
            }
        }

        // maps an encryption algorithm type or name to the cipher name and the key format
        private static string ParseAlgorithm(object algorithm, out PrivateKeyFormat format)
        {
            // A null algorithm defaults to the same name that TripleDES maps to, giving encrypted
            // OpenSsl output.
            if (algorithm == null) {
                algorithm = fb.fq(721);
            }

            // map type names such as TripleDES to native algorithm names
            if (algorithm is Type type) {
                // DES is tested before TripleDES because the checks use IsAssignableFrom; an
                // unmatched type leaves algorithm as a Type, which fails the string conversion and
                // reaches the ArgumentException.
                if (typeof(System.Security.Cryptography.DES).IsAssignableFrom(type)) {
                    algorithm = fb.fq(734);
                } else if (typeof(System.Security.Cryptography.TripleDES).IsAssignableFrom(type)) {
                    algorithm = fb.fq(721);
                } else if (typeof(System.Security.Cryptography.RC2).IsAssignableFrom(type)) {
                    algorithm = fb.fq(730);
                }
            }

            string value = algorithm as string;
            if (value != null) {
                // Matching is case-insensitive and culture-independent, so any casing of a name
                // maps to the same cipher.
                value = value.ToLower(CultureInfo.InvariantCulture);
            }

            // Several accepted aliases collapse to one canonical cipher name for each OpenSsl
            // branch.
            if (value == fb.fq(514) || value == fb.fq(755) || value == fb.fq(517)) {
                format = PrivateKeyFormat.OpenSsl;
                return fb.fq(514);
            }

            if (value == fb.fq(541) || value == fb.fq(564)) {
                format = PrivateKeyFormat.OpenSsl;
                return fb.fq(541);
            }

            if (value == fb.fq(552) || value == fb.fq(560)) {
                format = PrivateKeyFormat.OpenSsl;
                return fb.fq(560);
            }

            // Putty and NewOpenSsh formats return no cipher name, since the serializer selects
            // encryption from the format.
            if (value == fb.fq(742)) {
                format = PrivateKeyFormat.Putty;
                return null;
            }

            if (value == fb.fq(748) || value == fb.fq(747)) {
                format = PrivateKeyFormat.NewOpenSsh;
                return null;
            }

            throw new System.ArgumentException(fb.fq(16860), fb.fq(581));
        }

        /// <summary>
        /// Saves the key to a byte array.
        /// </summary>
        /// <exception cref="InvalidOperationException">Object is not a valid key instance.</exception>
        /// <returns>A new instance of the byte array.</returns>
        public byte[] bdbgk()
        {
            return this.ubylj().zngor();
        }

        /// <summary>
        /// Exports the DSA private key and public key.
        /// </summary>
        /// <returns><see cref="System.Security.Cryptography.DSAParameters"/> structure.</returns>
        /// <exception cref="CryptographicException">The key is not a DSA key or does not contain private key(s).</exception>
        /// <seealso cref="qthco()"/>
        public System.Security.Cryptography.DSAParameters wwakp()
        {
            return this.jvnai(true);
        }

        /// <summary>
        /// Exports the RSA private key and public key.
        /// </summary>
        /// <returns><see cref="System.Security.Cryptography.RSAParameters"/> structure.</returns>
        /// <exception cref="CryptographicException">The key is not an RSA key or does not contain private key(s).</exception>
        /// <exception cref="InvalidOperationException">The object does not contain a key.</exception>
        /// <seealso cref="wwakp()"/>
        public System.Security.Cryptography.RSAParameters qthco()
        {
            return this.ibaqr(true);
        }

        // helper for wwakp
        internal override System.Security.Cryptography.DSAParameters jvnai(bool includePrivate)
        {
            if (this.bddsm != null) {
                return this.bddsm.fblhn(includePrivate, true);
            } else {
                if (this.xfyoi.unprh != AsymmetricKeyAlgorithmId.DSA) {
                    throw new System.Security.Cryptography.CryptographicException(fb.fq(593));
                }
                if (includePrivate) {
                    try {
                        return this.xfyoi.mqgqx().conls();
                    } catch (System.Security.Cryptography.CryptographicException e) {
                        throw new System.Security.Cryptography.CryptographicException(fb.fq(608), e);
                    }
                } else {
                    return this.xfyoi.pzpji().ctlag();
                }
            }
        }

        // helper for qthco
        internal override RSAParameters ibaqr(bool includePrivate)
        {
            if (this.bddsm != null) {
                return this.bddsm.zghvj(includePrivate, true);
            } else {
                if (this.xfyoi == null) {
                    throw new System.InvalidOperationException(fb.fq(905));
                }

                if (this.xfyoi.unprh != AsymmetricKeyAlgorithmId.RSA) {
                    throw new System.Security.Cryptography.CryptographicException(fb.fq(975));
                }

                if (includePrivate) {
                    try {
                        return this.xfyoi.mqgqx().xixyd();
                    } catch (CryptographicException e) {
                        throw new CryptographicException(fb.fq(608), e);
                    }
                } else {
                    return this.xfyoi.pzpji().obifc();
                }
            }
        }

        internal byte[] fccvs(byte[] data, string algorithm, bool adjust)
        {
            if (data == null) {
                throw new ArgumentNullException(fb.fq(1019));
            }

            HashingAlgorithmId hashAlgo = mqnbr.rfbss.mkuwy(algorithm);
            // An algorithm with no known hash mapping gives the default value and is refused
            // before signing.
            if (hashAlgo == default(HashingAlgorithmId)) {
                throw ciuvr.stisa(fb.fq(771), algorithm, fb.fq(786));
            }

            ngqnp signFormat = new ngqnp();
            // All signatures use the SSH signature format with the hash chosen from the algorithm
            // name.
            signFormat.ubwfe = (true);
            signFormat.kocqn = SignatureFormat.Ssh;

            signFormat.hkggy = (hashAlgo);
            byte[] value;
            // Several RSA algorithm names share one key and differ only in hash; only these may
            // have the signature adjusted by cprku when adjust is set.
            if (algorithm == fb.fq(10683)
                || algorithm == fb.fq(10699)
                || algorithm == fb.fq(10722)
                || algorithm == fb.fq(10743)) {
                if (this.xfyoi == null) {
                    throw new CryptographicException(fb.fq(830));
                }
                value = xfyoi.wtgvj(data, signFormat);
                if (adjust) {
                    value = biilj.cprku(value);
                }
            } else if (algorithm == fb.fq(10691)) {
                if (this.xfyoi == null) {
                    throw new CryptographicException(fb.fq(830));
                }
                value = xfyoi.wtgvj(data, signFormat);
            } else if (algorithm == fb.fq(13911)
                || algorithm == fb.fq(13923)
                || algorithm == fb.fq(13951)
                || algorithm == fb.fq(14219)) {
                if (this.xfyoi == null) {
                    throw new CryptographicException(fb.fq(830));
                }
                value = xfyoi.wtgvj(data, signFormat);
                // ECDSA output is re-encoded by qwuyp using the key's curve information before it
                // is wrapped.
                value = wibel.qwuyp(value, xfyoi.kakqi());
            } else if (algorithm == fb.fq(14066)
                || algorithm == fb.fq(13845)
                || algorithm == fb.fq(13864)) {
                if (this.bddsm == null) {
                    throw new CryptographicException(fb.fq(830));
                }
                value = bddsm.rwusq(data, signFormat);
                value = wibel.qwuyp(value, bddsm.nssev());
                // Certificate-based names drop a fixed prefix whose length comes from fb.fq(822),
                // so the wrapped signature carries the shorter algorithm name.
                algorithm = algorithm.Substring(fb.fq(822).Length);
            } else if (algorithm == fb.fq(13891)) {
                if (this.xfyoi == null) {
                    throw new CryptographicException(fb.fq(830));
                }
                // This algorithm signs the raw data with gwhdi and uses no hash setting from
                // signFormat.
                value = xfyoi.gwhdi(data);
            } else if (algorithm == fb.fq(13989)) {
                if (this.bddsm == null) {
                    throw new CryptographicException(fb.fq(830));
                }
                value = bddsm.rwusq(data, signFormat);
                algorithm = algorithm.Substring(fb.fq(822).Length);
            } else if (algorithm == fb.fq(14019)
                || algorithm == fb.fq(14003)
                || algorithm == fb.fq(14035)) {
                if (this.bddsm == null) {
                    throw new CryptographicException(fb.fq(830));
                }
                value = this.bddsm.rwusq(data, signFormat);
            } else {
                throw new CryptographicException(fb.fq(830));
            }

            // The result is the algorithm name followed by the signature blob, both written by
            // nqstj into one buffer.
            xxlgm sig = new xxlgm(kwsqa.pghbm);
            nqstj.fwkbe(sig, algorithm);
            nqstj.yaifh(sig, value, false);

            return ((System.IO.MemoryStream)sig).ToArray();
        }

        /// <summary>
        /// Gets the used certificate.
        /// </summary>
        /// <value>Used certificate object or <b>null</b>.</value>
        public emwfc socdp
        {
            get {
                return this.bddsm;
            }
        }

        // returns true if the provider has a certificate stored
        internal override bool hggpr => this.bddsm != null;

        internal override byte[] vnowb()
        {
            return this.jnqxj();
        }

        byte[] sflhx.ktheo(byte[] data, string algorithm, bool adjust)
        {
            return this.fccvs(data, algorithm, adjust);
        }

        byte[] sflhx.nmtio()
        {
            return this.mbqxh();
        }

        SshHostKeyAlgorithm sflhx.esoxx => this.wijll;

        int sflhx.etxld => this.fwfqc;

        emwfc sflhx.jkbck => this.socdp;

        fjfkb sflhx.dogis => this.ypbbh;

        byte[] sflhx.ipemz(string algorithm)
        {
            return this.fsfzb(algorithm);
        }

        /// <summary>
        /// Always false for this class.
        /// </summary>
        bool sflhx.mrgnr => false;
    }
}
