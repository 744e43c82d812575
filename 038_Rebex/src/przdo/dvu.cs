/*
 * Represents ASN.1 structures for certificates, CMS-style attributes and algorithm parameters as
 * classes that implement xhzls, the contract that both decoding and the qiytt writer drive.
 * Decoding starts at fcgca.bktbh: a structure checks its own tag in egoam, returns a fresh child
 * object for each element index in rledk, and checks in qqtyr that its required children arrived.
 * Encoding goes through xshbp, which hands the writer the children in encoded order. kaxsl joins
 * the pieces: it builds an rlnbe body, signs the exact encoded body bytes through a wcoer such as
 * nkvkv, and on decoding rebuilds the body from the stored raw bytes. The collection classes
 * derive from uoenu or AsnListBase and append one new element for each child the decoder reports.
 */
using System;
using DistinguishedName = Rebex.Security.Certificates.DistinguishedName;

namespace przdo
  {
    /// <summary>
    /// List of ltose values; the tag it expects comes from the base constructor, so it accepts
    /// ydwri.pundl rather than the ghauf tag used by the structures below.
    /// </summary>
    internal class vsefs :  uoenu < ltose > , xhzls
      {
        public vsefs () : base (ydwri . pundl ) { }

        /// <summary>
        /// Each decoded child, whatever its index, becomes a new ltose appended to chbin, so
        /// elements keep their encoded order.
        /// </summary>
        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index ) { ltose item = new ltose ();
            chbin . Add (item ) ; return item ; }
      }

    /// <summary>
    /// Pair of a version integer and an IV; decoding fills them through rledk indices 0 and 1.
    /// </summary>
    internal class dvxxd : xhzls
      {
        public dvxxd () { version = new henaf () ; iv = new iwlcz () ; }

        /// <summary>
        /// RC2 parameters for an effective key size of 40, 64 or 128 bits (the three version values
        /// rdjjz reads back) and the IV.
        /// </summary>
        public dvxxd (int effectiveBits, byte [] initializationVector)
          {
            int encoded;
            // The key size is stored as an encoded version number, not as a bit count: 64 is
            // stored as 120, and rdjjz maps 120 back to 64. Any size other than the three listed
            // throws before any field is set.
            switch (effectiveBits) { case 128 : encoded = 58 ; break ; case 64 : encoded = 120 ; break ; case 40 : encoded = 160 ; break ; default : throw new System.Security.Cryptography.CryptographicException (bg . ck (14766 ) ); }
            version = new henaf (encoded) ; iv = new iwlcz (initializationVector) ;
          }


        /// <summary>
        /// Exact inverse of the constructor's switch; a decoded version outside the three known
        /// values throws on read rather than at decode time.
        /// </summary>
        public int  rdjjz {get { switch (version . xdkqd () ) {case 58 : return 128 ;case 120 : return 64 ;case 160 : return 40 ; default : throw new System.Security.Cryptography.CryptographicException (bg . ck (14766 ) ); } ; }

        }

        public byte []  arxwq {get { return iv . ihtaf ; }

        }

        void xhzls . egoam (ydwri  tag , bool  isConstructed , int  length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        /// <summary>
        /// Index 0 is the version and index 1 the IV; both objects are made in the constructor and
        /// filled in place, so this class does not replace its fields during decoding.
        /// </summary>
        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index )
          {
            switch (index )
              {case 0 : return version ; case 1 : return iv ; default : return null; }
            ;
          }

        void xhzls . vszwr (byte [] buffer ,int offset ,int count ) { }


        void xhzls . qqtyr () { }

        /// <summary>
        /// Writes the two fields between dkvkm and rntko; version must come before iv because
        /// decoding assigns meaning by position.
        /// </summary>
        void xhzls . xshbp (przdo . qiytt writer ) { writer . dkvkm () ; writer . upmga (new xhzls [] {version ,iv}) ; writer . rntko () ; }

        private readonly henaf version;
        private readonly iwlcz iv;
      }

    /// <summary>
    /// Pair of a nonce and an ICV length, with the length kept in 12..16.
    /// </summary>
    internal class bkgml : xhzls
      {
        private readonly iwlcz nonce;
        private readonly henaf icvLength;
        public bkgml () { nonce = new iwlcz () ; icvLength = new henaf () ; }

        /// <summary>
        /// The range is inclusive: 12 and 16 are accepted, 8 or 17 throw before any field is set.
        /// </summary>
        public bkgml (byte [] nonceBytes , int icvSize )
          { if (icvSize < 12 || icvSize > 16 ) {throw new System.Security.Cryptography.CryptographicException (bg . ck (9842 ) ); } ; nonce = new iwlcz (nonceBytes ) ; icvLength = new henaf (icvSize ) ; }

        /// <summary>
        /// The range is checked again on read because a decoded value never passes through the
        /// checking constructor.
        /// </summary>
        public int  qfbun {get
              {
                int length = icvLength . xdkqd () ;
                if (length < 12 || length > 16 ) throw new System.Security.Cryptography.CryptographicException (bg . ck (9842 ) );
                return length ;
              }
        }


        public byte []  abwtg {get { return nonce . ihtaf ; }

        }

        void xhzls . egoam (ydwri tag , bool isConstructed , int length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        xhzls xhzls . rledk (ydwri tag , bool isConstructed , int index )
          {
            switch (index )
              {case 0 : return nonce ; case 1 : return icvLength ; default : return null; }
            ;
          }

        void xhzls . vszwr (byte [] buffer ,int offset ,int count ) { }


        void xhzls . qqtyr () { }

        void xhzls . xshbp (przdo . qiytt writer ) { writer . dkvkm () ; writer . upmga (new xhzls [] {nonce ,icvLength}) ; writer . rntko () ; }
      }

    /// <summary>
    /// Set of mklxp values that shares a single list with AsnListBase: the constructor casts the
    /// base Items back to the list it passed in.
    /// </summary>
    public class bcaxa :  AsnListBase , xhzls
      {
        private readonly System . Collections . Generic . List < mklxp > items;
        /// <summary>
        /// items is the same list object handed to the base class, so additions here are visible
        /// through Items.
        /// </summary>
        internal bcaxa () : base (ydwri . pundl , new System . Collections . Generic . List < mklxp > () ) { items = (System . Collections . Generic . List < mklxp > ) (object) (Items ); }

        /// <summary>
        /// Each decoded child is appended as a new mklxp, in encoded order.
        /// </summary>
        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index ) { mklxp item = new mklxp (); items . Add (item ) ; return
        item ; }

        internal void fdafx (mklxp item ) { items . Add (item ) ; }
        /// <summary>
        /// Returns the raw bytes (jkawh) of the element, not the mklxp wrapper.
        /// </summary>
        public byte []  this [int index ]{get { return items [index ] . jkawh ; }

        }

        /// <summary>
        /// Copies each element's bytes into p0, starting at p1. With 3 items, a 5-slot array and p1
        /// = 2, slots 2, 3 and 4 are filled; p1 = 3 throws because 3 + 3 &gt; 5. Null arrays and
        /// negative offsets throw before anything is copied.
        /// </summary>
        public void okugn (byte [][] p0 , int p1 )
          { if (p0 == null )throw new System . ArgumentNullException (bg . ck (22224 ) ); if (p1 < 0 ) {throw
        khwxb . sirmd (bg . ck (22052 ) ,p1 ,bg . ck (9838 ) ); } ; if (p1 +items . Count > p0 . Length )
        {throw new System . ArgumentException (bg . ck (9753 ) ,bg . ck (22052 ) ); } ; for (int index = 0 ;index <items . Count
        ;index ++ ){p0 [p1 ]= items [index ] . jkawh ; p1 ++ ; } ; }
      }

    /// <summary>
    /// Attribute made of a type (gqlkt) followed by a set of values (bcaxa).
    /// </summary>
    public class vneac : xhzls
      {
        internal vneac () { }

        /// <summary>
        /// Converts the collection first, so a non-byte[] element throws before the chained
        /// constructor runs.
        /// </summary>
        public vneac (dyuiq p0 ,System . Collections . ICollection p1 )
              : this (p0 ,ToByteArrays (p1 ) ) { }

        /// <summary>
        /// Every element is checked before CopyTo, so a bad element leaves no partly filled array
        /// behind; an empty collection yields an attribute with no values.
        /// </summary>
        private static byte[][]  ToByteArrays (System . Collections . ICollection values )
          { byte [][] result = new byte [values . Count ][]; foreach (object value in values ) { if (!(value is byte [] ) ) { throw new System . ArgumentException (bg . ck (9784 ) , bg . ck (23584 ) ) ; } ; } ; values . CopyTo (result ,0 ) ; return result ; }

        /// <summary>
        /// Each byte array is decoded with fcgca.bktbh into an mklxp, so the values must already be
        /// encoded elements, not bare content bytes.
        /// </summary>
        public vneac (dyuiq p0 ,params byte [][]
              p1 ){if (p0 ==null ){ throw new System . ArgumentNullException (bg . ck (31416 ) ) ; } ; if (p1 ==null ){ throw new System . ArgumentNullException (bg . ck (23584 ) ) ; } ; attributeType = new gqlkt (p0 ) ; for (int index = 0 ;index <p1 . Length ;index ++ ){ mklxp value = new mklxp () ; fcgca . bktbh (value ,p1 [index ] ) ; values . fdafx (value ) ; } ; }

        /// <summary>
        /// Returns null when no attribute type has been set or decoded yet.
        /// </summary>
        public dyuiq  ryrpf {get { if (attributeType == null ) { return null ; } ; return attributeType . exzla ; }

        }

        public bcaxa  dgozy {get { return values ; }

        }

        /// <summary>
        /// Only the first value is returned; an attribute without values yields an empty array, not
        /// null.
        /// </summary>
        internal byte []  hiswe {get { if (values . Count == 0 ) { return new byte [0] ; } ; return values [0 ] ; }

        }

        /// <summary>
        /// The values are rebuilt from their byte arrays, but the copy uses the same gqlkt object
        /// as the original for its attribute type.
        /// </summary>
        internal vneac iszol () { vneac copy = new vneac () ; for (int index = 0 ;index <values . Count ;index ++ ){ byte[] value = values[index]; copy . values . fdafx (new mklxp (value ) ) ; }copy .attributeType = attributeType ; return copy ; }

        void xhzls . egoam (ydwri tag , bool
        isConstructed , int length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        /// <summary>
        /// The type is created fresh at index 0; the values set already exists and is filled in
        /// place at index 1.
        /// </summary>
        xhzls  xhzls . rledk (ydwri tag ,
        bool isConstructed , int index ) { switch ( index ) { case 0 : attributeType = new gqlkt () ; return attributeType ; case 1 : return values; default : return null; } }

        void xhzls . vszwr (byte [] buffer ,int offset ,int count )
        {}

        /// <summary>
        /// An attribute needs a type, but an empty value set is accepted.
        /// </summary>
        void xhzls . qqtyr ()
          { if (attributeType == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9979 ) ); } ; }

        /// <summary>
        /// Type before values, the same order rledk expects when decoding.
        /// </summary>
        void xhzls . xshbp (przdo . qiytt writer ) { writer . upmga (new xhzls [] {attributeType ,values}) ; }
        private gqlkt attributeType;
        private readonly bcaxa values = new bcaxa () ;
      }

    /// <summary>
    /// List of attributes that can be looked up by position or by attribute-type OID string.
    /// </summary>
    public class gjesq :  uoenu < vneac > , xhzls
      {
        internal gjesq () : base (ydwri . pundl ) { }

        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index )
          { vneac attribute = new vneac () ; chbin . Add (attribute ) ; return attribute ; }

        public vneac  this [int index ]{get { return base [index ]; }

        set { base [index ] = value; }

        }

        /// <summary>
        /// Linear scan that returns the first attribute whose type matches oid, or null when none
        /// does.
        /// </summary>
        public vneac  this [string oid ]{get
              {
                if (oid == null ) { throw new System . ArgumentNullException (bg . ck (31416 ) ); } ;
                using (System . Collections . Generic . IEnumerator < vneac > enumerator = ngktd () ) { while (enumerator . MoveNext () ) { vneac attribute = enumerator . Current ; if (attribute . ryrpf . coxkm == oid ) { return attribute ; } ; } ; } ; return null ;
              }
        }


        /// <summary>
        /// Removes every match, not only the first. After RemoveAt the index steps back, so the
        /// element that slides into the freed slot is checked too: removing B from [A, B, B, C]
        /// leaves [A, C].
        /// </summary>
        internal void llzgl (string oid )
          { if (oid == null ) { throw new System . ArgumentNullException (bg . ck (31416 ) ); } ; for (int index = 0 ;index <Count ;index ++ ) { if (this [index ] . ryrpf . coxkm == oid ) { RemoveAt (index ) ; index -- ; } ; } ; }
      }

    /// <summary>
    /// Structure holding a single list of certificate references (ajasm).
    /// </summary>
    public class echty : xhzls
      {
        /// <summary>
        /// Builds one reference from the certificate, using its nmoql() value as the issuer name
        /// and SHA-256 as the hash.
        /// </summary>
        public echty (vvfjp p0 )
          { if (p0 == null ) { throw new System . ArgumentNullException (bg . ck (9864 ) ); } ; certificates = new ajasm () ; certificates . Add (new xgknw (p0 ,p0 . nmoql () ,Rebex . Security . Cryptography . HashingAlgorithmId . SHA256 ) ) ; }

        internal echty () { }

        internal void aorni (byte [] data ) { fcgca . bktbh (this ,data ) ; }

        /// <summary>
        /// Encodes this object with the same dkvkm, gwvif, rntko and gwniw sequence that
        /// kaxsl.henvc uses, and returns the bytes.
        /// </summary>
        public byte []  xodyv ()
          { System . IO . MemoryStream stream = new System . IO . MemoryStream () ; qiytt writer = new qiytt (stream ) ; writer . dkvkm () ; writer . gwvif (this ) ; writer . rntko () ; writer . gwniw () ; return stream . ToArray () ; }

        public const string vzfau = "1.2.840.113549.1.9.16.2.47";

        void xhzls . egoam (ydwri tag , bool isConstructed , int length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        /// <summary>
        /// Only index 0 (the certificate list) is taken; any later element yields null.
        /// </summary>
        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index )
          {switch (index ){case 0 : certificates = new ajasm () ; return certificates ; default : return null; } ; }

        void xhzls . vszwr (
        byte [] buffer ,int offset ,int count ) { }

        /// <summary>
        /// Decoding fails unless the certificate list was present.
        /// </summary>
        void xhzls . qqtyr () { if (certificates == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9907 ) ); } ; }

        void xhzls . xshbp (przdo . qiytt writer ) { writer . zdqgz (ydwri . ghauf , new xhzls [] {certificates }) ; }
        private ajasm certificates;
      }

    /// <summary>
    /// List of xgknw references; each decoded child becomes a new xgknw appended in order.
    /// </summary>
    internal class ajasm :  uoenu < przdo . xgknw > , xhzls
      {
        public ajasm () : base (ydwri . ghauf ) { }

        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index ) { xgknw item = new xgknw (); chbin . Add (item ) ; return
        item ; }
      }

    /// <summary>
    /// Reference to a certificate made of a hash algorithm, the certificate's hash and an
    /// issuer-and-serial pair.
    /// </summary>
    internal class xgknw : xhzls
      {
        /// <summary>
        /// The same hashAlgorithmId selects both the algorithm written out and the hash computed
        /// over the certificate, so the two always agree.
        /// </summary>
        public xgknw (vvfjp certificate ,DistinguishedName issuerName , Rebex . Security . Cryptography . HashingAlgorithmId hashAlgorithmId )
          { hashAlgorithm = ltose . kpeeu (hashAlgorithmId ,true ); certificateHash = new iwlcz (certificate . osssq (hashAlgorithmId ) ) ; issuerSerial = new zqdpg (issuerName ,certificate . szodr () ) ; }

        public xgknw () { }

        void xhzls . egoam (ydwri tag , bool isConstructed , int length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index )
          {switch (index ){case 0 : hashAlgorithm = new ltose (); return hashAlgorithm ; case 1 : certificateHash = new iwlcz (); return certificateHash ; case 2 : issuerSerial = new zqdpg () ; return issuerSerial ; default : return null; } ; }

        void xhzls . vszwr (byte [] buffer ,int offset ,int count ) { }

        /// <summary>
        /// All three parts are required; a missing one throws a CryptographicException.
        /// </summary>
        void xhzls . qqtyr ()
          { if (hashAlgorithm == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (10077 ) ); } ; if (certificateHash == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (10092 ) ); } ; if (issuerSerial == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (10033 ) ); } ; }

        void xhzls . xshbp (przdo . qiytt writer ) { writer . zdqgz (ydwri . ghauf , new xhzls [] {hashAlgorithm ,certificateHash ,issuerSerial }) ; }

        private ltose hashAlgorithm;
        private iwlcz certificateHash;
        private zqdpg issuerSerial;
      }

    /// <summary>
    /// Issuer names paired with a serial number.
    /// </summary>
    internal class zqdpg : xhzls
      {
        private ghion issuer;
        private henaf serialNumber;

        public zqdpg () { }

        /// <summary>
        /// The issuer is stored as a single-name collection holding issuerName.
        /// </summary>
        public zqdpg (DistinguishedName issuerName , byte [] serial ) { issuer = new ghion () ; issuer . Add (new ptsgi (issuerName ) ) ; serialNumber = new henaf (serial ) ; }

        public ghion  vtajl {get { return issuer ; }

        }

        public byte []  uzokl {get { return serialNumber . ihtaf ; }

        }

        void xhzls . egoam (ydwri tag , bool isConstructed , int length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index )
          {switch (index ){case 0 : issuer = new ghion (); return issuer ; case 1 : serialNumber = new henaf (); return serialNumber ; default :
        return null; } ; }

        void xhzls . vszwr (
        byte [] buffer ,int offset ,int count ) { }

        void xhzls . qqtyr ()
          { if (issuer == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (10176 ) ); } ; if (serialNumber == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (10217 ) ); } ; }

        void xhzls . xshbp (przdo . qiytt writer ) { writer . zdqgz (ydwri . ghauf , new xhzls [] {issuer ,serialNumber }) ; }
      }



    /// <summary>
    /// Holder of OID string constants for extended key usage purposes (the 1.3.6.1.5.5.7.3 arc) and
    /// 2.5.29.37.0; the private constructor keeps it from being created.
    /// </summary>
    public sealed class xtxiq
      {
        public const string gpwzz = "1.3.6.1.5.5.7.3.1";

        public const string plqro = "1.3.6.1.5.5.7.3.2";

        public const string cpwsp = "1.3.6.1.5.5.7.3.3";

        public const string mlfeh = "1.3.6.1.5.5.7.3.4";

        public const string pgrwt = "1.3.6.1.5.5.7.3.8";

        public const string pghpo = "1.3.6.1.5.5.7.3.9";

        public const string cukgz = "2.5.29.37.0";

        private xtxiq () { }
      }

    /// <summary>
    /// Signer built on either a certificate or a private key; each constructor sets exactly one of
    /// the two, and kneuw uses whichever is set.
    /// </summary>
    internal class nkvkv : wcoer
      {

        /// <summary>
        /// The signature algorithm is derived from the certificate's key and the requested hash;
        /// Ed25519 keys sign in the Direct format, all others in X509.
        /// </summary>
        public nkvkv (vvfjp signingCertificate ,Rebex .
              Security . Certificates . SignatureHashAlgorithm ? hashAlgorithm )
          { certificate = signingCertificate ; signatureAlgorithm = ltose . uimiz (signingCertificate . lwaog () ,hashAlgorithm ) ; signatureFormat = signingCertificate . voalp != Rebex.Security.Certificates.KeyAlgorithm.ED25519 ? Rebex.Security.Cryptography.SignatureFormat.X509 : Rebex.Security.Cryptography.SignatureFormat.Direct; }

        public ltose  uuzei {get { return signatureAlgorithm ; }

        }

        /// <summary>
        /// Same as the certificate constructor, but the algorithm comes from the key itself, and
        /// EdDsa keys select the Direct format.
        /// </summary>
        public nkvkv (ltfaq signingKey ,Rebex .
              Security . Certificates . SignatureHashAlgorithm ? hashAlgorithm )
          { privateKey = signingKey ; signatureAlgorithm = signingKey . rnfye (hashAlgorithm ); signatureFormat = signingKey . ejwoe != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa ? Rebex.Security.Cryptography.SignatureFormat.X509 : Rebex.Security.Cryptography.SignatureFormat.Direct; }

        /// <summary>
        /// The hash passed to the signer is the one named by signatureAlgorithm, so the signature
        /// always matches the algorithm written into the body.
        /// </summary>
        public byte[] kneuw (byte[] data )
          { SignatureParameters parameters = new SignatureParameters () ; Rebex . Security . Cryptography . HashingAlgorithmId hashAlgorithm = signatureAlgorithm . qltju (true ) ; parameters . Format = this . signatureFormat ; parameters . HashAlgorithm = hashAlgorithm ; return certificate != null ? certificate . vjkmi (data, parameters) : privateKey.euekk (data, parameters); }



        private readonly vvfjp certificate;
        private readonly ltfaq privateKey;
        private readonly ltose signatureAlgorithm;


        private readonly Rebex.Security.Cryptography.SignatureFormat signatureFormat;
      }

    /// <summary>
    /// Signed certificate structure: raw body bytes, signature algorithm and signature value.
    /// </summary>
    internal class kaxsl : xhzls
      {
        internal kaxsl (wcoer signer , DistinguishedName issuerName , byte [] serial , DistinguishedName subjectName , ltojo publicKey ,
              ueepd extensions , System . DateTime validFrom , System . DateTime validTo )
          {
            // The order matters. Extensions are copied into the body and chehy is called before
            // henvc encodes it, and the signature is computed over those exact bytes. rawBody
            // keeps the same bytes, so verification later checks what was signed, not a
            // re-encoding.
            signatureAlgorithm = signer . uuzei ; body = new rlnbe (issuerName ,serial ,subjectName ,publicKey ,signatureAlgorithm ,new dsemg (validFrom ,validTo ) ); using (System . Collections . Generic . IEnumerator < dllyv > enumerator = extensions . ngktd () ) { while (enumerator . MoveNext () ) { body . henho . Add (enumerator . Current ) ; } ; } ; body . henho . chehy () ; byte[] bodyBytes = henvc (); byte[] signatureBytes =signer.kneuw(bodyBytes); rawBody =new mklxp (bodyBytes); signature =new zvujo (signatureBytes,0); }

        internal byte []  henvc ()
          { using (System . IO . MemoryStream stream = new System . IO . MemoryStream () ) { qiytt writer = new qiytt (stream ) ; writer . dkvkm () ; writer . gwvif (body ) ; writer . rntko () ; writer . gwniw () ; return stream . ToArray () ; } ; }

        public kaxsl (byte [] data ) { fcgca . bktbh (this ,data ) ; }

        private kaxsl () { }

        /// <summary>
        /// Returns null instead of throwing only when decoding failed and rledk flagged the first
        /// element's tag as nkxnm or thlwc; any other CryptographicException is rethrown.
        /// </summary>
        public static kaxsl  kxclw (byte [] data )
          {kaxsl result =new kaxsl ();
            try{fcgca .bktbh (result ,data );return result ;}catch (System . Security . Cryptography . CryptographicException ){if (result .unsupportedFormat ){ return null ; } ; throw ; } ; }

        public byte []  saddf () { return mzwzo . wojkx (body . mijeo ) ; }

        public ltose  tiqhr {get { return signatureAlgorithm ; }

        }

        public DistinguishedName  cknii {get { return body . fgitc ; }

        }

        public DistinguishedName  ayaug {get { return body . omgkr ; }

        }

        public ltose  dbhwi {get { return body . qscen . esrhh ; }

        }

        public byte []  upasw () { return body . qscen . uhlsp () ; }

        public System . DateTime  cmydw {get { return body . kkwzu . aotun ; }

        }

        public System . DateTime  cljyh {get { return body . kkwzu . rdfjf ; }

        }

        public ueepd  wxujy {get { return body . henho ; }

        }

        /// <summary>
        /// Passes the stored body bytes, not a re-encoded body, to kudfu.avtsp, together with the
        /// hash named by the signature algorithm.
        /// </summary>
        public byte []  whhxc
          () { return kudfu . avtsp (signatureAlgorithm . qltju (true ) ,rawBody . jkawh ) ; }

        /// <summary>
        /// Checks the signature over the raw body bytes in the Pkcs format, using the hash from the
        /// outer signature algorithm.
        /// </summary>
        public bool  zzgfd (vvfjp certificate )
          { SignatureParameters parameters = new SignatureParameters () ; parameters . Format = Rebex . Security . Cryptography . SignatureFormat . Pkcs ; parameters . HashAlgorithm = signatureAlgorithm . qltju (true ) ; return certificate . snsho (rawBody . jkawh ,signature . qgelj ,parameters ); }

        public byte []  feorv () { return mzwzo . wojkx (signature . qgelj ) ; }

        public int  uvsga () { return body . qvdoh () ; }

        void xhzls . egoam (ydwri tag , bool isConstructed , int length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        /// <summary>
        /// At index 0 the unsupported tags only set the flag; any tag other than ghauf leaves
        /// rawBody unset, so qqtyr rejects the structure and kxclw can then return null.
        /// </summary>
        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index )
          {switch (index ){case 0 : if (tag == ydwri . nkxnm ||tag == ydwri.thlwc ){ unsupportedFormat = true ; } ; if (tag != ydwri . ghauf ) { return null ; } ; rawBody = new mklxp () ; return rawBody ; case 1 : signatureAlgorithm = new ltose () ; return signatureAlgorithm ; case 2 : signature = new zvujo () ; return signature ; default : return null; } ; }

        void xhzls . vszwr (
        byte [] buffer ,int offset ,int count ) { }

        /// <summary>
        /// The body is decoded here, only after all three parts are known to be present. Its inner
        /// signature algorithm must encode byte for byte the same as the outer one, or decoding
        /// fails.
        /// </summary>
        void xhzls . qqtyr ()
          { if (rawBody == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (10168 ) ); } ; if (signatureAlgorithm == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9281 ) ); } ; if (signature == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9235 ) ); } ; body = new rlnbe () ; fcgca . bktbh (body ,rawBody . jkawh ) ; if (!henaf . ydvld
              (qiytt . dznqq (signatureAlgorithm ),qiytt . dznqq (body . nvees )) ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9271 ) ); } ; }

        /// <summary>
        /// Writes rawBody unchanged, so a decoded certificate encodes back to the same body bytes.
        /// </summary>
        void xhzls . xshbp (przdo . qiytt writer ) { writer . upmga (new xhzls [] {rawBody ,signatureAlgorithm ,signature }) ; }
        private mklxp rawBody;
        private ltose signatureAlgorithm;
        private zvujo signature;
        private rlnbe body;
        private bool unsupportedFormat;
      }

    /// <summary>
    /// Certificate body, with an optional version and an optional extensions list.
    /// </summary>
    internal class rlnbe : xhzls
      {
        /// <summary>
        /// Version is always set to 2 here; decoded bodies may have no version at all.
        /// </summary>
        internal rlnbe (DistinguishedName issuerName , byte [] serial , DistinguishedName subjectName , ltojo publicKey , ltose algorithm ,dsemg validityPeriod )
          { issuer = new eofjd (issuerName ) ; serialNumber = new henaf (serial ,false ) ; subject = new eofjd (subjectName ) ; publicKeyInfo = publicKey ; signatureAlgorithm = algorithm ; validity = validityPeriod ; version = new henaf (2 ) ; }

        internal rlnbe () { }

        public byte []  mijeo {get { return serialNumber . ihtaf ; }

        }

        public ltose  nvees {get { return signatureAlgorithm ; }

        }

        public DistinguishedName  fgitc {get { return issuer . lurus ; }

        }

        public DistinguishedName  omgkr {get { return subject . lurus ; }

        }

        public ltojo  qscen {get { return publicKeyInfo ; }

        }

        public dsemg  kkwzu {get { return validity ; }

        }

        public ueepd  henho {get { return extensions ; }

        }

        /// <summary>
        /// A body decoded without a version element reports 0.
        /// </summary>
        public int  qvdoh () { if (version != null ) { return version . xdkqd () ; } ; return 0 ; }

        void xhzls . egoam (ydwri tag , bool isConstructed , int length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        /// <summary>
        /// Positional fields use indices 0 to 5, counted without the optional version. Index 65536
        /// pairs with wrapper number 0 (version) and 65539 with number 3 (extensions), the same
        /// numbers xshbp writes.
        /// </summary>
        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index )
          {switch (index ){case 0 : serialNumber = new henaf (); return serialNumber ; case 1 : signatureAlgorithm = new ltose (); return signatureAlgorithm ; case 2 : issuer = new eofjd () ; return issuer ; case 3 : validity = new dsemg () ; return validity ; case 4 : subject = new eofjd () ; return subject ; case 5 : publicKeyInfo = new ltojo () ; return publicKeyInfo ; case 65536 : version = new henaf () ; return new wvjhr (version ,0 ) ; case 65539 : return new wvjhr (extensions ,3 ) ; default : return null; } ; }

        void xhzls . vszwr (
        byte [] buffer ,int offset ,int count ) { }

        /// <summary>
        /// All six positional fields are required; the extensions list always exists and gets the
        /// same chehy call that kaxsl's constructor makes.
        /// </summary>
        void xhzls . qqtyr ()
          { if (serialNumber == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9434 ) ); } ; if (signatureAlgorithm == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9235 ) ); } ; if (issuer == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9442 ) ); } ; if (validity == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9353 ) ); } ; if (subject == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9388 ) ); } ; if (publicKeyInfo == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9586 ) ); } ; extensions . chehy () ; }

        /// <summary>
        /// Version is written only when present and extensions only when the list is non-empty, so
        /// an empty extension list adds no bytes to the signed body.
        /// </summary>
        void xhzls . xshbp (przdo . qiytt writer ) { System . Collections . ArrayList list = new System . Collections . ArrayList () ; if (version != null ) { list . Add (new wvjhr (version , 0 ) ); } ; list.Add(serialNumber); list .Add (signatureAlgorithm ) ; list .Add (issuer ) ; list .Add (validity ) ; list .Add (subject ) ; list .Add (publicKeyInfo ) ; if (extensions .Count > 0 ) { list .Add (new wvjhr (extensions ,3 ) ) ; } ; writer . zdqgz (ydwri . ghauf , list ) ; }

        private henaf version;
        private henaf serialNumber;
        private ltose signatureAlgorithm;
        private eofjd issuer;
        private dsemg validity;
        private eofjd subject;
        private ltojo publicKeyInfo;
        private ueepd extensions = new ueepd () ;
      }

    /// <summary>
    /// Validity period made of a start time and an end time.
    /// </summary>
    internal class dsemg : xhzls
      {
        private lwaal notBefore;
        private lwaal notAfter;

        internal dsemg () { }

        internal dsemg (System . DateTime validFrom , System . DateTime validTo )
          { notBefore = new lwaal (validFrom ) ; notAfter = new lwaal (validTo ) ; }

        public System . DateTime  aotun {get { return notBefore . wcfpd () ; }

        }

        public System . DateTime  rdfjf {get { return notAfter . wcfpd () ; }

        }

        void xhzls . egoam (ydwri tag , bool isConstructed , int length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index )
          {switch (index ){case 0 : notBefore = new lwaal (); return notBefore ; case 1 : notAfter = new lwaal (); return notAfter ; default
        : return null; } ; }

        void xhzls . vszwr (byte [] buffer ,int offset ,int count ) { }

        /// <summary>
        /// Both times are required; either one missing fails decoding.
        /// </summary>
        void xhzls . qqtyr ()
          { if (notBefore == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9496 ) ); } ; if (notAfter == null ) { throw new System . Security . Cryptography . CryptographicException (bg . ck (9505 ) ); } ; }

        void xhzls . xshbp (przdo . qiytt writer ) { writer . upmga (new xhzls [] {notBefore ,notAfter }) ; }
      }

    /// <summary>
    /// List of gqlkt OIDs, read and written by the indexer as dyuiq values.
    /// </summary>
    internal class ddtfb :  uoenu < gqlkt > , xhzls
      {
        internal ddtfb () : base (ydwri . ghauf ) { }

        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index ) { gqlkt item = new gqlkt (); chbin . Add (item ) ; return
        item ; }

        /// <summary>
        /// The setter rejects null and wraps the value in a new gqlkt rather than storing it
        /// directly.
        /// </summary>
        public dyuiq  this [int index ]{get { return base [index ] . exzla ; }

        set { if (value == null ) { throw new System . ArgumentNullException (bg . ck (22062 ) ); } ; base [index ]
                  = new gqlkt (value ); }

        }
      }

    /// <summary>
    /// Structure whose only content is an optional key identifier carried in wrapper number 0.
    /// </summary>
    internal class wsvbi : xhzls
      {
        public wsvbi (byte [] identifier ) { keyIdentifier = new iwlcz (identifier ) ; }

        public byte []  osbsw {get
              { if (keyIdentifier == null ) { return null ; } ; return keyIdentifier . ihtaf ; }

        }

        internal wsvbi () { }

        void xhzls . egoam (ydwri tag , bool isConstructed , int length ) { fcgca . jkthr (ydwri . ghauf , tag , isConstructed ) ; }

        /// <summary>
        /// Only index 65536 (wrapper number 0) is accepted; any other element yields null. The
        /// wrapper uses the same tag arguments as xshbp.
        /// </summary>
        xhzls  xhzls . rledk (ydwri tag , bool isConstructed , int index )
          { if (index != 65536 ) { return null ; } ; keyIdentifier = new iwlcz () ; return new hvhvh
        (keyIdentifier ,0 ,ydwri . nkxnm ); }

        void xhzls . vszwr (
        byte [] buffer ,int offset ,int count ) { }

        void xhzls . qqtyr () { }

        void xhzls . xshbp (przdo . qiytt writer )
          { writer . upmga (new xhzls [] {new hvhvh (keyIdentifier ,0 ,ydwri . nkxnm ) }) ; }

        private iwlcz keyIdentifier;
      }
  }
