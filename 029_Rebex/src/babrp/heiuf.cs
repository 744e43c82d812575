using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace babrp
{
    /// <summary>
    /// Represents an asymmetric algorithm private key.
    /// </summary>
    [Serializable]
    public class heiuf : fyvnn
    {
        /// <summary>
        /// Generates a new asymmetric private key, using the RSA
        /// algorithm and a 2048-bit key.
        /// </summary>
        /// <returns>
        /// Newly generated asymmetric private key.
        /// </returns>
        public static heiuf bqkws()
        {
            // Shortcut that always generates a 2048-bit key with the RSA host key algorithm.
            return heiuf.irpqw(SshHostKeyAlgorithm.RSA, 2048);
        }

        /// <summary>
        /// Generates a new asymmetric private key for the specified <see cref="T:Rebex.Net.SshHostKeyAlgorithm" />.
        /// </summary>
        /// <param name="algorithm">Value of <see cref="T:Rebex.Net.SshHostKeyAlgorithm" />.</param>
        /// <returns>
        /// Newly generated asymmetric private key.
        /// </returns>
        public static heiuf mmavz(SshHostKeyAlgorithm algorithm)
        {
            // A key size of zero is passed on to the generator as is, so the size is whatever the
            // generator picks for zero.
            return heiuf.irpqw(algorithm, 0);
        }

        /// <summary>
        /// Generates a new asymmetric private key for the specified <see cref="T:Rebex.Net.SshHostKeyAlgorithm" />.
        /// </summary>
        /// <param name="algorithm">Value of <see cref="T:Rebex.Net.SshHostKeyAlgorithm" />.</param>
        /// <param name="keySize">Size of the key in bits.</param>
        /// <returns>
        /// Newly generated asymmetric private key.
        /// </returns>
        public static heiuf irpqw(SshHostKeyAlgorithm algorithm, int keySize)
        {
            // Maps the host key algorithm to a key algorithm and, for the curve-based algorithms,
            // a curve name. RSA and DSA carry no curve, so curveName stays null for them. Any
            // other value is rejected before a key object is created.
            AsymmetricKeyAlgorithmId algorithmId;
            string curveName;
            switch (algorithm)
            {
                case SshHostKeyAlgorithm.RSA:
                    algorithmId = AsymmetricKeyAlgorithmId.RSA;
                    curveName = null;
                    break;
                case SshHostKeyAlgorithm.DSA:
                    algorithmId = AsymmetricKeyAlgorithmId.DSA;
                    curveName = null;
                    break;
                case SshHostKeyAlgorithm.ECDsaNistP256:
                    algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
                    curveName = eu.fj(7487);
                    break;
                case SshHostKeyAlgorithm.ECDsaNistP384:
                    algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
                    curveName = eu.fj(7635);
                    break;
                case SshHostKeyAlgorithm.ECDsaNistP521:
                    algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
                    curveName = eu.fj(7644);
                    break;
                case SshHostKeyAlgorithm.ED25519:
                    algorithmId = AsymmetricKeyAlgorithmId.EdDsa;
                    curveName = eu.fj(767);
                    break;
                default:
                    throw new CryptographicException(eu.fj(1004));
            }
            // The algorithm name is set before generation, so it always matches the chosen switch
            // branch. The wdbnw, tebgd and owwfp methods depend on that name to pick their
            // handling.
            heiuf key = new heiuf
            {
                aygou = gigou.tutso(algorithm),
                onyhz = new znbmc()
            };
            // keySize goes unchanged to the generator together with the curve name. The shown code
            // does not check it against the algorithm.
            key.onyhz.oocha(algorithmId, curveName, keySize);
            return key;
        }

        /// <summary>
        /// Creates a private key from an <see cref="T:System.Security.Cryptography.RSAParameters" /> structure.
        /// </summary>
        /// <param name="parameters">
        /// The <see cref="T:System.Security.Cryptography.RSAParameters" /> structure that holds public and private key for the RSA
        /// algorithm.
        /// </param>
        /// <returns>
        /// The <see cref="T:babrp.heiuf" />.
        /// </returns>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when <paramref name="parameters" /> is not valid <see cref="T:System.Security.Cryptography.RSAParameters" /> object (some of the parameters missing).
        /// </exception>
        public static heiuf cvsuf(RSAParameters parameters)
        {
            // All eight RSA fields must be present. A public-only structure is rejected here,
            // because this class always holds a private key.
            if (parameters.Modulus == null || parameters.Exponent == null || parameters.D == null || parameters.P == null || parameters.Q == null || parameters.DP == null || parameters.DQ == null || parameters.InverseQ == null)
            {
                throw new CryptographicException(eu.fj(928));
            }
            heiuf key = new heiuf
            {
                onyhz = new znbmc()
            };
            // The key material is loaded first. The algorithm name is set after it, so a failed
            // import leaves no partly named key.
            key.onyhz.uhitt(parameters);
            key.aygou = eu.fj(7669);
            return key;
        }

        /// <summary>
        /// Creates a private key from a <see cref="T:System.Security.Cryptography.DSAParameters" /> structure.
        /// </summary>
        /// <param name="parameters">
        /// The <see cref="T:System.Security.Cryptography.DSAParameters" /> structure that holds public and private keys for the DSA
        /// algorithm.
        /// </param>
        /// <returns>
        /// The <see cref="T:babrp.heiuf" />.
        /// </returns>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when <paramref name="parameters" /> is not valid <see cref="T:System.Security.Cryptography.DSAParameters" /> object (some of the parameters missing).
        /// </exception>
        public static heiuf qithj(DSAParameters parameters)
        {
            // Only P, Q, G and X are required. Y is not checked here.
            if (parameters.P == null || parameters.Q == null || parameters.G == null || parameters.X == null)
            {
                throw new CryptographicException(eu.fj(928));
            }
            heiuf key = new heiuf
            {
                onyhz = new znbmc()
            };
            key.onyhz.njtpt(parameters);
            key.aygou = eu.fj(4899);
            return key;
        }

        /// <summary>
        /// Used only by the factory methods, which fill the key and its name themselves.
        /// </summary>
        private heiuf()
        {
        }

        /// <summary>
        /// Construct a private key from the <paramref name="certificate" />.
        /// </summary>
        /// <param name="certificate">An instance of the certificate.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="certificate" /> is null.
        /// </exception>
        /// <exception cref="T:System.InvalidOperationException">
        /// Thrown when the <paramref name="certificate" /> contains an unsupported key algorithm.
        /// </exception>
        public heiuf(uidtm certificate)
        {
            if (certificate == null)
            {
                throw new ArgumentNullException(eu.fj(71));
            }
            // A certificate-backed key has no onyhz. Every member that uses onyhz has to check the
            // certificate first, as zeodm, hxxvw and GetCurvePublicKey do.
            this.certificate = certificate;
            // Only RSA and DSA certificates are accepted. They get algorithm names different from
            // those of plain keys, and other methods use these names to send signing and public
            // key export to the certificate.
            switch (this.certificate.ydnnk)
            {
                case KeyAlgorithm.RSA:
                    this.aygou = eu.fj(7602);
                    break;
                case KeyAlgorithm.DSA:
                    this.aygou = eu.fj(6722);
                    break;
                default:
                    throw new InvalidOperationException(jjvmj.wwrou(eu.fj(83), new object[] { this.certificate.ydnnk }));
            }
            // The yxazh value comes from the certificate, not from the key data.
            this.yxazh = this.certificate.iuvzj();
        }

        /// <summary>
        /// Loads a private key from the specified file.
        /// </summary>
        /// <param name="path">The path of the file to read.</param>
        /// <param name="password">The password to use for decryption.</param>
        public heiuf(string path, string password = null)
        {
            if (path == null)
            {
                throw new ArgumentNullException(eu.fj(112));
            }
            // LoadKey closes the stream itself; the using block also disposes it, and a second
            // dispose is harmless.
            using (Stream stream = sdzkj.tkzck(path))
            {
                this.LoadKey(stream, password);
            }
        }

        /// <summary>
        /// Loads a private key from the specified input stream.
        /// </summary>
        /// <param name="input">The stream where to read the private key.</param>
        /// <param name="password">The password to use for decryption.</param>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// </exception>
        public heiuf(Stream input, string password = null)
        {
            if (input == null)
            {
                throw new ArgumentNullException(eu.fj(117));
            }
            // The input is read into a 32767-byte buffer until the stream ends or the buffer is
            // full. Input that fills the whole buffer is treated as too large and rejected, so keys
            // must be smaller than 32767 bytes.
            byte[] array = new byte[32767];
            int num = input.ReadAtLeast(array, array.Length, false);
            if (num >= 32767)
            {
                throw new CryptographicException(eu.fj(127));
            }
            // The bytes are copied into a read-only MemoryStream. LoadKey closes that copy, not
            // the caller's stream.
            input = new MemoryStream(array, 0, num, false, false);
            this.LoadKey(input, password);
        }

        /// <summary>
        /// Loads a private key from an array of bytes.
        /// </summary>
        /// <param name="data">The array of bytes that contains the private key.</param>
        /// <param name="password">The password to use for decryption.</param>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="data" /> is null.
        /// </exception>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// </exception>
        public heiuf(byte[] data, string password = null)
        {
            if (data == null)
            {
                throw new ArgumentNullException(eu.fj(112));
            }
            // The MemoryStream wraps the caller's array without copying it and is read-only, so
            // the array is never written.
            this.LoadKey(new MemoryStream(data, 0, data.Length, false, false), password);
        }

        /// <summary>
        /// Creates a private key from an <see cref="T:System.Security.Cryptography.AsymmetricAlgorithm" />.
        /// </summary>
        /// <param name="algorithm">
        /// The <see cref="T:System.Security.Cryptography.AsymmetricAlgorithm" /> instance to use to create the private key.
        /// </param>
        /// <exception cref="T:System.ArgumentException">
        /// Thrown when the <paramref name="algorithm" /> is not supported.
        /// </exception>
        public heiuf(AsymmetricAlgorithm algorithm)
        {
            // Only RSA and DSA algorithm objects are accepted. For any other kind a key is still
            // built, but an ArgumentException is thrown right after.
            this.onyhz = znbmc.xbezx(algorithm, false);
            switch (this.onyhz.nozlm)
            {
                case AsymmetricKeyAlgorithmId.RSA:
                    this.aygou = eu.fj(7669);
                    return;
                case AsymmetricKeyAlgorithmId.DSA:
                    this.aygou = eu.fj(4899);
                    return;
                default:
                    throw new ArgumentException(eu.fj(29218), eu.fj(13));
            }
        }

        /// <summary>
        /// Parses the key data, sets the algorithm name from the key's algorithm identifier, then
        /// imports the key. The stream is always closed, even when parsing fails.
        /// </summary>
        private void LoadKey(Stream stream, string password)
        {
            try
            {
                yamjw keyData = new yamjw();
                keyData.zquyf(stream, password);
                gosmy keyInfo = keyData.xdxgz;
                string algorithmId = keyInfo.fwauj.ffqbd;
                // The order of these checks does not matter, because each identifier maps to
                // exactly one name. Several identifiers can lead to the same name.
                if (algorithmId == eu.fj(27))
                {
                    this.aygou = eu.fj(7669);
                }
                else if (algorithmId == eu.fj(44))
                {
                    this.aygou = eu.fj(4899);
                }
                else if (algorithmId == eu.fj(767))
                {
                    this.aygou = eu.fj(6765);
                }
                else if (algorithmId == eu.fj(194))
                {
                    this.aygou = eu.fj(6777);
                }
                else if (algorithmId == eu.fj(214))
                {
                    this.aygou = eu.fj(6669);
                }
                else if (algorithmId == eu.fj(234))
                {
                    this.aygou = eu.fj(6689);
                }
                else if (algorithmId == eu.fj(254))
                {
                    // For the generic identifier the curve has to be read from the key parameters.
                    // Only the three curves handled below are supported, and any other curve is
                    // rejected.
                    string curveName = ufxbo.ozfep(keyInfo);
                    if (curveName == eu.fj(7487))
                    {
                        this.aygou = eu.fj(6777);
                    }
                    else if (curveName == eu.fj(7635))
                    {
                        this.aygou = eu.fj(6669);
                    }
                    else if (curveName == eu.fj(7644))
                    {
                        this.aygou = eu.fj(6689);
                    }
                    else
                    {
                        throw new CryptographicException(eu.fj(140));
                    }
                }
                else
                {
                    // An unknown algorithm identifier fails before onyhz is created, so no
                    // half-loaded key is left behind.
                    throw new CryptographicException(jjvmj.wwrou(eu.fj(83), new object[] { keyInfo.fwauj.ffqbd }));
                }
                // The key material is imported only after the name is known. If the import throws,
                // the name is set but onyhz stays null.
                this.onyhz = new znbmc();
                this.onyhz.yutgg(keyData);
                this.yxazh = keyData.dkccn;
            }
            finally
            {
                stream.Close();
            }
        }

        /// <summary>
        /// Returns the key data for the current private key.
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">
        /// Thrown when the key is not available or not supported.
        /// </exception>
        public yamjw wdbnw()
        {
            // Certificate-backed keys cannot export raw key data, so they are rejected first with
            // their own message.
            string aygou = this.aygou;
            if (aygou == eu.fj(6722) || aygou == eu.fj(7602))
            {
                throw new InvalidOperationException(eu.fj(163));
            }
            // This list must match the names assigned in the factories and in LoadKey. A name that
            // is added there but not here makes saving fail.
            if (aygou != eu.fj(6765) && aygou != eu.fj(6669) && aygou != eu.fj(6689) && aygou != eu.fj(7669) && aygou != eu.fj(4899) && aygou != eu.fj(6777))
            {
                throw new InvalidOperationException(eu.fj(349));
            }
            yamjw keyData = this.onyhz.bidju();
            // The exported key data carries yxazh back, so a save followed by a load keeps it.
            keyData.dkccn = this.yxazh;
            return keyData;
        }

        /// <summary>
        /// Saves the current instance to the specified Stream.
        /// </summary>
        /// <param name="stream">The stream where to store the instance.</param>
        /// <param name="password">The password to use for encryption.</param>
        /// <param name="format">Format of the private key.</param>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// </exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("This method has been deprecated. Please use Save(Stream, string, SshPrivateKeyFormat) instead.")]
        public void kouqz(Stream stream, string password, object format)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(eu.fj(372));
            }
            PrivateKeyFormat privateKeyFormat;
            // The legacy format object decides both the file format and, for OpenSsh, a text value
            // passed to ljcvh.
            string text = heiuf.ParseLegacyFormat(format, out privateKeyFormat);
            yamjw keyData = this.wdbnw();
            if (privateKeyFormat == PrivateKeyFormat.OpenSsh)
            {
                keyData.itxli(stream, password, new ljcvh(text));
                return;
            }
            // For every format other than OpenSsh the returned text is ignored.
            keyData.ttons(stream, password, privateKeyFormat);
        }

        /// <summary>
        /// Saves the current instance to the specified file.
        /// </summary>
        /// <param name="path">The file path where to store the instance.</param>
        /// <param name="password">The password to use for encryption.</param>
        /// <param name="format">Format of the private key.</param>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// </exception>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        [Obsolete("This method has been deprecated. Please use Save(string, string, SshPrivateKeyFormat) instead.")]
        public void rflhy(string path, string password, object format)
        {
            if (path == null)
            {
                throw new ArgumentNullException(eu.fj(112));
            }
            PrivateKeyFormat privateKeyFormat;
            string text = heiuf.ParseLegacyFormat(format, out privateKeyFormat);
            yamjw keyData = this.wdbnw();
            // The key data is fetched before the file is opened, so a key that cannot be exported
            // does not create or truncate the file.
            using (Stream stream = sdzkj.gbeff(path))
            {
                if (privateKeyFormat == PrivateKeyFormat.OpenSsh)
                {
                    keyData.itxli(stream, password, new ljcvh(text));
                }
                else
                {
                    keyData.ttons(stream, password, privateKeyFormat);
                }
            }
        }

        /// <summary>
        /// Saves the current instance to the specified file.
        /// </summary>
        /// <param name="path">The file path.</param>
        /// <param name="password">The password to use for encryption.</param>
        /// <param name="privateKeyFormat">Format of the private key.</param>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// </exception>
        public void kdyzg(string path, string password, nwvea privateKeyFormat)
        {
            if (path == null)
            {
                throw new ArgumentNullException(eu.fj(112));
            }
            // Unlike rflhy, the file is opened before wdbnw runs. An unexportable key can
            // therefore still create or truncate the file.
            using (Stream stream = sdzkj.gbeff(path))
            {
                this.etsfx(stream, password, privateKeyFormat);
            }
        }

        /// <summary>
        /// Saves the current private key to the specified <see cref="T:System.IO.Stream" />.
        /// </summary>
        /// <param name="stream">The stream where to store the instance.</param>
        /// <param name="password">The password to use for encryption.</param>
        /// <param name="privateKeyFormat">Format of the private key.</param>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// </exception>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when a <paramref name="stream" /> is null.
        /// </exception>
        public void etsfx(Stream stream, string password, nwvea privateKeyFormat)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(eu.fj(372));
            }
            this.wdbnw().ttons(stream, password, privateKeyFormat);
        }

        /// <summary>
        /// Accepts null, a cipher Type or a string. Null and cipher types are first turned into
        /// strings, and the string is then compared in lower case. Any other object, or an unknown
        /// string, ends in an ArgumentException.
        /// </summary>
        private static string ParseLegacyFormat(object format, out PrivateKeyFormat privateKeyFormat)
        {
            if (format == null)
            {
                format = eu.fj(383);
            }
            // Only DES, TripleDES and RC2 subclasses are mapped. Any other Type stays a Type, so
            // text becomes null and the method throws.
            Type type = format as Type;
            if (type != null)
            {
                if (type.IsSubclassOf(typeof(DES)))
                {
                    format = eu.fj(256);
                }
                else if (type.IsSubclassOf(typeof(TripleDES)))
                {
                    format = eu.fj(383);
                }
                else if (type.IsSubclassOf(typeof(RC2)))
                {
                    format = eu.fj(260);
                }
            }
            string text = format as string;
            if (text != null)
            {
                // The lower case is produced with the invariant culture, so the matching does not
                // change with the current culture.
                text = text.ToLower(CultureInfo.InvariantCulture);
            }
            if (text == eu.fj(264))
            {
                privateKeyFormat = PrivateKeyFormat.Putty;
                return null;
            }
            if (text == eu.fj(274) || text == eu.fj(277))
            {
                privateKeyFormat = PrivateKeyFormat.Base64Pkcs8;
                return null;
            }
            // Several spellings lead to OpenSsh. The returned text is always the value in the last
            // comparison of each group.
            if (text == eu.fj(285) || text == eu.fj(299) || text == eu.fj(300))
            {
                privateKeyFormat = PrivateKeyFormat.OpenSsh;
                return eu.fj(300);
            }
            if (text == eu.fj(451) || text == eu.fj(455))
            {
                privateKeyFormat = PrivateKeyFormat.OpenSsh;
                return eu.fj(455);
            }
            if (text == eu.fj(464) || text == eu.fj(468))
            {
                privateKeyFormat = PrivateKeyFormat.OpenSsh;
                return eu.fj(468);
            }
            throw new ArgumentException(eu.fj(29218), eu.fj(491));
        }

        /// <summary>
        /// Returns the encoded key data.
        /// </summary>
        /// <returns>
        /// The encoded key data.
        /// </returns>
        public byte[] hptcc()
        {
            return this.wdbnw().shpdc();
        }

        /// <summary>
        /// Returns the <see cref="T:System.Security.Cryptography.DSAParameters" /> for the current DSA key,
        /// including the private key.
        /// </summary>
        /// <returns>
        /// The <see cref="T:System.Security.Cryptography.DSAParameters" /> structure.
        /// </returns>
        public DSAParameters fqcum()
        {
            return this.zeodm(true);
        }

        /// <summary>
        /// Returns the <see cref="T:System.Security.Cryptography.RSAParameters" /> for the current RSA key,
        /// including the private key.
        /// </summary>
        /// <returns>
        /// The <see cref="T:System.Security.Cryptography.RSAParameters" /> structure.
        /// </returns>
        public RSAParameters nabvo()
        {
            return this.hxxvw(true);
        }

        /// <summary>
        /// Returns the <see cref="T:System.Security.Cryptography.DSAParameters" /> for the current DSA key.
        /// </summary>
        /// <param name="includePrivate">
        /// Specifies whether the private key is exported.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.Security.Cryptography.DSAParameters" /> structure.
        /// </returns>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when the current key is not a DSA key.
        /// </exception>
        internal override DSAParameters zeodm(bool includePrivate)
        {
            // A certificate-backed key is served by the certificate before onyhz is touched,
            // because onyhz is null in that case.
            if (this.certificate != null)
            {
                return this.certificate.bkdsa(includePrivate, true);
            }
            // This check runs before the DSA export, so a key of another algorithm gets a clear
            // error instead of a failed conversion.
            if (this.onyhz.nozlm != AsymmetricKeyAlgorithmId.DSA)
            {
                throw new CryptographicException(eu.fj(511));
            }
            // Only the export with the private part is wrapped. A failure there is rethrown with
            // its own message, and the original is kept as the inner exception.
            try
            {
                if (includePrivate)
                {
                    return this.onyhz.bidju().jvdvf();
                }
            }
            catch (CryptographicException innerException)
            {
                throw new CryptographicException(eu.fj(398), innerException);
            }
            // Reached only when includePrivate is false. The public part is taken from nzdua, not
            // from the full key data.
            return this.onyhz.nzdua().webjs();
        }

        /// <summary>
        /// Returns the <see cref="T:System.Security.Cryptography.RSAParameters" /> for the current RSA key.
        /// </summary>
        /// <param name="includePrivate">
        /// Specifies whether the private key is exported.
        /// </param>
        /// <returns>
        /// The <see cref="T:System.Security.Cryptography.RSAParameters" /> structure.
        /// </returns>
        /// <exception cref="T:System.Security.Cryptography.CryptographicException">
        /// Thrown when the current key is not an RSA key.
        /// </exception>
        internal override RSAParameters hxxvw(bool includePrivate)
        {
            if (this.certificate != null)
            {
                return this.certificate.lqqsa(includePrivate, true);
            }
            // Here a missing key is reported as an invalid operation before the algorithm check.
            // zeodm has no such check.
            if (this.onyhz == null)
            {
                throw new InvalidOperationException(eu.fj(163));
            }
            if (this.onyhz.nozlm != AsymmetricKeyAlgorithmId.RSA)
            {
                throw new CryptographicException(eu.fj(439));
            }
            try
            {
                if (includePrivate)
                {
                    return this.onyhz.bidju().vuyaf();
                }
            }
            catch (CryptographicException innerException)
            {
                throw new CryptographicException(eu.fj(398), innerException);
            }
            return this.onyhz.nzdua().qcyvx();
        }

        /// <summary>
        /// Returns the raw public key of an EC or EdDSA key. Certificate-backed keys are rejected
        /// because they have no onyhz.
        /// </summary>
        private byte[] GetCurvePublicKey()
        {
            if (this.certificate != null)
            {
                throw new InvalidOperationException(eu.fj(163));
            }
            AsymmetricKeyAlgorithmId algorithm = this.onyhz.nozlm;
            if (algorithm != AsymmetricKeyAlgorithmId.ECDsa && algorithm != AsymmetricKeyAlgorithmId.EdDsa)
            {
                throw new CryptographicException(eu.fj(3655));
            }
            return this.onyhz.bqxnx();
        }

        /// <summary>
        /// Signs the <paramref name="data" /> using the specified hash algorithm.
        /// The digital signature is in SSH2 signature format.
        /// </summary>
        /// <param name="data">The data to sign.</param>
        /// <param name="hashAlgorithm">The hashing algorithm that is used to create the hash value of the data.</param>
        /// <returns>
        /// The signature.
        /// </returns>
        [Browsable(false)]
        [Obsolete("This method has been deprecated and will be removed.", true)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public byte[] kmsjj(byte[] data, SignatureHashAlgorithm hashAlgorithm)
        {
            if (data == null)
            {
                throw new ArgumentNullException(eu.fj(3683));
            }
            // Turns the hash enum into a signature algorithm name. The EC-compatible format is
            // never used on this path.
            string name = ukxzb(hashAlgorithm);
            return this.tebgd(data, name, false);
        }

        /// <summary>
        /// Signs the <paramref name="data" /> using the hash algorithm that belongs to the
        /// signature algorithm <paramref name="algorithmName" />.
        /// The digital signature is in SSH2 signature format.
        /// </summary>
        /// <param name="data">The data to sign.</param>
        /// <param name="algorithmName">The name of the signature algorithm.</param>
        /// <param name="isEcCompatible">Use EC-compatible signature format.</param>
        /// <returns>
        /// The signature.
        /// </returns>
        /// <exception cref="T:System.ArgumentNullException">
        /// Thrown when <paramref name="data" /> is null reference.
        /// </exception>
        internal byte[] tebgd(byte[] data, string algorithmName, bool isEcCompatible)
        {
            if (data == null)
            {
                throw new ArgumentNullException(eu.fj(3684));
            }
            // The hash is derived from the signature algorithm name. A name with no known hash is
            // rejected before any signing work.
            HashingAlgorithmId hashingAlgorithmId = fyvnn.utzjo(algorithmName);
            if (hashingAlgorithmId == HashingAlgorithmId.None)
            {
                throw ehuks.ylxvs(eu.fj(3692), algorithmName, eu.fj(3711));
            }
            sogdz parameters = new sogdz();
            parameters.sppfs = true;
            parameters.mblro = SignatureFormat.Ssh;
            parameters.ohhuc = hashingAlgorithmId;
            // The output is an empty array until a branch fills it. Every branch either assigns it
            // or throws, so no empty signature is ever written.
            byte[] signature = new byte[0];
            string aygou = this.aygou;
            if (aygou == eu.fj(7669))
            {
                signature = this.onyhz.sdoas(data, parameters);
                // Only the RSA branch honours isEcCompatible. For other key types the flag has no
                // effect.
                if (isEcCompatible)
                {
                    signature = jhenm.eppjn(signature);
                }
            }
            else if (aygou == eu.fj(4899))
            {
                signature = this.onyhz.sdoas(data, parameters);
            }
            else if (aygou == eu.fj(6777))
            {
                signature = this.onyhz.sdoas(data, parameters);
                // Each curve branch passes its own size to qtoyw: 32, 48 or 66. The size must stay
                // paired with the curve name of its branch.
                signature = gigou.qtoyw(signature, 32);
            }
            else if (aygou == eu.fj(6669))
            {
                signature = this.onyhz.sdoas(data, parameters);
                signature = gigou.qtoyw(signature, 48);
            }
            else if (aygou == eu.fj(6689))
            {
                signature = this.onyhz.sdoas(data, parameters);
                signature = gigou.qtoyw(signature, 66);
            }
            else if (aygou == eu.fj(6765))
            {
                // This key type is signed through amtry, which takes only the data, so the hash
                // chosen above is not used for it.
                signature = this.onyhz.amtry(data);
            }
            else if (aygou == eu.fj(7602) || aygou == eu.fj(6722))
            {
                // Certificate-backed keys sign through the certificate with the same parameters.
                signature = this.certificate.jophs(data, parameters);
            }
            else
            {
                throw new CryptographicException(eu.fj(3611));
            }
            // The result is the algorithm name followed by the signature bytes, both written
            // through mgaqk.
            qfnso writer = new qfnso(aycbp.mbzmh);
            mgaqk.amcrt(writer, algorithmName);
            mgaqk.cwxfr(writer, signature, false);
            return writer.ToArray();
        }

        /// <summary>
        /// Gets the underlying certificate object.
        /// </summary>
        /// <value>
        /// An instance of a certificate or null reference.
        /// </value>
        public uidtm nmhdr
        {
            get
            {
                return this.certificate;
            }
        }

        /// <summary>
        /// True only for keys built from a certificate.
        /// </summary>
        internal override bool xnrpf
        {
            get
            {
                return this.certificate != null;
            }
        }

        /// <summary>
        /// Builds the public key blob. It starts with the algorithm name, and the fields that
        /// follow depend on that name. Certificate-backed keys return the certificate's own blob
        /// instead.
        /// </summary>
        internal override byte[] owwfp()
        {
            qfnso writer = new qfnso(aycbp.mbzmh);
            mgaqk.amcrt(writer, this.aygou);
            string text = this.aygou;
            if (text == eu.fj(7669))
            {
                RSAParameters rsaParameters = this.hxxvw(false);
                // RSA writes the exponent before the modulus. Changing the order changes the blob.
                mgaqk.uczzm(writer, rsaParameters.Exponent);
                mgaqk.uczzm(writer, rsaParameters.Modulus);
            }
            else if (text == eu.fj(4899))
            {
                DSAParameters dsaParameters = this.zeodm(false);
                // DSA fields are written in the order P, Q, G, Y.
                mgaqk.uczzm(writer, dsaParameters.P);
                mgaqk.uczzm(writer, dsaParameters.Q);
                mgaqk.uczzm(writer, dsaParameters.G);
                mgaqk.uczzm(writer, dsaParameters.Y);
            }
            else if (text == eu.fj(6777) || text == eu.fj(6669) || text == eu.fj(6689))
            {
                byte[] publicKey = this.GetCurvePublicKey();
                // The first 11 characters of the algorithm name are dropped to get the value
                // written before the public key. This only works for names of at least that
                // length.
                mgaqk.amcrt(writer, this.aygou.Substring(11));
                mgaqk.cwxfr(writer, publicKey, false);
            }
            else if (text == eu.fj(6765))
            {
                byte[] publicKey = this.GetCurvePublicKey();
                // For this key type the raw public key follows the name directly, with no extra
                // value written before it.
                mgaqk.cwxfr(writer, publicKey, false);
            }
            else if (text == eu.fj(7602) || text == eu.fj(6722))
            {
                return this.certificate.cufvw();
            }
            else
            {
                throw new InvalidOperationException(eu.fj(349));
            }
            return writer.ToArray();
        }

        /// <summary>
        /// The certificate is not serialized, so a deserialized instance has no certificate. xnrpf
        /// then returns false, and calls made through the certificate names fail.
        /// </summary>
        [NonSerialized]
        private uidtm certificate;
    }
}
