/*
 * Defines cryptographic attributes, ESSCertIDv2 certificate identifiers, certificates with their
 * TBS part and validity, and a CA flag with an optional path length. Each of these types is a node
 * implementing xlbgj. Decoding goes through tsujt.oofeq. For each node, nilog checks the element's
 * tag kind, ecuha returns a fresh child node for each positional index, and hkgcg checks that
 * required children are present. Encoding goes through wgofq, which passes the children, in field
 * order, to the nlmwj writer. cfeiz provides the signing step that ispds applies to its encoded
 * TBS bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;




namespace tzguv
{
  /// <summary>
  /// A cryptographic attribute: one type OID held in an xyhcm plus a set of encoded values in a
  /// bncss. Decoding maps index 0 to the type and index 1 to the value set, and wgofq writes them
  /// back in that order.
  /// </summary>
  public class lqawi : xlbgj
  {
    xyhcm attributeType;
    /// <summary>
    /// Created once and never replaced, so rrxmm always returns the same live set that the
    /// constructors and decoding fill.
    /// </summary>
    readonly bncss valueSet = new bncss();

    /// <summary>
    /// Leaves attributeType null. Decoding and rlmxi fill the fields afterwards.
    /// </summary>
    internal lqawi()
    {
    }

    public lqawi(wizuq oid, ICollection values) : this(oid, ToByteArrays(values))
    {
    }

    /// <summary>
    /// Every element is checked to be a byte array before anything is copied, so a mixed collection
    /// throws ArgumentException rather than yielding a partial array. An empty collection yields an
    /// empty array.
    /// </summary>
    static byte[][] ToByteArrays(ICollection values)
    {
      var array = new byte[values.Count][];
      foreach (var v in values)
      {
        if (!(v is byte[]))
        {
          throw new ArgumentException("The collection contains a value that is not an array of bytes.", nameof(values));
        }
      }
      values.CopyTo(array, 0);

      return array;
    }

    /// <summary>
    /// Each value is decoded through tsujt.oofeq into a jqlpp before it is added, so every byte
    /// array must itself be a complete encoding. A decode failure propagates out of the
    /// constructor. An empty values array gives an attribute with no values.
    /// </summary>
    public lqawi(wizuq oid, params byte[][] values)
    {
      if (oid == null)
      {
        throw new ArgumentNullException(nameof(oid));
      }
      if (values == null)
      {
        throw new ArgumentNullException(nameof(values));
      }

      attributeType = new xyhcm(oid);

      for (var i = 0; i < values.Length; i++)
      {
        var item = new jqlpp();
        tsujt.oofeq(item, values[i]);
        valueSet.uzsgy(item);
      }
    }

    /// <summary>
    /// Null when no type is set, as after the internal constructor and before decoding.
    /// </summary>
    public wizuq dzmdr
    {
      get
      {
        if (attributeType == null)
        {
          return null;
        }
        return attributeType.tjnat;
      }
    }

    public bncss rrxmm => valueSet;

    /// <summary>
    /// Returns the first value, or an empty array when the set is empty, so callers get a non-null
    /// array here.
    /// </summary>
    internal byte[] jnbkv
    {
      get
      {
        if (valueSet.Count == 0)
        {
          return new byte[0];
        }

        return valueSet[0];
      }
    }

    /// <summary>
    /// The clone shares the same xyhcm type object. Each value is wrapped in a new jqlpp and added
    /// to the clone's own value set, so adding or removing values on one attribute leaves the other
    /// unchanged.
    /// </summary>
    internal lqawi rlmxi()
    {
      var clone = new lqawi();
      clone.attributeType = attributeType;
      for (var i = 0; i < valueSet.Count; i++)
      {
        var value = valueSet[i];
        clone.valueSet.uzsgy(new jqlpp(value));
      }
      return clone;
    }

    /// <summary>
    /// Checks the element's tag kind against xkjxt.fcdgo through tsujt.xjvyx, and idx is not used.
    /// The other single-element types below repeat this same check.
    /// </summary>
    void xlbgj.nilog(xkjxt klass, bool nobj, int idx)
    {
      tsujt.xjvyx(xkjxt.fcdgo, klass, nobj);
    }

    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      switch (idx)
      {
        case 0:
          {
            attributeType = new xyhcm();
            return attributeType;
          }
        case 1:
          {
            return valueSet;
          }
      }
      return null;
    }

    void xlbgj.bgiyw(byte[] array, int idx, int cnt)
    {
    }

    /// <summary>
    /// Only the type is required, so an attribute whose value set stayed empty passes.
    /// </summary>
    void xlbgj.hkgcg()
    {
      if (attributeType == null)
      {
        throw new CryptographicException("Cryptographic attribute does not contain a type.");
      }
    }

    void xlbgj.wgofq(nlmwj x)
    {
      x.bybgd(attributeType, valueSet);
    }
  }

  public class vifci : sjczh<lqawi>, xlbgj
  {
    internal vifci() : base(xkjxt.thsgm)
    {
    }

    /// <summary>
    /// Ignores idx: every decoded child becomes a new lqawi appended to pnlnd.
    /// </summary>
    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      var attribute = new lqawi();
      pnlnd.Add(attribute);
      return attribute;
    }

    public new lqawi this[int index]
    {
      get { return base[index]; }
      set { base[index] = value; }
    }

    /// <summary>
    /// Linear search on the OID text from dzmdr.xtwrs. Returns the first match in list order, or
    /// null when nothing matches. A null oid throws.
    /// </summary>
    public lqawi this[string oid]
    {
      get
      {
        if (oid == null)
        {
          throw new ArgumentNullException(nameof(oid));
        }

        using (var e = ssvkn())
        {
          while (e.MoveNext())
          {
            var attribute = e.Current;
            if (attribute.dzmdr.xtwrs == oid)
            {
              return attribute;
            }
          }
        }

        return null;
      }
    }

    /// <summary>
    /// Removes every attribute whose OID text equals oid. After RemoveAt the index steps back, so
    /// the element that shifted into position i is checked too. For types [A, B, B, C] and oid B,
    /// i=1 removes the first B, i comes back to 1 and removes the second, leaving [A, C].
    /// </summary>
    internal void ghzmb(string oid)
    {
      if (oid == null)
      {
        throw new ArgumentNullException(nameof(oid));
      }

      for (var i = 0; i < Count; i++)
      {
        if (this[i].dzmdr.xtwrs == oid)
        {
          RemoveAt(i);
          i--;
        }
      }
    }
  }

  /// <summary>
  /// Holds a list of ESSCertIDv2 entries (nsfld) and names its attribute OID in raxyq. Decoding
  /// fills index 0 with the list, and encoding passes that list to obqao with xkjxt.fcdgo.
  /// </summary>
  public class ioebe : xlbgj
  {
    public const string raxyq = "1.2.840.113549.1.9.16.2.47";
    nsfld certIds;

    /// <summary>
    /// Builds exactly one entry, for the certificate returned by signer.heayh(), using SHA-256.
    /// </summary>
    public ioebe(nlvws signer)
    {
      if (signer == null)
      {
        throw new ArgumentNullException(nameof(signer));
      }

      certIds = new nsfld();

      var certId = new yiaea(signer, signer.heayh(), HashingAlgorithmId.SHA256);
      certIds.Add(certId);
    }

    /// <summary>
    /// certIds stays null until imirh or decoding sets it, and hkgcg rejects that state.
    /// </summary>
    internal ioebe()
    {
    }

    /// <summary>
    /// Decodes value into this instance, replacing certIds with the list created in ecuha.
    /// </summary>
    internal void imirh(byte[] value)
    {
      tsujt.oofeq(this, value);
    }

    /// <summary>
    /// The nlmwj calls run in the order shown, and the stream is read only after the last one.
    /// ToArray then returns the bytes as a new array.
    /// </summary>
    public byte[] rgjwv()
    {
      using (var stream = new System.IO.MemoryStream())
      {
        var writer = new nlmwj(stream);
        writer.sujts();
        writer.dlaah(this);
        writer.foapr();
        writer.xioev();

        return stream.ToArray();
      }
    }

    void xlbgj.nilog(xkjxt klass, bool nobj, int idx)
    {
      tsujt.xjvyx(xkjxt.fcdgo, klass, nobj);
    }

    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      switch (idx)
      {
        case 0:
          {
            certIds = new nsfld();
            return certIds;
          }
      }
      return null;
    }

    void xlbgj.bgiyw(byte[] array, int idx, int cnt)
    {
    }

    void xlbgj.hkgcg()
    {
      if (certIds == null)
      {
        throw new CryptographicException("ESSCertIDv2 does not contain certificate IDs.");
      }
    }

    void xlbgj.wgofq(nlmwj x)
    {
      x.obqao(xkjxt.fcdgo, certIds);
    }
  }

  internal class nsfld : sjczh<yiaea>, xlbgj
  {
    public nsfld() : base(xkjxt.fcdgo)
    {
    }

    /// <summary>
    /// Ignores idx: each decoded child becomes a new yiaea appended to pnlnd.
    /// </summary>
    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      var certId = new yiaea();
      pnlnd.Add(certId);
      return certId;
    }
  }

  /// <summary>
  /// One ESSCertIDv2 entry: hash algorithm, certificate hash and issuer/serial, decoded at indices
  /// 0, 1 and 2 and written in that order.
  /// </summary>
  internal class yiaea : xlbgj
  {
    qnbce hashAlgorithm;
    bzbqi certHash;
    bbtxs issuerSerial;

    /// <summary>
    /// The same algorithm id feeds both the identifier and signer.mikwh, so the stated algorithm
    /// and the hash cannot disagree. certificate goes to bbtxs as the issuer name, and the serial
    /// comes from signer.akaxk().
    /// </summary>
    public yiaea(nlvws signer, bffmj certificate, HashingAlgorithmId hashAlgorithmId)
    {
      hashAlgorithm = qnbce.ibegj(hashAlgorithmId, true);
      certHash = new bzbqi(signer.mikwh(hashAlgorithmId));
      issuerSerial = new bbtxs(certificate, signer.akaxk());
    }

    public yiaea()
    {
    }

    void xlbgj.nilog(xkjxt klass, bool nobj, int idx)
    {
      tsujt.xjvyx(xkjxt.fcdgo, klass, nobj);
    }

    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      switch (idx)
      {
        case 0:
          {
            hashAlgorithm = new qnbce();
            return hashAlgorithm;
          }
        case 1:
          {
            certHash = new bzbqi();
            return certHash;
          }
        case 2:
          {
            issuerSerial = new bbtxs();
            return issuerSerial;
          }
      }
      return null;
    }

    void xlbgj.bgiyw(byte[] array, int idx, int cnt)
    {
    }

    /// <summary>
    /// All three parts are required. They are checked in field order, so the first missing one
    /// determines the error message.
    /// </summary>
    void xlbgj.hkgcg()
    {
      if (hashAlgorithm == null)
      {
        throw new CryptographicException("ESSCertIDv2 does not contain a hash algorithm.");
      }
      if (certHash == null)
      {
        throw new CryptographicException("ESSCertIDv2 does not contain a hash.");
      }
      if (issuerSerial == null)
      {
        throw new CryptographicException("ESSCertIDv2 does not contain an issuer serial.");
      }
    }

    void xlbgj.wgofq(nlmwj x)
    {
      x.obqao(xkjxt.fcdgo, hashAlgorithm, certHash, issuerSerial);
    }
  }

  /// <summary>
  /// IssuerSerial: a list of issuer names (zjfkv) and a serial number (qrpxo), decoded at indices 0
  /// and 1.
  /// </summary>
  internal class bbtxs : xlbgj
  {
    zjfkv issuerNames;
    qrpxo serial;

    public bbtxs()
    {
    }

    /// <summary>
    /// The single issuer is wrapped in an oddvp and becomes the only entry of the name list.
    /// </summary>
    public bbtxs(bffmj issuer, byte[] serialNumber)
    {
      issuerNames = new zjfkv();
      issuerNames.Add(new oddvp(issuer));

      serial = new qrpxo(serialNumber);
    }

    public zjfkv hjkbc => issuerNames;

    public byte[] beijf => serial.egvkl;

    void xlbgj.nilog(xkjxt klass, bool nobj, int idx)
    {
      tsujt.xjvyx(xkjxt.fcdgo, klass, nobj);
    }

    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      switch (idx)
      {
        case 0:
          {
            issuerNames = new zjfkv();
            return issuerNames;
          }
        case 1:
          {
            serial = new qrpxo();
            return serial;
          }
      }
      return null;
    }

    void xlbgj.bgiyw(byte[] array, int idx, int cnt)
    {
    }

    void xlbgj.hkgcg()
    {
      if (issuerNames == null)
      {
        throw new CryptographicException("IssuerSerial does not contain an issuer.");
      }

      if (serial == null)
      {
        throw new CryptographicException("IssuerSerial does not contain a serial number.");
      }
    }

    void xlbgj.wgofq(nlmwj x)
    {
      x.obqao(xkjxt.fcdgo, issuerNames, serial);
    }
  }

  /// <summary>
  /// Holds only string OID constants. The private constructor prevents instances.
  /// </summary>
  public sealed class dpahz
  {
    public const string zawti = "2.5.29.37.0";
    public const string eouul = "1.3.6.1.5.5.7.3.1";
    public const string iakcl = "1.3.6.1.5.5.7.3.2";
    public const string tayde = "1.3.6.1.5.5.7.3.3";
    public const string jlrhs = "1.3.6.1.5.5.7.3.4";
    public const string uafjj = "1.3.6.1.5.5.7.3.8";
    public const string sztdk = "1.3.6.1.5.5.7.3.9";

    dpahz()
    {
    }
  }

  /// <summary>
  /// Signing adapter for fpwev with two possible sources: a raw AsymmetricKeyAlgorithm or a
  /// certificate signer nlvws. Each constructor sets exactly one of them, and owxsr dispatches on
  /// whichever is non-null.
  /// </summary>
  class cfeiz : fpwev
  {
    readonly nlvws certificateSigner;
    readonly AsymmetricKeyAlgorithm keyAlgorithm;
    readonly qnbce algorithmIdentifier;
    readonly SignatureFormat signatureFormat;

    public qnbce ldzcc => algorithmIdentifier;

    /// <summary>
    /// The identifier comes from the key for the optional hash choice. EdDsa keys sign in Ieee
    /// format and every other algorithm in Pkcs.
    /// </summary>
    public cfeiz(AsymmetricKeyAlgorithm key, SignatureHashAlgorithm? hashAlgorithm)
    {
      keyAlgorithm = key;
      algorithmIdentifier = key.GetSignatureAlgorithmIdentifier(hashAlgorithm);

      signatureFormat = (key.Algorithm == AsymmetricKeyAlgorithmId.EdDsa) ? SignatureFormat.Ieee : SignatureFormat.Pkcs;
    }

    /// <summary>
    /// The same choice made from the certificate side: ED25519 selects Ieee, anything else Pkcs.
    /// </summary>
    public cfeiz(nlvws signer, SignatureHashAlgorithm? hashAlgorithm)
    {
      certificateSigner = signer;
      algorithmIdentifier = qnbce.hlppr(signer.aibzg(), hashAlgorithm);

      signatureFormat = (signer.ctpuu == KeyAlgorithm.ED25519) ? SignatureFormat.Ieee : SignatureFormat.Pkcs;
    }

    /// <summary>
    /// The hash algorithm is read back from the identifier with httdf(true), so the hash always
    /// matches the identifier that ldzcc exposes for embedding in a certificate.
    /// </summary>
    public byte[] owxsr(byte[] data)
    {
      var hashAlgorithm = algorithmIdentifier.httdf(true);

      var options = new yebvh();
      options.tnbrx = hashAlgorithm;
      options.ripin = signatureFormat;

      if (certificateSigner != null)
      {
        return certificateSigner.ozdkg(data, options);
      }
      else
      {
        return keyAlgorithm.SignMessage(data, options);
      }
    }
  }

  /// <summary>
  /// A certificate: the raw TBS bytes, the outer signature algorithm and the signature, plus tbs,
  /// the decoded khooy that backs the property getters. notCertificate records that the first
  /// element carried a tag kind marking the input as some other structure.
  /// </summary>
  internal class ispds : xlbgj
  {
    jqlpp tbsCertificate;
    qnbce signatureAlgorithm;
    xhvib signature;
    khooy tbs;
    bool notCertificate;

    /// <summary>
    /// The signature algorithm is taken from signer.ldzcc before tbs is built, so the same
    /// identifier goes into both the TBS part and the outer field.
    /// </summary>
    internal ispds(
      fpwev signer,
      bffmj subject,
      byte[] subjectpublickeyinfoder,
      bffmj issuer,
      atias serialNumber,
      jlvor extensions,
      DateTime from,
      DateTime until
    )
    {
      signatureAlgorithm = signer.ldzcc;

      tbs = new khooy(subject, subjectpublickeyinfoder, issuer, serialNumber, signatureAlgorithm, new inapk(from, until));
      using (var e = extensions.ssvkn())
      {
        while (e.MoveNext())
        {
          var i = e.Current;
          tbs.kusdy.Add(i);
        }
      }

      // The extensions must be complete and rdvsx must run before vdilx, because the encoded TBS
      // bytes are exactly what gets signed. Changing tbs afterwards would put it out of step with
      // the stored bytes and signature.
      tbs.kusdy.rdvsx();

      // Create the signature.
      var tbsderdata = vdilx();

      var signaturearray = signer.owxsr(tbsderdata);

      // Stores the exact bytes that were signed, so later encoding and verification use them
      // rather than a re-encoding of tbs.
      tbsCertificate = new jqlpp(tbsderdata);
      signature = new xhvib(signaturearray, 0);
    }

    /// <summary>
    /// Encodes the current tbs using the same writer call sequence as ioebe.rgjwv. On a decoded
    /// certificate, tbs exists only once hkgcg has rebuilt it.
    /// </summary>
    internal byte[] vdilx()
    {
      using (var ms = new System.IO.MemoryStream())
      {
        var writer = new nlmwj(ms);
        writer.sujts();
        writer.dlaah(tbs);
        writer.foapr();
        writer.xioev();

        return ms.ToArray();
      }
    }

    public ispds(byte[] value)
    {
      tsujt.oofeq(this, value);
    }

    ispds()
    {
    }

    /// <summary>
    /// Returns null instead of throwing when decoding fails after ecuha flagged the first element
    /// as jcewq or vsvhs. Any other CryptographicException is rethrown with its original stack.
    /// </summary>
    public static ispds spvgg(byte[] value)
    {
      var certificate = new ispds();
      try
      {
        tsujt.oofeq(certificate, value);
        return certificate;
      }
      catch (CryptographicException)
      {
        if (certificate.notCertificate)
        {
          return null;
        }
        throw;
      }
    }

    public byte[] zcueg()
    {
      return ijatk.fammy(tbs.vzesv);
    }

    public qnbce fepmd => signatureAlgorithm;

    public bffmj bupvf => tbs.ujpvc;

    public bffmj yfjgd => tbs.gqqns;

    public qnbce uvmtd => tbs.daduo.buvzz;

    public byte[] txqrb()
    {
      return tbs.daduo.qsmqm();
    }

    public DateTime wohjw => tbs.qmbqu.vemqz;

    public DateTime ipsrd => tbs.qmbqu.aqkds;

    public jlvor jyfcy => tbs.kusdy;

    public byte[] ssvof()
    {
      return ijatk.fammy(tbsCertificate.qnrnb);
    }

    /// <summary>
    /// Passes the outer algorithm's hash algorithm and the raw signed TBS bytes to innwl.mbjtr.
    /// </summary>
    public byte[] fixjb()
    {
      return innwl.mbjtr(signatureAlgorithm.httdf(true), tbsCertificate.qnrnb);
    }

    /// <summary>
    /// Checks the signature against the stored TBS bytes as they are, using the outer algorithm's
    /// hash and Pkcs format.
    /// </summary>
    public bool fkpqu(nlvws signer)
    {
      var options = new yebvh();
      options.tnbrx = signatureAlgorithm.httdf(true);
      options.ripin = SignatureFormat.Pkcs;
      return signer.lvdin(tbsCertificate.qnrnb, signature.wqkeq, options);
    }

    public byte[] bzznv()
    {
      return ijatk.fammy(signature.wqkeq);
    }

    public int nnxjy()
    {
      return tbs.oncas();
    }

    void xlbgj.nilog(xkjxt klass, bool nobj, int idx)
    {
      tsujt.xjvyx(xkjxt.fcdgo, klass, nobj);
    }

    /// <summary>
    /// Index 0 must carry tag kind fcdgo, otherwise null is returned. A jcewq or vsvhs tag also
    /// sets notCertificate, which is how spvgg tells a foreign structure from a damaged
    /// certificate.
    /// </summary>
    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      switch (idx)
      {
        case 0:
          {
            if (klass != xkjxt.fcdgo)
            {
              if (klass == xkjxt.jcewq || klass == xkjxt.vsvhs)
              {
                notCertificate = true;
              }
              return null;
            }

            tbsCertificate = new jqlpp();
            return tbsCertificate;
          }
        case 1:
          {
            signatureAlgorithm = new qnbce();
            return signatureAlgorithm;
          }
        case 2:
          {
            signature = new xhvib();
            return signature;
          }
      }
      return null;
    }

    void xlbgj.bgiyw(byte[] array, int idx, int cnt)
    {
    }

    /// <summary>
    /// After the three outer parts are checked, tbs is decoded from the raw TBS bytes. The
    /// encodings of the outer algorithm and of the one inside tbs (kxlsp) are then compared with
    /// qrpxo.xontv, and any difference rejects the certificate.
    /// </summary>
    void xlbgj.hkgcg()
    {
      if (tbsCertificate == null)
      {
        throw new CryptographicException("TBSCertificate not found in certificate.");
      }
      if (signatureAlgorithm == null)
      {
        throw new CryptographicException("Signature algorithm not found in certificate.");
      }
      if (signature == null)
      {
        throw new CryptographicException("Signature not found in certificate.");
      }
      tbs = new khooy();
      tsujt.oofeq(tbs, tbsCertificate.qnrnb);

      var alg1 = nlmwj.iuimf(signatureAlgorithm);
      var alg2 = nlmwj.iuimf(tbs.kxlsp);
      if (!qrpxo.xontv(alg1, alg2))
      {
        throw new CryptographicException("Signature algorithms do not match.");
      }
    }

    void xlbgj.wgofq(nlmwj x)
    {
      x.bybgd(tbsCertificate, signatureAlgorithm, signature);
    }
  }

  /// <summary>
  /// Validity period: notBefore at index 0 and notAfter at index 1, both required. The getters
  /// convert each through teyad.puahu.
  /// </summary>
  internal class inapk : xlbgj
  {
    teyad notBefore;
    teyad notAfter;

    internal inapk()
    {
    }

    internal inapk(DateTime notbefore, DateTime notafter)
    {
      notBefore = new teyad(notbefore);
      notAfter = new teyad(notafter);
    }

    public DateTime vemqz
    {
      get => notBefore.puahu();
    }

    public DateTime aqkds
    {
      get => notAfter.puahu();
    }

    void xlbgj.nilog(xkjxt klass, bool nobj, int idx)
    {
      tsujt.xjvyx(xkjxt.fcdgo, klass, nobj);
    }

    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      switch (idx)
      {
        case 0:
          {
            notBefore = new teyad();
            return notBefore;
          }
        case 1:
          {
            notAfter = new teyad();
            return notAfter;
          }
      }
      return null;
    }

    void xlbgj.bgiyw(byte[] array, int idx, int cnt)
    {
    }

    void xlbgj.hkgcg()
    {
      if (notBefore == null)
      {
        throw new CryptographicException("Effective date not found in certificate.");
      }
      if (notAfter == null)
      {
        throw new CryptographicException("Expiration date not found in certificate.");
      }
    }

    void xlbgj.wgofq(nlmwj x)
    {
      x.bybgd(notBefore, notAfter);
    }
  }

  /// <summary>
  /// List of identifiers stored as xyhcm but read and written as wizuq. Each decoded child appends
  /// a new xyhcm.
  /// </summary>
  internal class ghhtu : sjczh<xyhcm>, xlbgj
  {
    internal ghhtu() : base(xkjxt.fcdgo)
    {
    }

    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      var identifier = new xyhcm();
      pnlnd.Add(identifier);
      return identifier;
    }

    public new wizuq this[int index]
    {
      get
      {
        return base[index].tjnat;
      }
      // Null is rejected. A new xyhcm wraps the value rather than the old entry being altered.
      set
      {
        if (value == null)
        {
          throw new ArgumentNullException(nameof(value));
        }

        base[index] = new xyhcm(value);
      }
    }
  }

  /// <summary>
  /// Wraps one bzbqi octet value. Decoding responds only to index 65536, and encoding writes the
  /// same dltpa wrapper with xkjxt.igfls, so both directions use one layout.
  /// </summary>
  internal class zcvzf : xlbgj
  {
    bzbqi octets;

    public zcvzf(byte[] data)
    {
      octets = new bzbqi(data);
    }

    /// <summary>
    /// Null when nothing was decoded into this instance.
    /// </summary>
    public byte[] bbzij
    {
      get
      {
        if (octets == null)
        {
          return null;
        }
        return octets.egvkl;
      }
    }

    internal zcvzf()
    {
    }

    void xlbgj.nilog(xkjxt klass, bool nobj, int idx)
    {
      tsujt.xjvyx(xkjxt.fcdgo, klass, nobj);
    }

    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      switch (idx)
      {
        case 65536:
          {
            octets = new bzbqi();
            return new dltpa(octets, 0, xkjxt.igfls);
          }
      }
      return null;
    }

    void xlbgj.bgiyw(byte[] array, int idx, int cnt)
    {
    }

    /// <summary>
    /// Nothing is required, so an instance without octets passes.
    /// </summary>
    void xlbgj.hkgcg()
    {
    }

    void xlbgj.wgofq(nlmwj x)
    {
      x.bybgd(new dltpa(octets, 0, xkjxt.igfls));
    }
  }

  /// <summary>
  /// CA flag with an optional path length constraint, decoded at indices 0 and 1.
  /// </summary>
  internal class glqlj : xlbgj
  {
    hilpt caFlag;
    qrpxo pathLengthConstraint;

    /// <summary>
    /// False when the flag is absent.
    /// </summary>
    public bool tkobw
    {
      get
      {
        if (caFlag == null)
        {
          return false;
        }

        return caFlag.ibjtv();
      }
    }

    /// <summary>
    /// Null when no path length was set or decoded.
    /// </summary>
    public int? udmnv
    {
      get
      {
        if (pathLengthConstraint == null)
        {
          return null;
        }
        return pathLengthConstraint.unfih();
      }
    }

    public glqlj()
    {
    }

    /// <summary>
    /// A negative pathLength is rejected through xhpqs.uigoj, while 0 is accepted and stored.
    /// Passing null leaves the constraint out entirely.
    /// </summary>
    public glqlj(bool certificateAuthority, int? pathLength = null)
    {
      if (pathLength != null)
      {
        if (pathLength.Value < 0)
        {
          throw xhpqs.uigoj(nameof(pathLength), pathLength, "Argument is out of range of valid values.");
        }
        pathLengthConstraint = new qrpxo(pathLength.Value);
      }

      caFlag = new hilpt(certificateAuthority);
    }

    void xlbgj.nilog(xkjxt klass, bool nobj, int idx)
    {
      tsujt.xjvyx(xkjxt.fcdgo, klass, nobj);
    }

    xlbgj xlbgj.ecuha(xkjxt klass, bool nobj, int idx)
    {
      switch (idx)
      {
        case 0:
          {
            caFlag = new hilpt();
            return caFlag;
          }
        case 1:
          {
            pathLengthConstraint = new qrpxo();
            return pathLengthConstraint;
          }
      }
      return null;
    }

    void xlbgj.hkgcg()
    {
    }

    void xlbgj.bgiyw(byte[] array, int idx, int cnt)
    {
    }

    /// <summary>
    /// Writes the path length only when it is present, so glqlj(true) encodes caFlag alone while
    /// glqlj(true, 0) encodes both.
    /// </summary>
    void xlbgj.wgofq(nlmwj x)
    {
      if (pathLengthConstraint == null)
      {
        x.bybgd(caFlag);
        return;
      }

      x.bybgd(caFlag, pathLengthConstraint);
    }
  }
}
