/*
 * Holds an asymmetric public key as an algorithm identifier (a djdre, an OID plus parameters) and
 * a key value (a ceqwt). It also defines RSA recipient info, which encrypts and decrypts a
 * content-encryption key with a certificate's RSA key. PublicKeyInfo can be built from RSA or DSA
 * parameters, from elliptic-curve gmaop parameters, by loading binary or text key data, or field
 * by field through its rkeua members. It converts back to framework parameters, a size,
 * descriptive text and PEM output. RecipientInfo is an abstract base whose owner can be attached
 * once; RsaRecipientInfo picks its version from the identifier type, encrypts the content key when
 * an owner is attached, and decrypts it with its first certificate. Both classes use the same
 * rkeua pattern: bjrpb creates child fields by index, graya checks that the required fields are
 * set, and lrvao writes the fields in order.
 */
using System;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Data;
using System.ComponentModel;

namespace scfmr
{
	/// <summary>
	/// Represents an asymmetric public key.
	/// </summary>
    public class PublicKeyInfo:
        txcno,
        rkeua
    {
        /// <summary>
        /// Algorithm identifier of the key; it is null until a constructor, bjrpb or LoadPublicKey
        /// sets it, and CheckInstalled rejects any use while it is null.
        /// </summary>
        [NonSerialized]
        private djdre algorithm;
        /// <summary>
        /// Copy made by eudyb on the first Algorithm read and returned by every later read;
        /// LoadPublicKey resets it to null so that the next read copies the newly loaded algorithm.
        /// </summary>
        [NonSerialized]
        private djdre algorithmCopy;
        /// <summary>
        /// Set only by MakeReadOnly and never cleared; once it is set, LoadPublicKey throws instead
        /// of replacing the key.
        /// </summary>
        [NonSerialized]
        private bool readOnly;

        /// <summary>
        /// Gets the algorithm (OID and parameters) of this key.
        /// </summary>
        public djdre Algorithm
        {
            get
            {
                // A key without an algorithm reports null here rather than throwing, unlike the
                // methods that call CheckInstalled.
                if (algorithm == null)
                    return null;
				if(algorithmCopy is null){ algorithmCopy = algorithm.eudyb(); }
                return algorithmCopy;
            }
        }

        /// <summary>
        /// Starts as an empty ceqwt, so a default-constructed instance passes the publicKey half of
        /// CheckInstalled but still fails on the null algorithm.
        /// </summary>
        [NonSerialized]
        private ceqwt publicKey = new ceqwt();
        /// <summary>
        /// Gets the value of this key.
        /// </summary>
        public byte[] GetRawKey()
        {
            CheckInstalled();
            // Array Clone gives each caller a new array, so changing the result does not alter the
            // stored key bytes.
            return (byte[])this.publicKey.atcuz.Clone();
        }

        /// <summary>
        /// Gets the value of this key.
        /// </summary>
        [Obsolete("The GetPublicKey method has been deprecated. Please use ToBytes() method instead.", false)]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public byte[] GetPublicKey()
        {
            return GetRawKey();
        }

        /// <summary>
        /// Gets the encoded form of this key.
        /// </summary>
        public byte[] ToBytes()
        {
            // The encoding comes from hzgrx.axdys applied to this instance, the same call the
            // constructors use to encode nkamb, amqop and fjrbo values; WritePublicKeyPem
            // base64-encodes exactly these bytes.
            return hzgrx.axdys(this);
        }

        /// <summary>
        /// Initializes a new empty instance of <see cref="PublicKeyInfo"/>.
        /// </summary>
        public PublicKeyInfo()
        {
        }

        /// <summary>
        /// Constructs a new instance of <see cref="PublicKeyInfo"/> from RSA public parameters.
        /// </summary>
        /// <param name="parameters">RSA public parameters.</param>
        public PublicKeyInfo(RSAParameters parameters)
            : this(new nkamb(parameters))
        {
        }

        /// <summary>
        /// RSA keys store the RSA OID with parameters from ftfpj().wzdqz(), and the key value is
        /// the hzgrx.axdys encoding of the nkamb; GetRSAPublicParams reads that encoding back with
        /// xfyae.risnn.
        /// </summary>
        private PublicKeyInfo(nkamb rsaPublicKey)
        {
            this.algorithm = new djdre(new eqvpz("1.2.840.113549.1.1.1"), new ftfpj().wzdqz());
            this.publicKey = new ceqwt(hzgrx.axdys(rsaPublicKey), 0);
        }

        /// <summary>
        /// Constructs a new instance of <see cref="PublicKeyInfo"/> from DSA public parameters.
        /// </summary>
        /// <param name="parameters">DSA public parameters.</param>
        public PublicKeyInfo(DSAParameters parameters)
        {
            // P, Q and G go into the algorithm parameters as an amqop, and only Y becomes the key
            // value; GetDSAPublicParams joins the two halves again when converting back.
            fjrbo p = new fjrbo(parameters.P, false);
            fjrbo q = new fjrbo(parameters.Q, false);
            fjrbo g = new fjrbo(parameters.G, false);
            fjrbo y = new fjrbo(parameters.Y, false);

            amqop t = new amqop(p, q, g);

            this.algorithm = new djdre(new eqvpz("1.2.840.10040.4.1"), hzgrx.axdys(t));
            this.publicKey = new ceqwt(hzgrx.axdys(y), 0);
        }

        /// <summary>
        /// The curve OID comes from parameters.trbuy, and an unrecognised curve is rejected before
        /// any key bytes are built. The algorithm pairs the id-ecPublicKey OID with that curve OID,
        /// which is what PrepareToExportParams checks when converting back.
        /// </summary>
        internal PublicKeyInfo(gmaop parameters)
        {
            string oid = ajhsb.oyvkw(parameters.trbuy);
            if (oid == null)
            {
                throw new CryptographicException("Unknown asymmetric public key algorithm.");
            }

            byte[] key = hucpb.xmwwz(parameters, oid);
            this.algorithm = djdre.paeht((eqvpz)"1.2.840.10045.2.1", (eqvpz)oid);
            this.publicKey = new ceqwt(key, 0);
        }

        /// <summary>
        /// The two internal constructors accept the algorithm without checks; this one wraps the
        /// byte array in a new ceqwt, while the next stores the given ceqwt itself.
        /// </summary>
        internal PublicKeyInfo(djdre algorithm, byte[] publicKey)
        {
            this.algorithm = algorithm;
            this.publicKey = new ceqwt(publicKey, 0);
        }

        internal PublicKeyInfo(djdre algorithm, ceqwt publicKey)
        {
            this.algorithm = algorithm;
            this.publicKey = publicKey;
        }

        /// <summary>
        /// Guard called at the start of every method that reads the key; a missing part throws
        /// CryptographicException rather than yielding defaults.
        /// </summary>
        private void CheckInstalled()
        {
            if (algorithm == null || publicKey == null)
                throw new CryptographicException("Public key not set.");
        }

        /// <summary>
        /// Reverse of the gmaop constructor. Only ECDsa or ECDH algorithms whose OID is
        /// id-ecPublicKey pass; any other case throws before the key bytes are decoded.
        /// </summary>
        internal gmaop PrepareToExportParams()
        {
            CheckInstalled();

            switch (algorithm.valuk())
            {
                case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa:
                case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH:
                    if (algorithm.kgifk.oaqrq != "1.2.840.10045.2.1")
                    {
                        throw new CryptographicException("Algorithm does not match exported key.");
                    }
                    break;
                default:
                    throw new CryptographicException("Unknown algorithm.");
            }

            // hucpb.ywmxh decodes the stored key bytes, and trbuy is then filled from the
            // algorithm through ajhsb.zvacv, giving back the value the gmaop constructor turns
            // into a curve OID.
            gmaop root = hucpb.ywmxh(this.publicKey.atcuz);
            root.trbuy = ajhsb.zvacv(algorithm);

            return root;
        }

        /// <summary>
        /// Gets the key size in bits.
        /// </summary>
        public int GetSize()
        {
            CheckInstalled();

            // RSA and DSA sizes come from the modulus and from P, each converted with uabbr.zcmzk
            // and measured with sobtt. Any other OID is treated as a named curve whose size is
            // looked up by name, and it throws if ajhsb.cybrp finds no name.
            switch (algorithm.kgifk.oaqrq)
            {
                case "1.2.840.113549.1.1.1":
                    RSAParameters rp = GetRSAPublicParams();
                    return uabbr.zcmzk(rp.Modulus).sobtt();
                case "1.2.840.10040.4.1":
                    DSAParameters dp = GetDSAPublicParams();
                    return uabbr.zcmzk(dp.P).sobtt();
                default:
                    string curveName = ajhsb.cybrp(algorithm);
                    if (curveName == null)
                    {
                        throw new CryptographicException("Unknown algorithm.");
                    }
                    return ajhsb.gnucn(curveName);
            }
        }

        /// <summary>
        /// Gets the RSA public parameters of this key.
        /// </summary>
        public RSAParameters GetRSAPublicParams()
        {
            CheckInstalled();

            // The key bytes are decoded as RSA only when the algorithm carries the RSA OID that
            // the RSA constructor sets; other keys throw rather than return partial parameters.
            if (algorithm.kgifk.oaqrq != "1.2.840.113549.1.1.1")
            {
                throw new CryptographicException("Algorithm does not match exported key.");
            }

            // xfyae.risnn fills a new nkamb from the stored key bytes, and wmdng converts it to
            // the framework's RSAParameters.
            nkamb p = new nkamb();
            xfyae.risnn(p, this.publicKey.atcuz);

            return p.wmdng();
        }

        /// <summary>
        /// Gets the DSA public parameters of this key.
        /// </summary>
        public DSAParameters GetDSAPublicParams()
        {
            CheckInstalled();

            if (algorithm.kgifk.oaqrq != "1.2.840.10040.4.1")
            {
                throw new CryptographicException("Algorithm does not match exported key.");
            }

            // P, Q and G come from the algorithm parameters through cwqaz, and Y is decoded
            // separately from the key bytes. The combined structure then passes through
            // eabxv.wxpvk before it is returned.
            DSAParameters p = algorithm.cwqaz();
            fjrbo y = new fjrbo();
            xfyae.risnn(y, this.publicKey.atcuz);
            p.Y = y.nfhmi;
            p = eabxv.wxpvk(p);

            return p;
        }

        /// <summary>
        /// Gets the key algorithm.
        /// </summary>
        public Rebex.Security.Certificates.KeyAlgorithm GetKeyAlgorithm()
        {
            CheckInstalled();

            return algorithm.mjapf();
        }

        internal string GetKeyText()
        {
            CheckInstalled();

            int size = 0;

            // RSA sets size and reaches the final return, while DSA returns at once with the same
            // arguments. Elliptic-curve keys pass a curve name with size 0, using the text unknown
            // curve when no name is found, and EdDsa yields Ed25519.
            switch (algorithm.valuk())
            {
                case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA:
                    size = uabbr.zcmzk(GetRSAPublicParams().Modulus).sobtt();
                    break;
                case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA:
                    size = uabbr.zcmzk(GetDSAPublicParams().P).sobtt();
                    return ajhsb.pluts(algorithm.valuk(), null, size, true);
                case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa:
                case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH:
                    string c = ajhsb.cybrp(algorithm);
                    if (c == null)
                    {
                        c = "unknown curve";
                    }

                    return ajhsb.pluts(algorithm.valuk(), c, 0, true);
                case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa:
                    return "Ed25519";
                default:
                    throw new CryptographicException("Unknown algorithm.");
            }

            return ajhsb.pluts(algorithm.valuk(), null, size, true);
        }

        /// <summary>
        /// Passes the kind and flag to xfyae.dfpmh together with axbws.jpanf; position is not used.
        /// </summary>
        void rkeua.enxfo(axbws kind, bool flag, int position)
        {
            xfyae.dfpmh(axbws.jpanf, kind, flag);
        }

        /// <summary>
        /// Index 0 replaces the algorithm and index 1 the key value with new empty objects and
        /// returns them to be filled; these are the positions lrvao writes them in, and any other
        /// index returns null.
        /// </summary>
        rkeua rkeua.bjrpb(axbws kind, bool flag, int index)
        {
            switch (index)
            {
                case 0:
                    this.algorithm = new djdre();
                    return this.algorithm;
                case 1:
                    this.publicKey = new ceqwt();
                    return this.publicKey;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The body is empty, so bytes passed here are discarded and the fields change only through
        /// bjrpb.
        /// </summary>
        void rkeua.ixubh(byte[] buffer, int offset, int count)
        {
        }

        /// <summary>
        /// Names which of the two fields is missing with separate messages, where CheckInstalled
        /// gives a single message for both.
        /// </summary>
        void rkeua.graya()
        {
            if (algorithm == null)
                throw new CryptographicException("Public key algorithm not specified.");
            if (this.publicKey == null)
                throw new CryptographicException("Public key value not specified.");
        }

        /// <summary>
        /// Writes the algorithm and then the key value, the same order in which bjrpb assigns
        /// indices 0 and 1.
        /// </summary>
        void rkeua.lrvao(hzgrx writer)
        {
            CheckInstalled();

            writer.orpfi(new rkeua[] { this.algorithm, this.publicKey });
        }

        /// <summary>
        /// Writes this key to a stream in PEM public key format.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> to write to.</param>
        public void WritePublicKeyPem(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            // Worked example: a 100-byte encoding yields chunks of 48, 48 and 4 bytes, giving
            // base64 lines of 64, 64 and 8 characters, each ended by CRLF between the BEGIN and
            // END lines.
            byte[] binaryData = this.ToBytes();

            StringBuilder s = new StringBuilder();

            s.AppendFormat("-----BEGIN PUBLIC KEY-----\r\n");
            int posInData = 0;
            while (posInData < binaryData.Length)
            {
                const int WIDTH = 48;
                string b64Str = Convert.ToBase64String(binaryData, posInData, Math.Min(WIDTH, binaryData.Length - posInData));

                s.AppendFormat("{0}\r\n", b64Str);

                // posInData advances by the full width even after a last, shorter chunk; the loop
                // still ends, because the position then reaches or passes the data length.
                posInData += WIDTH;
            }

            s.Append("-----END PUBLIC KEY-----\r\n");
            // ASCII is enough here because the header, the footer and base64 text contain only
            // ASCII characters.
            byte[] data = Encoding.ASCII.GetBytes(s.ToString());

            // The stream is written but neither flushed nor closed here, so the caller keeps
            // ownership of it.
            stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Writes this key to a file in PEM public key format.
        /// </summary>
        /// <param name="filePath">Target file path.</param>
        public void WritePublicKeyPem(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }
            // The stream from ncawl.tamui is disposed whether writing finishes or throws.
            using (Stream stream = ncawl.tamui(filePath))
            {
                this.WritePublicKeyPem(stream);
            }
        }

        /// <summary>
        /// Loads an asymmetric key from a specified stream.
        /// </summary>
        /// <param name="stream"><see cref="Stream"/> containing the key data.</param>
        public void LoadPublicKey(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            if (readOnly)
            {
                throw new CryptographicException("Cannot modify an installed object.");
            }

            byte[] data = new byte[32767];
            int read = stream.ReadAtLeast(data, data.Length, false);
            // The stream is closed as soon as reading returns, before any check of the data, so a
            // stream passed in by the caller cannot be used again afterwards.
            stream.Close();
            // Reads go on until the stream ends or the 32767-byte buffer is full. A result that
            // fills the buffer is rejected as too long, because the end of the key cannot be told
            // apart from truncation.
            if (read >= data.Length)
                throw new CryptographicException("Public key too long (max is 32KB) or invalid stream.");
            // An empty stream gets its own message, separate from the one for over-long data.
            if (read == 0)
                throw new CryptographicException("Stream does not contain a public key.");

            xdewr.tnyvg formatType; Rebex.Security.Certificates.KeyAlgorithm kt; string curveName;
            // Data whose first byte is 0x30 is checked in place by ycbdo.cehxa. Any other first
            // byte sends the data to xdewr.zwweo, whose returned array replaces the buffer and
            // whose length becomes the new read count.
            if (data[0] != 0x30)
            {
                data = xdewr.zwweo(data, read, out formatType, out kt, out curveName);
                read = data.Length;
            }
            else if (!ycbdo.cehxa(data, read, out formatType, out kt, out curveName))
            {
                throw new CryptographicException("Unsupported or invalid key format.");
            }

            PublicKeyInfo newKey;
            // Format lpeuj is loaded as a whole key structure into a new instance. Format qlnux is
            // accepted only for RSA, read as an nkamb and wrapped by the RSA constructor. Parsing
            // works on newKey, so a failure leaves this instance's fields as they were.
            switch (formatType)
            {
                case xdewr.tnyvg.lpeuj:
                    newKey = new PublicKeyInfo();
                    xfyae.wpwah(newKey, data, 0, read);
                    break;
                case xdewr.tnyvg.qlnux:
                    if (kt == Rebex.Security.Certificates.KeyAlgorithm.RSA)
                    {
                        nkamb pub = new nkamb();
                        xfyae.wpwah(pub, data, 0, read);
                        newKey = new PublicKeyInfo(pub);
                    }
                    else
                    {
                        throw new CryptographicException("Algorithm is not supported.");
                    }
                    break;
                default:
                    throw new CryptographicException("Stream does not contain a public key.");
            }

            // For id-ecPublicKey keys, the algorithm stored here carries the OID together with
            // the parameters parsed from the input.
            if (newKey.algorithm.kgifk.oaqrq == "1.2.840.10045.2.1")
            {
                this.algorithm = newKey.algorithm;
            }
            else
            {
                this.algorithm = newKey.algorithm;
            }
            // Clearing the cached copy makes the next Algorithm read copy the new algorithm
            // instead of returning the old one.
            this.algorithmCopy = null;
            this.publicKey = newKey.publicKey;
        }

        /// <summary>
        /// Loads an asymmetric key from a specified file.
        /// </summary>
        /// <param name="filePath">File containing the key data.</param>
        public void LoadPublicKey(string filePath)
        {
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }

            // If LoadPublicKey throws before it closes the stream from ncawl.jmmub, the using
            // block still disposes it.
            using (Stream stream = ncawl.jmmub(filePath))
            {
                this.LoadPublicKey(stream);
            }
        }

        internal void MakeReadOnly()
        {
            this.readOnly = true;
        }
    }

    /// <summary>
    /// Abstract base class for recipient info implementations.
    /// </summary>
    public abstract class RecipientInfo
    {
        protected RecipientInfo()
        {
        }

        /// <summary>
        /// Gets the identifier of the recipient of a content-encryption key.
        /// </summary>
        public abstract zpsdh RecipientIdentifier { get; }

        /// <summary>
        /// Gets the algorithm (OID and parameters) used to encrypt a content-encryption key.
        /// </summary>
        public abstract djdre KeyEncryptionAlgorithm { get; }

        /// <summary>
        /// Gets the encrypted content-encryption key.
        /// </summary>
        public abstract byte[] EncryptedKey { get; }

        /// <summary>
        /// Gets the parameters used to encrypt a content-encryption key.
        /// </summary>
        public virtual xahql GetEncryptionParameters()
        {
            // Default for recipient types without parameters; RsaRecipientInfo overrides it to
            // build parameters from its algorithm.
            return null;
        }

        /// <summary>
        /// Gets the recipient certificate.
        /// </summary>
        public abstract bwimb CertificateRecipient { get; }

        /// <summary>
        /// Gets a collection of recipient certificates.
        /// </summary>
        public abstract hwgww CertificateRecipients { get; }

        /// <summary>
        /// Internal contract for each recipient type; in RsaRecipientInfo the silent flag is passed
        /// to the certificate's akcwl and to the decryption parameters.
        /// </summary>
        internal abstract void ResolveCertificates(owzor store, bvruf options);
        internal abstract byte[] DecryptKey(bool silent);
        internal abstract bool CanDecryptKey(bool silent);
        internal abstract bool HasPrivateKey { get; }

        internal abstract bool IsKeyUsageValid();
        internal abstract int Version { get; }
        internal abstract RecipientInfo Clone();

        /// <summary>
        /// Assigned only through SetOwner, which accepts one non-null owner.
        /// </summary>
        internal tokbj Owner { get; private set; }

        /// <summary>
        /// A null owner is ignored. Any non-null owner after the first throws, even if it is the
        /// same object, so an owner can be attached only once.
        /// </summary>
        internal virtual void SetOwner(tokbj owner)
        {
            if (owner == null)
                return;

            if (this.Owner != null)
                throw new CryptographicException("Forbidden operation on an installed component.");

            this.Owner = owner;
        }
    }

    /// <summary>
    /// RSA implementation of <see cref="RecipientInfo"/> class.
    /// </summary>
    public class RsaRecipientInfo: RecipientInfo, rkeua
    {
        /// <summary>
        /// Version number, set by the public constructor from the identifier type (0 or 2) or read
        /// through bjrpb; it decides how bjrpb maps later indices.
        /// </summary>
        private fjrbo version;

        private zpsdh identifier;
        /// <summary>
        /// Gets the identifier of the recipient of a content-encryption key.
        /// </summary>
        public override zpsdh RecipientIdentifier
        {
            get
            {
                return identifier;
            }
        }

        /// <summary>
        /// Key-encryption algorithm; through rzuhe, its parameters feed GetEncryptionParameters,
        /// DecryptKey and SetOwner.
        /// </summary>
        private djdre algorithm;
        /// <summary>
        /// Filled by eudyb on the first KeyEncryptionAlgorithm read and returned by later reads.
        /// </summary>
        private djdre algorithmCopy;
        /// <summary>
        /// Gets the algorithm (OID and parameters) used to encrypt a content-encryption key.
        /// </summary>
        public override djdre KeyEncryptionAlgorithm
        {
            get
            {
                if (algorithm == null)
                    return null;
                if(algorithmCopy is null){ algorithmCopy = algorithm.eudyb(); }
                return algorithmCopy;
            }
        }

        /// <summary>
        /// Gets the parameters used to encrypt a content-encryption key.
        /// </summary>
        public override xahql GetEncryptionParameters()
        {
            // Builds the parameters from the algorithm with rzuhe, or returns null when no
            // algorithm is set.
            return algorithm == null ? null : algorithm.rzuhe();
        }

        //forLoad
        internal RsaRecipientInfo()
        {
        }

        /// <summary>
        /// Initializes new instance of <see cref="RsaRecipientInfo"/> class.
        /// </summary>
        /// <param name="recipientCertificate">Recipient of a content-encryption key.</param>
        public RsaRecipientInfo(bwimb recipientCertificate)
            : this(recipientCertificate, (xahql)null, juuzm.wrccr)
        {
        }

        /// <summary>
        /// Initializes new instance of <see cref="RsaRecipientInfo"/> class.
        /// </summary>
        /// <param name="recipientCertificate">Recipient of a content-encryption key.</param>
        /// <param name="recipientIdentifierType">Select recipient info item type.</param>
        public RsaRecipientInfo(bwimb recipientCertificate, juuzm recipientIdentifierType)
            : this(recipientCertificate, (xahql)null, recipientIdentifierType)
        {
        }
		
        /// <summary>
        /// Initializes new instance of RsaRecipientInfo class.
        /// </summary>
        /// <param name="recipientCertificate">Recipient of a content-encryption key.</param>
        /// <param name="encryptionParameters">Parameters used to encrypt a content-encryption key.</param>
        public RsaRecipientInfo(bwimb recipientCertificate, xahql encryptionParameters)
            : this(recipientCertificate, encryptionParameters, juuzm.wrccr)
        {
        }
		
        /// <summary>
        /// Initializes new instance of RsaRecipientInfo class.
        /// </summary>
        /// <param name="recipientCertificate">Recipient of a content-encryption key.</param>
        /// <param name="encryptionParameters">Parameters used to encrypt a content-encryption key.</param>
        /// <param name="recipientIdentifierType">Select recipient info item type.</param>
        public RsaRecipientInfo(bwimb recipientCertificate, xahql encryptionParameters, juuzm recipientIdentifierType)
        {
            // The identifier type fixes the version: wrccr gives 0 and mkdsq gives 2, the two
            // layouts bjrpb handles; any other value throws ArgumentException.
            if (recipientCertificate == null)
                throw new ArgumentNullException("recipientCertificate");

            int versionNumber;
            switch (recipientIdentifierType)
            {
                case juuzm.wrccr:
                    versionNumber = 0;
                    break;
                case juuzm.mkdsq:
                    versionNumber = 2;
                    break;
                default:
                    throw new ArgumentException("Invalid recipient identifier type.", "recipientIdentifierType");
            }

            // Only RSA certificates are accepted, and this is checked before any parameter work.
            if (recipientCertificate.dqjfk != Rebex.Security.Certificates.KeyAlgorithm.RSA)
                throw new CryptographicException("Cannot encrypt the content-encryption key, public key is of incorrect type.");

            // The key size from vkdni goes to xahql.dlioh together with the supplied or null
            // parameters, which it resolves into csrParams.
            int keySizeBits = recipientCertificate.vkdni();

            mzflj csrParams;
            xahql.dlioh(encryptionParameters, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA, keySizeBits, null, out csrParams);

            // Kind gmgmo yields the RSA OID with default ftfpj parameters, and kind yginr yields
            // the RSA OID with an encoded jnfwx built from csrParams; other kinds throw.
            switch (csrParams.jlrzu)
            {
                case tnyio.gmgmo:
                    this.algorithm = new djdre(new eqvpz("1.2.840.113549.1.1.1"), new ftfpj().wzdqz());
                    break;
                case tnyio.yginr:
                    jnfwx csrRsaParams = new jnfwx(csrParams);
                    this.algorithm = new djdre((eqvpz)"1.2.840.113549.1.1.1", hzgrx.axdys(csrRsaParams));
                    break;
                default:
                    throw new CryptographicException("Unsupported certificate signing request type.");
            }

            // The certificate becomes the first entry of a new rqruw collection, so
            // CertificateRecipient returns it until ResolveCertificates replaces the collection.
            this.version = new fjrbo(versionNumber);
            identifier = new zpsdh(recipientCertificate, recipientIdentifierType);
            certificates = rqruw.fjwol().wjjbx(recipientCertificate);
        }

        /// <summary>
        /// The clone shares the same version, identifier, algorithm, encrypted-key and certificate
        /// objects, but not Owner or the cached copies, so SetOwner can still attach an owner to
        /// it.
        /// </summary>
        internal override RecipientInfo Clone()
        {
            RsaRecipientInfo i = new RsaRecipientInfo();
            i.version = this.version;
            i.identifier = this.identifier;
            i.algorithm = this.algorithm;
            i.encryptedKey = this.encryptedKey;
            i.certificates = this.certificates;
            return i;
        }

        internal override int Version
        {
            get { return this.version.kaerf(); }
        }

        /// <summary>
        /// Encrypted content key, set by SetOwner, SetEncryptedKey or bjrpb; once it is present,
        /// SetOwner does not encrypt again.
        /// </summary>
        private eqcvg encryptedKey;
        private byte[] encryptedKeyCopy;

        /// <summary>
        /// Gets the encrypted content-encryption key.
        /// </summary>
        public override byte[] EncryptedKey
        {
            get
            {
                // The first read clones the stored bytes into encryptedKeyCopy. Later reads return
                // that same array until SetEncryptedKey discards it.
                if (encryptedKey == null || encryptedKey.nfhmi == null)
                    return null;
                if (encryptedKeyCopy == null)
                    encryptedKeyCopy = (byte[])this.encryptedKey.nfhmi.Clone();

                return encryptedKeyCopy;
            }
        }

        internal void SetEncryptedKey(byte[] encryptedKey)
        {
            this.encryptedKey = new eqcvg(encryptedKey);
            this.encryptedKeyCopy = null;
        }

        private hwgww certificates;

        /// <summary>
        /// Gets the recipient certificate.
        /// </summary>
        public override bwimb CertificateRecipient
        {
            get
            {
                // Null when there is no collection or its dgblp is 0; otherwise the first entry,
                // which is also the certificate DecryptKey uses.
                return (certificates?.dgblp ?? 0) == 0 ? null : certificates[0];
            }
        }

        /// <summary>
        /// Gets a collection of recipient certificates.
        /// </summary>
        public override hwgww CertificateRecipients
        {
            get
            {
                return certificates == null || certificates.dgblp == 0 ? null : certificates;
            }
        }

        internal override void ResolveCertificates(owzor store, bvruf options)
        {
            // zhhdr looks up certificates for the identifier in store. A null result keeps the
            // current collection, such as the one set by the constructor.
            hwgww s = this.identifier.zhhdr(store, options);

            if (s != null)
            {
                this.certificates = s;
            }
        }

        internal override bool HasPrivateKey
        {
            get
            {
                // Only the first certificate is checked, through dllpx.
                return certificates == null ? false : certificates[0].dllpx();
            }
        }

        internal override bool CanDecryptKey(bool silent)
        {
            // Decryption is possible only with a certificate collection, an encrypted key that
            // holds bytes, and an RSA first certificate; akcwl on that certificate then decides.
            if (certificates == null || this.encryptedKey?.nfhmi == null || certificates[0].dqjfk != Rebex.Security.Certificates.KeyAlgorithm.RSA)
                return false;

            return certificates[0].akcwl(silent);
        }

        internal override byte[] DecryptKey(bool silent)
        {
            if (certificates == null || this.encryptedKey?.nfhmi == null || certificates[0].dqjfk != Rebex.Security.Certificates.KeyAlgorithm.RSA)
                return null;


            // The parameters from rzuhe get qrejm set to silent before qbjmq decrypts the stored
            // bytes with the first certificate. Any failed precondition returns null rather than
            // throwing.
            xahql encryptionParameters = this.algorithm.rzuhe();
            if (encryptionParameters == null)
                return null;

            if (!certificates[0].akcwl(silent))
                return null;
            encryptionParameters.qrejm = silent;

            return certificates[0].qbjmq(this.encryptedKey.nfhmi, encryptionParameters);
        }

        internal override void SetOwner(tokbj owner)
        {
            // The base SetOwner runs first, so a second owner throws before any encryption.
            // Encryption happens only for a non-null owner when no encrypted key exists yet, so
            // keys set by SetEncryptedKey or parsing are kept.
            base.SetOwner(owner);

            if (owner == null || this.encryptedKey != null)
                return;

            if (certificates[0].dqjfk != Rebex.Security.Certificates.KeyAlgorithm.RSA)
                return;

            // The owner's bkvag supplies the content key, which the first certificate's uauds
            // encrypts with the rzuhe parameters; a missing key or missing parameters throw.
            byte[] cek = owner.bkvag();
            if (cek == null)
                throw new CryptographicException("Could not decrypt the content-encryption key.");

            xahql prParams = this.algorithm.rzuhe();
            if (prParams == null)
                throw new CryptographicException("Could not decrypt the content-encryption key.");

            byte[] encrypted = this.certificates[0].uauds(cek, prParams);

            this.encryptedKey = new eqcvg(encrypted);
        }

        internal override bool IsKeyUsageValid()
        {
            bwimb cert = this.CertificateRecipient;
            // A recipient without a certificate counts as valid; otherwise the rdikp.sdakk bit
            // must be set in the certificate's aijru value.
            return cert == null ? true : (cert.aijru() & rdikp.sdakk) != 0;
        }

        /// <summary>
        /// Passes the kind and flag to xfyae.dfpmh with axbws.jpanf, as PublicKeyInfo does;
        /// position is not used.
        /// </summary>
        void rkeua.enxfo(axbws kind, bool flag, int position)
        {
            xfyae.dfpmh(axbws.jpanf, kind, flag);
        }

        /// <summary>
        /// The body is empty, so bytes passed here are discarded.
        /// </summary>
        void rkeua.ixubh(byte[] buffer, int offset, int count)
        {
        }

        /// <summary>
        /// Checks the identifier, algorithm and encrypted key in that order and names the first one
        /// missing; the version is not checked.
        /// </summary>
        void rkeua.graya()
        {
            if (identifier == null)
                throw new CryptographicException("Recipient identifier not set.");
            if (this.algorithm == null)
                throw new CryptographicException("Encryption algorithm not set.");
            if (this.encryptedKey == null)
                throw new CryptographicException("Content encryption key not set.");
        }

        /// <summary>
        /// Index 0 always creates the version. Later indices depend on the version read so far,
        /// taken as 0 when unset: version 0 maps 1, 2 and 3 to identifier, algorithm and encrypted
        /// key. Version 2 maps 1 and 2 to algorithm and encrypted key and 65536 to the identifier,
        /// and other versions throw.
        /// </summary>
        rkeua rkeua.bjrpb(axbws kind, bool flag, int index)
        {
            if (index == 0)
            {
                this.version = new fjrbo();
                return this.version;
            }

            // For example, after a version of 2, index 1 creates the algorithm, whereas under
            // version 0 the same index creates an identifier of type wrccr.
            int versionNumber = this.version == null ? 0 : this.version.kaerf();

            if (versionNumber == 0)
            {
                switch (index)
                {
                    case 1:
                        this.identifier = new zpsdh(juuzm.wrccr);
                        return this.identifier.lzzuh();
                    case 2:
                        this.algorithm = new djdre();
                        return this.algorithm;
                    case 3:
                        this.encryptedKey = new eqcvg();
                        return this.encryptedKey;
                    default:
                        return null;
                }
            }

            if (versionNumber == 2)
            {
                switch (index)
                {
                    case 1:
                        this.algorithm = new djdre();
                        return this.algorithm;
                    case 2:
                        this.encryptedKey = new eqcvg();
                        return this.encryptedKey;
                    case 65536:
                        this.identifier = new zpsdh(juuzm.mkdsq);
                        return this.identifier.lzzuh();
                }

                return null;
            }

            throw new CryptographicException("Cannot parse a structure.");
        }

        void rkeua.lrvao(hzgrx writer)
        {
            // Writes version, identifier, algorithm and encrypted key, the order in which version
            // 0 reads them back in bjrpb; the identifier goes through lzzuh, which is also what
            // bjrpb returns for it.
            writer.orpfi(new rkeua[] { this.version, this.identifier.lzzuh(), this.algorithm, this.encryptedKey });
        }
    }
}
