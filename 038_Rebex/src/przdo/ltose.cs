
/*
 * Represents an algorithm identifier: an OID (gqlkt) plus an optional encoded parameter block
 * (mklxp), which it can both build and decode. Static factories map signature, hash and key
 * choices to an OID and parameter bytes. A constructor turns a configured rshtq cipher back into
 * an OID and parameters. Query methods work the other way and classify the stored OID as a
 * signature hash, key algorithm, hash id, hash name, padding settings, cipher or DSA domain
 * parameters. Through the xhzls callbacks, decoding fills `algorithm` and `parameters` element by
 * element, and xshbp writes them back with the parameters only when present.
 */
namespace przdo;

public class ltose : xhzls {

    /// <summary>
    /// Lets the switch in the cipher constructor match this algorithm by its numeric id as a case
    /// label.
    /// </summary>
    private const Rebex.Security.Cryptography.SymmetricKeyAlgorithmId ChaCha20Algorithm = (Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)7;

    /// <summary>
    /// Holds the OID that every query method reads via exzla.coxkm; rledk replaces it while
    /// decoding, and qqtyr rejects a null value.
    /// </summary>
    private gqlkt algorithm;

    /// <summary>
    /// Encoded parameter element; null means xshbp writes the OID alone and jugru reports an empty
    /// array.
    /// </summary>
    private mklxp parameters;

    /// <summary>
    /// Lazy cache for jugru; it is never cleared, so it keeps its first value even if rledk later
    /// replaces `parameters`.
    /// </summary>
    private byte[] parameterBytes;

    /// <summary>
    /// Copy constructor used by rfohl: the algorithm object is assigned as is, while the parameter
    /// bytes are cloned into a new mklxp so the copy's parameters do not share that byte array. The
    /// cache is left empty and rebuilt on first read.
    /// </summary>
    private ltose(ltose other) {
        this.algorithm = other.algorithm;
        if (other.parameters != null) {
            this.parameters = new mklxp((byte[])other.parameters.jkawh.Clone());
        }
    }

    internal ltose rfohl() {
        return new ltose(this);
    }

    public ltose(dyuiq oid)
        : this(oid, null) {
    }

    /// <summary>
    /// Stores the OID and, when encodedParameters is non-null, decodes it into a new mklxp; any
    /// decode failure surfaces as an ArgumentException carrying the original as inner exception.
    /// Null parameters leave `parameters` unset rather than empty.
    /// </summary>
    public ltose(dyuiq oid, byte[] encodedParameters) {
        if (oid == null) {
            throw new System.ArgumentNullException(bg.ck(31416));
        }

        algorithm = new gqlkt(oid);
        if (encodedParameters != null) {
            parameters = new mklxp();
            try {
                fcgca.bktbh(parameters, encodedParameters);
            }
            catch(System.Exception ex) {
                throw new System.ArgumentException(bg.ck(14429), bg.ck(3496), ex);
            }
        }
    }

    /// <summary>
    /// Starting point for decoding: the placeholder gqlkt is later replaced through rledk index 0.
    /// </summary>
    internal ltose() {
        algorithm = new gqlkt();
    }

    /// <summary>
    /// Builds a key identifier from a key OID and a parameter OID. For the bg.ck(6591) key OID the
    /// parameter OID is itself encoded as the parameters, so parameterOid must be non-null there.
    /// For the bg.ck(28978) and bg.ck(7317) key OIDs no parameters are stored, and a supplied
    /// parameter OID must equal the key OID. Any other key OID throws.
    /// </summary>
    internal static ltose nrann(dyuiq keyOid, dyuiq parameterOid) {
        string oid = keyOid.coxkm;
        byte[] encoded;
        if (oid == bg.ck(6591)) {
            encoded = parameterOid.sorfp();
        }
        else if (oid == bg.ck(28978) || oid == bg.ck(7317)) {
            if (parameterOid != null && parameterOid.coxkm != keyOid.coxkm) {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(14456));
            }

            encoded = null;
        }
        else {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(6573));
        }

        return new ltose(keyOid, encoded);
    }

    /// <summary>
    /// Chooses a signature algorithm identifier from the key type that ejffg reports for `key`.
    /// ECDsa keys pass their curve from jhege.vgaia to nzbgx. EdDsa keys pass that same string as
    /// both key and curve OID to nvplf, which succeeds only when it equals one of the two key OIDs
    /// nvplf accepts. Any other key type throws.
    /// </summary>
    internal static ltose uimiz(ltose key, System.Nullable<Rebex.Security.Certificates.SignatureHashAlgorithm> hashAlgorithm) {
        Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm = key.ejffg();
        switch (keyAlgorithm) {
            case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA: {
                return ltose.upmmk(hashAlgorithm);
            }

            case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA: {
                return ltose.vqibk(hashAlgorithm);
            }

            case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa: {
                return ltose.nzbgx(jhege.vgaia(key), hashAlgorithm);
            }

            case Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa: {
                string curve = jhege.vgaia(key);
                return ltose.nvplf(curve, curve, hashAlgorithm);
            }

            default: {
                throw new System.Security.Cryptography.CryptographicException(bg.ck(14446) + jhege.kamww(keyAlgorithm) + bg.ck(31974));
            }
        }
    }

    /// <summary>
    /// RSA signature identifier: each supported hash picks its own OID, and a null hash takes the
    /// same OID as SHA256. MD4 and any other unlisted hash throw via khwxb.sirmd. Every result
    /// carries the encoding of a fresh phgfl as its parameters.
    /// </summary>
    internal static ltose upmmk(System.Nullable<Rebex.Security.Certificates.SignatureHashAlgorithm> hashAlgorithm) {
        bool has = hashAlgorithm.HasValue;
        Rebex.Security.Certificates.SignatureHashAlgorithm hash;
        string oid;
        if (has) {
            hash = hashAlgorithm.GetValueOrDefault();
            switch (hash) {
                case Rebex.Security.Certificates.SignatureHashAlgorithm.MD5: {
                    oid = bg.ck(6514);
                    break;
                }

                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1: {
                    oid = bg.ck(6424);
                    break;
                }

                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA224: {
                    oid = bg.ck(6413);
                    break;
                }

                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256: {
                    oid = bg.ck(6439);
                    break;
                }

                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384: {
                    oid = bg.ck(6617);
                    break;
                }

                case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512: {
                    oid = bg.ck(6643);
                    break;
                }

                default: {
                    throw khwxb.sirmd(bg.ck(14346), (object)hashAlgorithm, bg.ck(14397));
                }
            }
        }
        else {
            oid = bg.ck(6439);
        }

        return new ltose((dyuiq)oid, new phgfl().nrozr());
    }

    /// <summary>
    /// DSA accepts only SHA1 or no hash. The one-argument constructor leaves the parameters null,
    /// so only the OID is written.
    /// </summary>
    internal static ltose vqibk(System.Nullable<Rebex.Security.Certificates.SignatureHashAlgorithm> hashAlgorithm) {
        if (hashAlgorithm.HasValue && hashAlgorithm.GetValueOrDefault() != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1) {
            throw khwxb.sirmd(bg.ck(14346), (object)hashAlgorithm, bg.ck(14397));
        }

        return new ltose((dyuiq)bg.ck(6555));
    }

    /// <summary>
    /// Routes the bg.ck(6591) key OID to the curve-based path in nzbgx. For bg.ck(28978), which
    /// igluu maps to ED25519, only SHA512 or no hash is allowed and no parameters are stored. Other
    /// key OIDs throw.
    /// </summary>
    internal static ltose nvplf(string keyOid, string curveOid, System.Nullable<Rebex.Security.Certificates.SignatureHashAlgorithm> hashAlgorithm) {
        if (keyOid == bg.ck(6591)) {
            return ltose.nzbgx(curveOid, hashAlgorithm);
        }

        if (keyOid == bg.ck(28978)) {
            if (hashAlgorithm.HasValue && hashAlgorithm.GetValueOrDefault() != Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512) {
                throw khwxb.sirmd(bg.ck(14346), (object)hashAlgorithm, bg.ck(14397));
            }

            return new ltose((dyuiq)bg.ck(28978), null);
        }

        throw new System.Security.Cryptography.CryptographicException(bg.ck(14446) + jhege.xchcb(keyOid) + bg.ck(31974));
    }

    /// <summary>
    /// When no hash is given, the curve decides it through jhege.vklvp. MD5, MD4 or any hash
    /// without a case throws. The curve OID, encoded by sorfp, becomes the parameters.
    /// </summary>
    internal static ltose nzbgx(string curveOid, System.Nullable<Rebex.Security.Certificates.SignatureHashAlgorithm> hashAlgorithm) {
        Rebex.Security.Certificates.SignatureHashAlgorithm hash;
        if (hashAlgorithm.HasValue) {
            hash = hashAlgorithm.Value;
        }
        else {
            hash = jhege.vklvp(curveOid);
        }

        string oid;
        switch (hash) {
            case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1: {
                oid = bg.ck(6537);
                break;
            }

            case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA224: {
                oid = bg.ck(7011);
                break;
            }

            case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256: {
                oid = bg.ck(6935);
                break;
            }

            case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384: {
                oid = bg.ck(6923);
                break;
            }

            case Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512: {
                oid = bg.ck(6975);
                break;
            }

            default: {
                throw khwxb.sirmd(bg.ck(14346), (object)hashAlgorithm, bg.ck(14397));
            }
        }

        return new ltose((dyuiq)oid, new dyuiq(curveOid).sorfp());
    }

    public dyuiq ojvdn {
        get {
            return algorithm.exzla;
        }
    }

    /// <summary>
    /// Returns an empty array, not null, when no parameters exist, so callers such as mflpe can
    /// test Length directly.
    /// </summary>
    public byte[] jugru {
        get {
            if (this.parameterBytes == null) {
                if (parameters == null) {
                    this.parameterBytes = new byte[0];
                }
                else {
                    this.parameterBytes = parameters.jkawh;
                }
            }

            return parameterBytes;
        }
    }

    /// <summary>
    /// Digest identifier for a hash; unlisted hashes return null instead of throwing. With
    /// omitParameters the parameters stay null, so only the OID is encoded; otherwise a fresh phgfl
    /// encoding is attached.
    /// </summary>
    internal static ltose kpeeu(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, bool omitParameters = false) {
        string oid;
        switch (hashAlgorithm) {
            case Rebex.Security.Cryptography.HashingAlgorithmId.MD4: {
                oid = bg.ck(6192);
                break;
            }

            case Rebex.Security.Cryptography.HashingAlgorithmId.MD5: {
                oid = bg.ck(6173);
                break;
            }

            case Rebex.Security.Cryptography.HashingAlgorithmId.SHA1: {
                oid = bg.ck(7117);
                break;
            }

            case Rebex.Security.Cryptography.HashingAlgorithmId.SHA224: {
                oid = bg.ck(7141);
                break;
            }

            case Rebex.Security.Cryptography.HashingAlgorithmId.SHA256: {
                oid = bg.ck(7068);
                break;
            }

            case Rebex.Security.Cryptography.HashingAlgorithmId.SHA384: {
                oid = bg.ck(7095);
                break;
            }

            case Rebex.Security.Cryptography.HashingAlgorithmId.SHA512: {
                oid = bg.ck(7086);
                break;
            }

            default: {
                return null;
            }
        }

        byte[] encoded = omitParameters? null : new phgfl().nrozr();
        return new ltose((dyuiq)oid, encoded);
    }

    /// <summary>
    /// Maps the OID back to a signature hash, grouping the digest OIDs, the RSA signature OIDs and
    /// the curve-based signature OIDs that share a hash. bg.ck(28978) also yields SHA512. For the
    /// bg.ck(14486) OID the hash comes from the decoded parameters: absent or empty parameters give
    /// a default llgsx, and a first byte of 5 yields SHA1.
    /// </summary>
    internal Rebex.Security.Certificates.SignatureHashAlgorithm cghwe() {
        string oid = this.algorithm.exzla.coxkm;
        if (oid == bg.ck(6192) || oid == bg.ck(14589)) {
            return Rebex.Security.Certificates.SignatureHashAlgorithm.MD4;
        }

        if (oid == bg.ck(6173) || oid == bg.ck(6514)) {
            return Rebex.Security.Certificates.SignatureHashAlgorithm.MD5;
        }

        if (oid == bg.ck(6537) || oid == bg.ck(6555) || oid == bg.ck(6424) || oid == bg.ck(7117)) {
            return Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1;
        }

        if (oid == bg.ck(6413) || oid == bg.ck(7141) || oid == bg.ck(7011)) {
            return Rebex.Security.Certificates.SignatureHashAlgorithm.SHA224;
        }

        if (oid == bg.ck(6439) || oid == bg.ck(7068) || oid == bg.ck(6935)) {
            return Rebex.Security.Certificates.SignatureHashAlgorithm.SHA256;
        }

        if (oid == bg.ck(6617) || oid == bg.ck(7095) || oid == bg.ck(6923)) {
            return Rebex.Security.Certificates.SignatureHashAlgorithm.SHA384;
        }

        if (oid == bg.ck(6643) || oid == bg.ck(7086) || oid == bg.ck(6975) || oid == bg.ck(28978)) {
            return Rebex.Security.Certificates.SignatureHashAlgorithm.SHA512;
        }

        if (oid == bg.ck(14486)) {
            llgsx pss = this.ReadPssParameters();
            if (pss == null) {
                return Rebex.Security.Certificates.SignatureHashAlgorithm.SHA1;
            }

            return przdo.jhege.tbuoh(pss.wlonw().HashAlgorithm);
        }

        return Rebex.Security.Certificates.SignatureHashAlgorithm.Unsupported;
    }

    /// <summary>
    /// The OID sets here differ from ejffg: this one also counts the digest OIDs, bg.ck(14472) and
    /// bg.ck(14486) as RSA, and it reports bg.ck(7317) as ECDsa where ejffg reports ECDH. A change
    /// to one set does not carry over to the other.
    /// </summary>
    internal Rebex.Security.Certificates.KeyAlgorithm igluu() {
        string oid = this.algorithm.exzla.coxkm;
        if (oid == bg.ck(6192)
            || oid == bg.ck(6173)
            || oid == bg.ck(14589)
            || oid == bg.ck(6514)
            || oid == bg.ck(6503)
            || oid == bg.ck(6424)
            || oid == bg.ck(14472)
            || oid == bg.ck(6413)
            || oid == bg.ck(6439)
            || oid == bg.ck(6617)
            || oid == bg.ck(6643)
            || oid == bg.ck(14486)) {
            return Rebex.Security.Certificates.KeyAlgorithm.RSA;
        }

        if (oid == bg.ck(6629) || oid == bg.ck(6555)) {
            return Rebex.Security.Certificates.KeyAlgorithm.DSA;
        }

        if (oid == bg.ck(6537) || oid == bg.ck(6591)) {
            return Rebex.Security.Certificates.KeyAlgorithm.ECDsa;
        }

        if (oid == bg.ck(7011)
            || oid == bg.ck(6935)
            || oid == bg.ck(6923)
            || oid == bg.ck(6975)) {
            return Rebex.Security.Certificates.KeyAlgorithm.ECDsa;
        }

        if (oid == bg.ck(28978)) {
            return Rebex.Security.Certificates.KeyAlgorithm.ED25519;
        }

        if (oid == bg.ck(7317)) {
            return Rebex.Security.Certificates.KeyAlgorithm.ECDsa;
        }

        return Rebex.Security.Certificates.KeyAlgorithm.Unsupported;
    }

    /// <summary>
    /// Unknown OIDs return the enum value -1 rather than throwing. uimiz sends that value to its
    /// throwing default case.
    /// </summary>
    internal Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId ejffg() {
        string oid = this.algorithm.exzla.coxkm;
        if (oid == bg.ck(14589)
            || oid == bg.ck(6514)
            || oid == bg.ck(6503)
            || oid == bg.ck(14525)
            || oid == bg.ck(6424)
            || oid == bg.ck(6413)
            || oid == bg.ck(6439)
            || oid == bg.ck(6617)
            || oid == bg.ck(6643)) {
            return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA;
        }

        if (oid == bg.ck(6555) || oid == bg.ck(6629)) {
            return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DSA;
        }

        if (oid == bg.ck(28978)) {
            return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa;
        }

        if (oid == bg.ck(6591)
            || oid == bg.ck(7011)
            || oid == bg.ck(6935)
            || oid == bg.ck(6923)
            || oid == bg.ck(6975)) {
            return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa;
        }

        if (oid == bg.ck(7317)) {
            return Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH;
        }

        return (Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)(-1);
    }

    /// <summary>
    /// PSS is chosen by OID before igluu runs, because igluu also reports that OID as RSA. Other
    /// RSA OIDs get Pkcs1 and DSA gets the Default scheme, while any other key type returns null.
    /// Stored PSS parameters must name the requested hash or the call throws; that includes the
    /// default llgsx produced by empty parameters. Only when ReadPssParameters returns null are
    /// defaults used with the requested hash filled in.
    /// </summary>
    internal SignatureParameters qfwqf(Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm) {
        Rebex.Security.Cryptography.SignaturePaddingScheme padding;
        if (algorithm.exzla.coxkm == bg.ck(14486)) {
            padding = Rebex.Security.Cryptography.SignaturePaddingScheme.Pss;
        }
        else {
            switch (igluu()) {
                case Rebex.Security.Certificates.KeyAlgorithm.RSA: {
                    padding = Rebex.Security.Cryptography.SignaturePaddingScheme.Pkcs1;
                    break;
                }

                case Rebex.Security.Certificates.KeyAlgorithm.DSA: {
                    padding = Rebex.Security.Cryptography.SignaturePaddingScheme.Default;
                    break;
                }

                default: {
                    return null;
                }
            }
        }

        SignatureParameters signatureParameters;
        if (padding == Rebex.Security.Cryptography.SignaturePaddingScheme.Pss) {
            llgsx pss = ReadPssParameters();
            if (pss != null) {
                signatureParameters = pss.wlonw();
                if (signatureParameters.HashAlgorithm != hashAlgorithm) {
                    throw new System.Security.Cryptography.CryptographicException(bg.ck(14678));
                }
            }
            else {
                signatureParameters = new llgsx().wlonw();
                signatureParameters.HashAlgorithm = hashAlgorithm;
            }
        }
        else {
            signatureParameters = new SignatureParameters();
            signatureParameters.HashAlgorithm = hashAlgorithm;
            signatureParameters.Format = Rebex.Security.Cryptography.SignatureFormat.Pkcs;
            signatureParameters.PaddingScheme = padding;
        }

        return signatureParameters;
    }

    /// <summary>
    /// Three outcomes: no parameters or zero bytes give a default llgsx, a first byte of 5 gives
    /// null, and anything else is decoded into a new llgsx. Decode errors from fcgca.bktbh
    /// propagate to the caller.
    /// </summary>
    private llgsx ReadPssParameters() {
        llgsx pss = new llgsx();
        byte[] encoded = this.parameters == null ? null : this.parameters.jkawh;
        if (encoded == null || encoded.Length == 0) {
            return pss;
        }

        if (encoded[0] == 5) {
            return null;
        }

        fcgca.bktbh(pss, this.parameters.jkawh);
        return pss;
    }

    /// <summary>
    /// For bg.ck(14472) the znjgx settings are decoded from the parameters when present, or left at
    /// their defaults when the parameters are null, and then converted via vxfpy. bg.ck(6503)
    /// always means Pkcs1 padding, and any other OID returns null.
    /// </summary>
    internal uqxql fvphg() {
        string oid = algorithm.exzla.coxkm;
        if (oid == bg.ck(14472)) {
            znjgx oaep = new znjgx();
            if (this.parameters != null) {
                fcgca.bktbh(oaep, this.parameters.jkawh);
            }

            return oaep.vxfpy();
        }

        if (oid == bg.ck(6503)) {
            return new uqxql {
                iwchr = Rebex.Security.Cryptography.EncryptionPaddingScheme.Pkcs1
            };
        }

        return null;
    }

    /// <summary>
    /// Unlike cghwe, this has no case for bg.ck(14486), so that OID throws or falls to the default.
    /// With throwIfUnknown false, an unknown OID returns the enum's zero value, which callers
    /// cannot tell apart from a real member with that value.
    /// </summary>
    internal Rebex.Security.Cryptography.HashingAlgorithmId qltju(bool throwIfUnknown) {
        string oid = this.algorithm.exzla.coxkm;
        if (oid == bg.ck(6192) || oid == bg.ck(14589)) {
            return Rebex.Security.Cryptography.HashingAlgorithmId.MD4;
        }

        if (oid == bg.ck(6173) || oid == bg.ck(6514)) {
            return Rebex.Security.Cryptography.HashingAlgorithmId.MD5;
        }

        if (oid == bg.ck(7117)
            || oid == bg.ck(6424)
            || oid == bg.ck(6629)
            || oid == bg.ck(6555)
            || oid == bg.ck(6537)) {
            return Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
        }

        if (oid == bg.ck(7011) || oid == bg.ck(7141) || oid == bg.ck(6413)) {
            return Rebex.Security.Cryptography.HashingAlgorithmId.SHA224;
        }

        if (oid == bg.ck(6935) || oid == bg.ck(7068) || oid == bg.ck(6439)) {
            return Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
        }

        if (oid == bg.ck(6923) || oid == bg.ck(7095) || oid == bg.ck(6617)) {
            return Rebex.Security.Cryptography.HashingAlgorithmId.SHA384;
        }

        if (oid == bg.ck(28978) || oid == bg.ck(6975) || oid == bg.ck(7086) || oid == bg.ck(6643)) {
            return Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
        }

        if (!throwIfUnknown) {
            return default;
        }

        throw new System.Security.Cryptography.CryptographicException(bg.ck(14618) + oid + bg.ck(31974));
    }

    /// <summary>
    /// Covers the same OID groups as qltju except bg.ck(28978), which qltju maps to SHA512 but
    /// which returns null here.
    /// </summary>
    internal string huglv() {
        string oid = this.algorithm.exzla.coxkm;
        if (oid == bg.ck(6192) || oid == bg.ck(14589)) {
            return bg.ck(6187);
        }

        if (oid == bg.ck(6173) || oid == bg.ck(6514)) {
            return bg.ck(6183);
        }

        if (oid == bg.ck(7117)
            || oid == bg.ck(6424)
            || oid == bg.ck(6629)
            || oid == bg.ck(6555)
            || oid == bg.ck(6537)) {
            return bg.ck(7167);
        }

        if (oid == bg.ck(7011) || oid == bg.ck(7141) || oid == bg.ck(6413)) {
            return bg.ck(6209);
        }

        if (oid == bg.ck(6935) || oid == bg.ck(7068) || oid == bg.ck(6439)) {
            return bg.ck(6216);
        }

        if (oid == bg.ck(6923) || oid == bg.ck(7095) || oid == bg.ck(6617)) {
            return bg.ck(6259);
        }

        if (oid == bg.ck(6975) || oid == bg.ck(7086) || oid == bg.ck(6643)) {
            return bg.ck(6266);
        }

        return null;
    }

    /// <summary>
    /// Builds a cipher from the OID and reads its settings from the parameters, so `parameters`
    /// must be set. For ArcTwo, the dvxxd value rdjjz goes to pvsrv and arxwq goes to nnown. The
    /// three OIDs the cipher constructor uses for authenticated AES decode a bkgml, passing qfbun
    /// to uspqf and abwtg to nnown. Every other OID, including bg.ck(16330), decodes an iwlcz and
    /// passes ihtaf to nnown.
    /// </summary>
    internal rshtq nanfk() {
        string oid = this.algorithm.exzla.coxkm;
        rshtq cipher = new rshtq(oid);
        if (cipher.yihug == Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcTwo) {
            dvxxd rc2 = new dvxxd();
            fcgca.bktbh(rc2, this.parameters.jkawh);
            cipher.pvsrv = rc2.rdjjz;
            cipher.nnown(rc2.arxwq);
        }
        else if (oid == bg.ck(16338) || oid == bg.ck(16186) || oid == bg.ck(16131)) {
            bkgml gcm = new bkgml();
            fcgca.bktbh(gcm, this.parameters.jkawh);
            cipher.uspqf(gcm.qfbun);
            cipher.nnown(gcm.abwtg);
        }
        else {
            iwlcz iv = new iwlcz();
            fcgca.bktbh(iv, this.parameters.jkawh);
            cipher.nnown(iv.ihtaf);
        }

        return cipher;
    }

    /// <summary>
    /// Valid only for the bg.ck(6629) OID and only when parameter bytes exist. Those bytes are
    /// handed to DsaDomainParameters.ParseParameters.
    /// </summary>
    internal System.Security.Cryptography.DSAParameters mflpe() {
        if (this.algorithm.exzla.coxkm != bg.ck(6629)) {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(14643));
        }

        byte[] encoded = jugru;
        if (encoded.Length == 0) {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(14802));
        }

        return DsaDomainParameters.ParseParameters(encoded);
    }

    /// <summary>
    /// Checks the incoming tag against ydwri.ghauf via fcgca.jkthr; the constructed flag is passed
    /// along and index is not used.
    /// </summary>
    void xhzls.egoam(ydwri tag, bool constructed, int index) {
        fcgca.jkthr(ydwri.ghauf, tag, constructed);
    }

    /// <summary>
    /// Decoding supplies children in order: index 0 becomes a new OID holder and index 1 a new
    /// parameter holder. Any further child gets null. Replacing `parameters` here does not reset
    /// the jugru cache.
    /// </summary>
    xhzls xhzls.rledk(ydwri tag, bool constructed, int index) {
        switch (index) {
            case 0: {
                this.algorithm = new gqlkt();
                return this.algorithm;
            }

            case 1: {
                this.parameters = new mklxp();
                return this.parameters;
            }

            default: {
                return null;
            }
        }
    }

    /// <summary>
    /// Raw content is ignored; all data arrives through the child objects returned by rledk.
    /// </summary>
    void xhzls.vszwr(byte[] buffer, int offset, int count) {
    }

    /// <summary>
    /// Runs after decoding and fails if no OID object exists.
    /// </summary>
    void xhzls.qqtyr() {
        if (algorithm == null) {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(14794));
        }
    }

    /// <summary>
    /// The OID is always written, and the parameters follow only when non-null, all between
    /// writer.dkvkm and writer.rntko. A null `parameters` and an empty one therefore encode
    /// differently.
    /// </summary>
    void xhzls.xshbp(qiytt writer) {
        writer.dkvkm();
        if (this.parameters == null) {
            writer.upmga(new xhzls[]{this.algorithm});
        }
        else {
            writer.upmga(new xhzls[]{this.algorithm, this.parameters});
        }

        writer.rntko();
    }

    /// <summary>
    /// Returns the position of value among candidates, or -1. Callers use a result of 0 as an
    /// equality test, and the AES branch uses the position to pick among the 128, 192 and 256
    /// key-size OIDs.
    /// </summary>
    private static int IndexOf(int value, params int[] candidates) {
        for (int i = 0; i < candidates.Length; i++) {
            if (value == candidates[i]) {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Picks an OID from the cipher's algorithm, mode and sizes, then encodes its parameters.
    /// TripleDES, DES and ArcTwo need CBC and a dxzgb of 64; TripleDES and DES also need an lcnfy
    /// of 192 and 64 respectively. AES needs CBC or an AEAD cipher and a dxzgb of 128. ChaCha20
    /// needs AEAD, a dxzgb of 512 and an lcnfy of 256. Any combination left without an OID throws.
    /// </summary>
    internal ltose(rshtq cipher) {
        string oid = null;
        bool authenticated = cipher.IsAead;
        bool cbc = cipher.lmyhl == System.Security.Cryptography.CipherMode.CBC;
        switch (cipher.yihug) {
            case Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.TripleDES: {
                if (cbc && ltose.IndexOf(cipher.dxzgb, 64) == 0 && ltose.IndexOf(cipher.lcnfy, 192) == 0) {
                    oid = bg.ck(1586);
                }

                break;
            }

            case Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.DES: {
                if (cbc && ltose.IndexOf(cipher.dxzgb, 64) == 0 && ltose.IndexOf(cipher.lcnfy, 64) == 0) {
                    oid = bg.ck(1755);
                }

                break;
            }

            case Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES: {
                if ((cbc || authenticated) && ltose.IndexOf(cipher.dxzgb, 128) == 0) {
                    // Example: a CBC, non-AEAD cipher with lcnfy 256 gives position 2 and
                    // bg.ck(1562). An lcnfy such as 160 gives -1, leaving oid null so the check
                    // below throws.
                    switch (ltose.IndexOf(cipher.lcnfy, 128, 192, 256)) {
                        case 0: {
                            oid = authenticated?bg.ck(16131) : bg.ck(1611);
                            break;
                        }

                        case 1: {
                            oid = authenticated?bg.ck(16186) : bg.ck(1634);
                            break;
                        }

                        case 2: {
                            oid = authenticated?bg.ck(16338) : bg.ck(1562);
                            break;
                        }
                    }
                }

                break;
            }

            case ChaCha20Algorithm: {
                if (authenticated && ltose.IndexOf(cipher.dxzgb, 512) == 0 && ltose.IndexOf(cipher.lcnfy, 256) == 0) {
                    oid = bg.ck(16330);
                }

                break;
            }

            case Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcTwo: {
                if (cbc && ltose.IndexOf(cipher.dxzgb, 64) == 0) {
                    oid = bg.ck(1732);
                }

                break;
            }
        }

        if (oid == null) {
            throw new System.Security.Cryptography.CryptographicException(bg.ck(14736));
        }

        // The parameter encoding must mirror what nanfk decodes for the same OID, otherwise the
        // identifier cannot be read back into an equivalent cipher.
        byte[] encoded;
        if (oid == bg.ck(1732)) {
            // A pvsrv of 0 falls back to lcnfy. For example, pvsrv 0 with lcnfy 128 encodes 128
            // together with the fqajk() value.
            int effectiveBits = cipher.pvsrv;
            if (effectiveBits == 0) {
                effectiveBits = cipher.lcnfy;
            }

            encoded = qiytt.dznqq(new dvxxd(effectiveBits, cipher.fqajk()));
        }
        else if ((oid == bg.ck(16338) || oid == bg.ck(16186) || oid == bg.ck(16131)) && authenticated) {
            encoded = qiytt.dznqq(new bkgml(cipher.fqajk(), cipher.wxgyu()));
        }
        else {
            encoded = new iwlcz(cipher.fqajk()).nrozr();
        }

        // The encoded bytes are decoded back into a fresh mklxp, so the stored parameters come
        // from the same decoding path as the public constructor.
        this.algorithm = new gqlkt(oid);
        this.parameters = new mklxp();
        fcgca.bktbh(this.parameters, encoded);
    }
}
