/*
 * Holds an asymmetric private key (RSA, DSA, elliptic-curve or ED25519) as an algorithm identifier
 * plus encoded private-key bytes, and converts it to and from several key file formats. Loading
 * reads a stream into a bounded buffer and detects the format, either from text through oghza or
 * from binary data through KeyFormatProbe. It removes any legacy PEM encryption, then replaces
 * this instance's fields in a format-specific branch, in Assign or in LoadEd25519. Saving goes
 * through SaveCore, which writes PKCS#8 (raw or Base64), legacy PEM, the newer OpenSSH format, or
 * PuTTY versions 2 and 3 with their key derivation and MAC. RSA/DSA parameters, public keys and
 * usage bits are decoded on demand from the stored bytes, with the DSA public value and an
 * algorithm copy cached. The xhzls callbacks read and write the key as a structure of version,
 * algorithm, private key, and optional attributes and public key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using Rebex.Security.Cryptography;
using StringOrByteArray = Rebex.Utils.StringOrByteArray;
using KeyUses = Rebex.Security.Certificates.KeyUses;
using Rebex.Security.Cryptography.Hashing.Argon2;
namespace przdo {
/// <summary>
/// Instances are mutable: each load path overwrites the key fields of this object rather than
/// returning a new one, while kaueo and the static generators create a fresh instance.
/// </summary>
public class bbaen : ckohx, xhzls {
/// <summary>
/// Hash used by PBKDF1 both when deriving the key for encrypted legacy PEM input in LoadCore and
/// when encrypting in EncryptOpenSshLegacy, so both paths must agree on it.
/// </summary>
private const HashingAlgorithmId OpenSslKeyDerivationHash = HashingAlgorithmId.MD5;
[System.NonSerialized]
private ltose keyAlgorithm;
[System.NonSerialized]
private ltose keyAlgorithmCopy;
[System.NonSerialized]
private gjesq attributes;
[System.NonSerialized]
private zvujo publicKeyBits;
[System.NonSerialized]
private bool privateKeyRead;
[System.NonSerialized]
private byte[] dsaY;
[System.NonSerialized]
private string comment;
internal const string qordg = "openssh-key-v1";
/// <summary>
/// Structure version; each load path in this class resets it to zero.
/// </summary>
[System.NonSerialized]
private henaf version = new henaf(0);
/// <summary>
/// Encoded private key bytes whose ihtaf content depends on the algorithm: an encoded aamda for
/// RSA, the encoded integer X for DSA, an encoded umufh for EC, or for ED25519 the 32-byte secret
/// wrapped twice in iwlcz.
/// </summary>
[System.NonSerialized]
private iwlcz privateKey = new iwlcz();
/// <summary>Initializes a new instance of the bbaen class.</summary>
public bbaen( ) {
}
/// <summary>Initializes a new instance of the bbaen class from the specified bbaen.</summary>
/// <param name="key">A bbaen to be cloned.</param>
protected bbaen(bbaen key) {
// Assigns each field from the source object; keyAlgorithmCopy is not carried over and is rebuilt
// on the first dpbbv access.
if (key == null)
throw new System.ArgumentNullException(bg.ck(22048));
version = key.version;
keyAlgorithm = key.keyAlgorithm;
privateKey = key.privateKey;
attributes = key.attributes;
publicKeyBits = key.publicKeyBits;
privateKeyRead = key.privateKeyRead;
dsaY = key.dsaY;
comment = key.comment;
}
/// <summary>Initializes a new instance of the bbaen class from the specified elliptic curve private key.</summary>
/// <param name="eccKey">An elliptic curve private key.</param>
/// <param name="usage">Determines the way the key will be used.</param>
internal bbaen(umufh eccKey, System.Nullable<AsymmetricKeyAlgorithmId> usage) {
// The EC key must carry curve parameters, because keyAlgorithm is built from jbphu.exzla below;
// pzany runs before that, so an unsupported usage throws before the algorithm or key bytes are
// set.
if (eccKey.jbphu == null)
throw new System.Security.Cryptography.CryptographicException(bg.ck(10441));
pzany(usage);
keyAlgorithm = ltose.nrann((dyuiq)bg.ck(6591), eccKey.jbphu.exzla);
privateKey = new iwlcz(qiytt.dznqq(eccKey));
}
/// <summary>Initializes a new instance of the bbaen class from the specified public and private key.</summary>
/// <param name="algorithm">The algorithm of the key pair.</param>
/// <param name="privateKeyData">The private key of the key pair.</param>
/// <param name="publicKey">Either null or the public key assigned to the key pair.</param>
/// <param name="usage">Determines the way the key will be used.</param>
internal bbaen(ltose algorithm, byte[] privateKeyData, byte[] publicKey, System.Nullable<AsymmetricKeyAlgorithmId> usage) {
// ED25519 data is handed to LoadEd25519Pair, which requires the 64-byte secret-plus-public form.
if (algorithm.ejffg() != AsymmetricKeyAlgorithmId.EdDsa) {
keyAlgorithm = algorithm;
privateKey = new iwlcz(privateKeyData);
// Usage attributes are recorded for every algorithm except the one whose identifier equals
// bg.ck(7317).
if (algorithm.ojvdn.coxkm != bg.ck(7317))
pzany(usage);
if (publicKey != null)
publicKeyBits = new zvujo(publicKey, 0);
}
else
LoadEd25519Pair(privateKeyData);
}
/// <summary>Initializes a new instance of ED25519 bbaen from the specified private key.</summary>
/// <param name="data">An ED25519 key in its compact format.</param>
/// <returns>An instance of the bbaen class.</returns>
internal static bbaen kaueo(byte[] data) {
if (data == null)
throw new System.ArgumentNullException(bg.ck(10488));
bbaen key = new bbaen( );
// A 32-byte input is taken as the bare secret with no stored public key, which inbfg then computes
// when asked; any other length must be the 64-byte pair, or LoadEd25519Pair throws.
if (data.Length == 32)
key.LoadEd25519(data, null);
else
key.LoadEd25519Pair(data);
return key;
}
/// <summary>Initializes a new instance of the bbaen class from the specified public and private RSA keys.</summary>
/// <param name="parameters">The public and private key.</param>
public bbaen(System.Security.Cryptography.RSAParameters parameters) {
// The RSA parameters are re-encoded as an aamda and stored as the private key bytes; the algorithm
// parameters are the nrozr encoding of a default phgfl, the same value the RSA load paths use.
aamda rsaKey = new aamda(parameters);
keyAlgorithm = new ltose(new dyuiq(bg.ck(6503)), new phgfl( ).nrozr( ));
privateKey = new iwlcz(qiytt.dznqq(rsaKey));
}
/// <summary>Initializes a new instance of the bbaen class from the specified public and private DSA keys.</summary>
/// <param name="parameters">The public and private key.</param>
public bbaen(System.Security.Cryptography.DSAParameters parameters) {
// P, Q and G become the domain parameters encoded into the algorithm identifier, X becomes the
// private key bytes, and Y is kept in dsaY so plqga need not compute it.
henaf p = new henaf(parameters.P, false);
henaf q = new henaf(parameters.Q, false);
henaf g = new henaf(parameters.G, false);
henaf x = new henaf(parameters.X, false);
DsaDomainParameters domain = new DsaDomainParameters(p, q, g);
keyAlgorithm = new ltose(new dyuiq(bg.ck(6629)), qiytt.dznqq(domain));
privateKey = new iwlcz(x.nrozr( ));
dsaY = mzwzo.wojkx(parameters.Y);
}
/// <summary>
/// Converts the gxlhl parameters to an EC key with umufh.ehzfw and delegates to the EC constructor.
/// </summary>
internal bbaen(gxlhl parameters, System.Nullable<AsymmetricKeyAlgorithmId> usage) : this(umufh.ehzfw(parameters), usage) {
}
/// <summary>
/// Records the intended usage as a one-byte bit-string attribute: ECDsa gives 128 and ECDH gives
/// 136, EdDsa and a null usage leave attributes untouched, and any other algorithm throws. bjfip
/// reads the same byte back through rdiin.
/// </summary>
internal void pzany(System.Nullable<AsymmetricKeyAlgorithmId> usage) {
if (usage.HasValue) {
byte usageByte;
switch (usage.GetValueOrDefault()) {
case AsymmetricKeyAlgorithmId.ECDsa:
usageByte = 128;
break;
case AsymmetricKeyAlgorithmId.ECDH:
usageByte = 136;
break;
case AsymmetricKeyAlgorithmId.EdDsa:
return;
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(8710));
}
zvujo usageBits = new zvujo(new byte[] {usageByte}, 0);
attributes = new gjesq( );
attributes.Add(new vneac((dyuiq)bg.ck(29086), new byte[][] {usageBits.natnx( )}));
}
}
/// <summary>
/// Returns the usage bits stored by pzany, or zero when there are no attributes, no usage
/// attribute, or the attribute has no values; only the first value is decoded.
/// </summary>
internal KeyUses bjfip( ) {
if (attributes == null)
return (KeyUses)0;
vneac attribute = attributes[bg.ck(29086)];
if (attribute == null)
return (KeyUses)0;
if (attribute.dgozy.Count == 0)
return (KeyUses)0;
zvujo usageBits = new zvujo( );
fcgca.bktbh(usageBits, attribute.dgozy[0]);
return (KeyUses)usageBits.rdiin( );
}
/// <summary>
/// Shortcut that passes keySize 0, which picks the default curve for ECDsa and is accepted for
/// ED25519.
/// </summary>
public static bbaen khbfi(Rebex.Security.Certificates.KeyAlgorithm algorithm) {
return baxlx(algorithm, 0);
}
/// <summary>Initializes a new instance of the bbaen class.</summary>
/// <param name="algorithm">Key type.</param>
/// <param name="keySize">Key size in bits. Only applies on ed25519 and ECDSA keys.</param>
/// <returns>A bbaen instance.</returns>
public static bbaen baxlx(Rebex.Security.Certificates.KeyAlgorithm algorithm, int keySize) {
// Maps the public algorithm enum to an AsymmetricKeyAlgorithmId and, for ECDsa, the key size to a
// curve: 0 and 256 share one curve, 384, 512 and 521 each pick another, and any other size throws.
// For RSA and DSA keySize reaches the generator unchanged.
AsymmetricKeyAlgorithmId algorithmId;
string curve = null;
switch (algorithm) {
case Rebex.Security.Certificates.KeyAlgorithm.RSA:
algorithmId = AsymmetricKeyAlgorithmId.RSA;
break;
case Rebex.Security.Certificates.KeyAlgorithm.DSA:
algorithmId = AsymmetricKeyAlgorithmId.DSA;
break;
case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
algorithmId = AsymmetricKeyAlgorithmId.ECDsa;
switch (keySize) {
case 0:
case 256:
curve = bg.ck(7297);
break;
case 384:
curve = bg.ck(7349);
break;
case 512:
curve = bg.ck(7550);
break;
case 521:
curve = bg.ck(7334);
break;
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(10473));
}
break;
case Rebex.Security.Certificates.KeyAlgorithm.ED25519:
algorithmId = AsymmetricKeyAlgorithmId.EdDsa;
// ED25519 has a single size, so only 0 and 256 are accepted.
if (keySize != 0 && keySize != 256)
throw new System.Security.Cryptography.CryptographicException(bg.ck(10473));
curve = bg.ck(28978);
break;
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(10423));
}
// The generator is configured with the algorithm, curve and size, and ntwam returns the generated
// key as a new bbaen.
ltfaq generator = new ltfaq( );
generator.dxdrp(algorithmId, curve, keySize);
return generator.ntwam( );
}
/// <summary>
/// Guard called at the start of the accessors and of xshbp: the key must have both an algorithm and
/// private key bytes.
/// </summary>
private void CheckKey( ) {
if (keyAlgorithm == null || privateKey == null)
throw new System.Security.Cryptography.CryptographicException(bg.ck(10576));
}
/// <summary>
/// Returns keyAlgorithm.rfohl(), computed once and cached until a load path clears
/// keyAlgorithmCopy; null when no algorithm is set.
/// </summary>
public ltose dpbbv {
get {
if (keyAlgorithm == null)
return null;
if (keyAlgorithmCopy == null)
keyAlgorithmCopy = keyAlgorithm.rfohl( );
return keyAlgorithmCopy;
}
}
/// <summary>Key comment. Control characters are not allowed.</summary>
public string fcimq {
get { return comment; }
// Null is allowed; any character below code 32 is rejected and the message includes its index,
// e.g. a tab as the third character fails at index 2.
set {
if (value != null) {
for (int index = 0; index < value.Length; index++) {
char character = value[index];
if (character < 32)
throw new System.ArgumentException(roihn.ihwnc(bg.ck(10575), index), bg.ck(22062));
}
}
comment = value;
}
}
/// <summary>
/// Builds the algorithm name that plqga uses to look up a provider: RSA and DSA pass the size taken
/// from the modulus or from P, EC keys pass the curve name, and ED25519 returns a fixed name.
/// </summary>
internal string bwlee( ) {
CheckKey( );
ltose algorithm = keyAlgorithm;
AsymmetricKeyAlgorithmId algorithmId = algorithm.ejffg( );
switch (algorithmId) {
case AsymmetricKeyAlgorithmId.RSA:
int rsaSize = fxedy.hrjwz(ocduh().Modulus).yszdh( );
return jhege.dyooa(algorithmId, null, rsaSize, true);
case AsymmetricKeyAlgorithmId.DSA:
int dsaSize = fxedy.hrjwz(zztey().P).yszdh( );
return jhege.dyooa(algorithmId, null, dsaSize, true);
case AsymmetricKeyAlgorithmId.ECDsa:
case AsymmetricKeyAlgorithmId.ECDH:
string curve = jhege.vgaia(algorithm);
if (curve == null)
throw new System.Security.Cryptography.CryptographicException(bg.ck(11402));
// A key whose usage bits include KeyUses.KeyAgreement is reported under ECDH, not ECDSA.
if ((bjfip( ) & KeyUses.KeyAgreement) != 0) {
algorithmId = AsymmetricKeyAlgorithmId.ECDH;
}
return jhege.dyooa(algorithmId, curve, 0, true);
case AsymmetricKeyAlgorithmId.EdDsa:
return bg.ck(7902);
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(8710));
}
}
/// <summary>Gets the SSH private key in binary format.</summary>
/// <returns>Private key blob.</returns>
public byte[] kdgot( ) {
CheckKey( );
return mzwzo.wojkx(privateKey.ihtaf);
}
/// <summary>
/// Gets the SSH private key.
/// </summary>
/// <returns>Private key.</returns>
[EditorBrowsable(EditorBrowsableState.Never)]
[Obsolete("The GetPrivateKey method has been deprecated. Use ToBytes() method instead.", false)]
[Browsable(false)]
public byte[] rqbsi( ) {
return kdgot( );
}
/// <summary>
/// For ED25519 returns the 64-byte secret-then-public form that LoadEd25519Pair accepts, computing
/// the public half through inbfg if it is not stored; other algorithms return privateKey's ihtaf
/// passed through mzwzo.wojkx.
/// </summary>
internal byte[] izcas( ) {
if (keyAlgorithm.ojvdn.coxkm == bg.ck(28978)) {
byte[] secret = qayob( );
byte[] publicKey = inbfg( );
// concatenate the 32-byte secret and public portions
return mzwzo.rjhmi(secret, publicKey);
}
else
return mzwzo.wojkx(privateKey.ihtaf);
}
/// <summary>
/// Unwraps the nesting built by LoadEd25519 and insists on exactly 32 bytes; any algorithm
/// identifier other than bg.ck(28978) throws.
/// </summary>
internal byte[] qayob( ) {
if (keyAlgorithm.ojvdn.coxkm != bg.ck(28978))
throw new System.Security.Cryptography.CryptographicException(bg.ck(10525));
iwlcz secretOctets = new iwlcz( );
fcgca.bktbh(secretOctets, privateKey.ihtaf);
byte[] secret = secretOctets.ihtaf;
if (secret.Length != 32)
throw new System.Security.Cryptography.CryptographicException(bg.ck(10542));
return secret;
}
/// <summary>
/// Reports whether an EC private key embeds its public point (setnt); all other algorithms answer
/// false.
/// </summary>
internal bool lkwvm( ) {
CheckKey( );
AsymmetricKeyAlgorithmId algorithmId = keyAlgorithm.ejffg( );
switch (algorithmId) {
case AsymmetricKeyAlgorithmId.ECDsa:
case AsymmetricKeyAlgorithmId.ECDH:
umufh eccKey = new umufh( );
fcgca.bktbh(eccKey, privateKey.ihtaf);
return (eccKey.setnt != null);
default:
return false;
}
}
/// <summary>
/// Returns only a stored public key and never computes one; null when none was loaded.
/// </summary>
internal byte[] ckpva( ) {
CheckKey( );
if (publicKeyBits == null)
return null;
return mzwzo.wojkx(publicKeyBits.qgelj);
}
/// <summary>
/// Unlike ckpva this produces a public key when none is stored. ED25519 and the bg.ck(7317)
/// algorithm prefer stored bits and otherwise compute them, which must give 32 bytes; RSA and DSA
/// encode their public parameters through ltojo; EC keys use the embedded point or compute it.
/// </summary>
internal byte[] inbfg( ) {
CheckKey( );
string algorithmName = keyAlgorithm.ojvdn.coxkm;
if (algorithmName == bg.ck(28978) || algorithmName == bg.ck(7317)) {
if (publicKeyBits != null)
return mzwzo.wojkx(publicKeyBits.qgelj);
byte[] publicKey = ComputePublicKey( );
if (publicKey.Length != 32)
throw new System.Security.Cryptography.CryptographicException(bg.ck(10719));
return publicKey;
}
AsymmetricKeyAlgorithmId algorithmId = keyAlgorithm.ejffg( );
switch (algorithmId) {
case AsymmetricKeyAlgorithmId.RSA:
return new ltojo(ocduh( )).uhlsp( );
case AsymmetricKeyAlgorithmId.DSA:
return new ltojo(plqga( )).uhlsp( );
case AsymmetricKeyAlgorithmId.ECDsa:
case AsymmetricKeyAlgorithmId.ECDH:
umufh eccKey = new umufh( );
fcgca.bktbh(eccKey, privateKey.ihtaf);
if (eccKey.setnt != null)
return eccKey.setnt.qgelj;
else
return ComputePublicKey( );
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(14446) + algorithmName + bg.ck(31974));
}
}
/// <summary>
/// Derives the public key by loading this instance into an ltfaq key pair; any
/// CryptographicException from that is rethrown with a fixed message, keeping the original as the
/// inner exception.
/// </summary>
private byte[] ComputePublicKey( ) {
try {
using (ltfaq keyPair = new ltfaq( )) {
keyPair.jzegs(this);
return keyPair.lfyyc( );
}
} catch (System.Security.Cryptography.CryptographicException ex) {
throw new System.Security.Cryptography.CryptographicException(bg.ck(10742), ex);
}
}
/// <summary>Gets the SSH public key.</summary>
/// <returns>Instance of ltojo class.</returns>
public ltojo zxeov() {
CheckKey( );
// ED25519 and bg.ck(7317) keys reuse inbfg, RSA and DSA are built from their parameters, and ECDsa
// keys take the point embedded in the private key, falling back to ComputePublicKey when
// umufh.ogtzl returns none.
string algorithmName = keyAlgorithm.ojvdn.coxkm;
if (algorithmName == bg.ck(28978)) {
return new ltojo(keyAlgorithm, inbfg( ));
}
else if (algorithmName == bg.ck(7317)) {
return new ltojo(keyAlgorithm, inbfg( ));
}
byte[] publicKey;
switch (keyAlgorithm.igluu( )) {
case Rebex.Security.Certificates.KeyAlgorithm.RSA:
return new ltojo(ocduh( ));
case Rebex.Security.Certificates.KeyAlgorithm.DSA:
return new ltojo(plqga( ));
case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
umufh.ogtzl(privateKey.ihtaf, out _, out publicKey);
break;
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(8710));
}
if (publicKey == null)
publicKey = ComputePublicKey( );
return new ltojo(keyAlgorithm, publicKey);
}
/// <summary>Gets the DSA parameters.</summary>
/// <returns>Instance of class DSAParameters.</returns>
public System.Security.Cryptography.DSAParameters plqga() {
// Y comes from the dsaY cache when present. Otherwise a provider looked up by bwlee's name is
// tried when the xrpcj flags allow it, then the kuzbd fallback unless nlgdm.xmtxv is set; if both
// give nothing it throws. A computed Y is cached in dsaY.
CheckKey( );
System.Security.Cryptography.DSAParameters parameters = zztey( );
int size = parameters.P.Length;
if (dsaY != null) {
parameters.Y = henaf.vbslb(dsaY, size, size);
return parameters;
}
byte[] y = null;
if (!xrpcj.ngwcg || xrpcj.eypsd) {
itggd provider = AlgorithmFactory.TryCreateAlgorithm(bwlee( ));
if (provider != null) {
ehhym providerKey = provider.beycr(this);
// The provider key is disposed only if it implements IDisposable; a key that is not a khwqg leaves
// y null and falls through to the next option.
using (providerKey as System.IDisposable) {
khwqg dsaKey = providerKey as khwqg;
if (dsaKey != null)
y = dsaKey.uqanr(true).dsaY;
}
}
}
if (y == null && !nlgdm.xmtxv) {
kuzbd dsa = new kuzbd( );
dsa.ImportParameters(parameters);
y = dsa.skype( );
}
if (y == null)
throw new System.Security.Cryptography.CryptographicException(bg.ck(10650));
dsaY = y;
// Y is sized with P's byte length exactly as in the cached branch, so a computed and a cached Y
// come out in the same layout.
parameters.Y = henaf.vbslb(y, size, size);
return parameters;
}
/// <summary>
/// DSA parameters without Y: domain values from the algorithm identifier plus X parsed from the
/// private key bytes, passed through kuzbd.wjmwg. GetPuttyPrivateBlob and bwlee use it where Y is
/// not needed.
/// </summary>
internal System.Security.Cryptography.DSAParameters zztey( ) {
CheckKey( );
System.Security.Cryptography.DSAParameters parameters = keyAlgorithm.mflpe( );
henaf x = new henaf( );
fcgca.bktbh(x, privateKey.ihtaf);
parameters.X = x.ihtaf;
parameters = kuzbd.wjmwg(parameters);
return parameters;
}
/// <summary>Gets the RSA parameters.</summary>
/// <returns>Instance of class RSAParameters.</returns>
public System.Security.Cryptography.RSAParameters ocduh( ) {
// Only keys whose algorithm identifier equals bg.ck(6503) are accepted; the private key bytes are
// parsed as an aamda and converted with epyqs.
CheckKey( );
if (keyAlgorithm.ojvdn.coxkm != bg.ck(6503))
throw new System.Security.Cryptography.CryptographicException(bg.ck(10686));
aamda rsaKey = new aamda( );
fcgca.bktbh(rsaKey, privateKey.ihtaf);
return rsaKey.epyqs( );
}
/// <summary>
/// Exports EC key material as gxlhl. An embedded public value seeds the parameters through
/// haxeg.kjesw, then the curve name from zjnkd and the private value are set; the bg.ck(7317)
/// algorithm and non-EC algorithms throw.
/// </summary>
internal gxlhl qqzmc( ) {
CheckKey( );
byte[] privateValue, publicValue;
gxlhl parameters;
switch (keyAlgorithm.ejffg( )) {
case AsymmetricKeyAlgorithmId.ECDsa:
case AsymmetricKeyAlgorithmId.ECDH:
if (keyAlgorithm.ojvdn.coxkm == bg.ck(7317))
throw new System.Security.Cryptography.CryptographicException(bg.ck(54858));
umufh.ogtzl(privateKey.ihtaf, out privateValue, out publicValue);
if (publicValue != null)
parameters = haxeg.kjesw(publicValue);
else
parameters = new gxlhl( );
break;
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(54867));
}
parameters.wctgt = jhege.pqrxn(zjnkd);
parameters.roaaf = privateValue;
return parameters;
}
/// <summary>
/// Parses a text key file and returns the decoded body, reporting the detected format, algorithm
/// and any header text. Text starting with bg.ck(54884) is returned whole as the header with format
/// fdklt and an empty body, for LoadPutty to parse. Otherwise the begin line, the label and the
/// matching footer are located, and the body between them is Base64-decoded.
/// </summary>
internal static byte[] oghza(byte[] data, int length, out msrap format, out Rebex.Security.Certificates.KeyAlgorithm algorithm, out string header) {
string text = qhzro.vwasz.GetString(data, 0, length);
// The first length bytes are decoded as text, one substring is removed, and trailing NULs and
// surrounding whitespace are trimmed before any marker search.
text = text.Replace(bg.ck(22890), "").TrimEnd('\0').Trim();
if (text.StartsWith(bg.ck(54884), StringComparison.Ordinal)) {
format = msrap.fdklt;
header = text;
algorithm = Rebex.Security.Certificates.KeyAlgorithm.Unsupported;
return new byte[0];
}
// Only the non-PuTTY branch gets this check, which rejects any byte of 127 or more.
for (int index = 0; index < length; index++) {
if (data[index] >= 127)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54809));
}
int start = text.IndexOf(bg.ck(22862), StringComparison.Ordinal);
if (start < 0)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54845));
// The offset skips 11 characters past the marker; the label ends at the next newline searched
// within 64 characters, and a missing newline gives -1, which the end < 8 check rejects.
start += 11;
int end = text.IndexOf('\n', start, 64);
if (end < 8)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54976));
string label = text.Substring(start, end - start);
// When the first label begins with bg.ck(55013), the label is taken from the next bg.ck(54936)
// marker instead.
if (label.StartsWith(bg.ck(55013))) {
start = text.IndexOf(bg.ck(54936), StringComparison.Ordinal);
if (start < 0)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54963));
start += 11;
end = text.IndexOf('\n', start, 64);
if (end < 8)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54976));
label = text.Substring(start, end - start);
}
label = label.TrimEnd( );
if (!label.EndsWith(bg.ck(55106), StringComparison.Ordinal))
throw new System.Security.Cryptography.CryptographicException(bg.ck(55112));
// The 9-character suffix is cut from the label and start moves past label and suffix, so the
// footer search, built from the same label, begins after the begin line.
label = label.Substring(0, label.Length - 9);
start += label.Length + 9;
string footer = bg.ck(22789) + label + bg.ck(55106);
int footerStart = text.IndexOf(footer, start, StringComparison.Ordinal);
if (footerStart < 0)
throw new System.Security.Cryptography.CryptographicException(bg.ck(55151));
text = text.Substring(start, footerStart - start);
algorithm = Rebex.Security.Certificates.KeyAlgorithm.Unsupported;
// Each known label sets the format, and for RSA, DSA and ECDsa also the algorithm. For label
// bg.ck(55257) the body decides: if it contains bg.ck(55189) the format is qawig with ECDsa,
// otherwise gyitj. An unknown label throws.
if (label == bg.ck(55055)) {
algorithm = Rebex.Security.Certificates.KeyAlgorithm.RSA;
format = msrap.qawig;
} else if (label == bg.ck(55099)) {
algorithm = Rebex.Security.Certificates.KeyAlgorithm.DSA;
format = msrap.qawig;
} else if (label == bg.ck(55079)) {
algorithm = Rebex.Security.Certificates.KeyAlgorithm.RSA;
format = msrap.ejjea;
} else if (label == bg.ck(55250)) {
algorithm = Rebex.Security.Certificates.KeyAlgorithm.DSA;
format = msrap.ejjea;
} else if (label == bg.ck(55257)) {
if (text.IndexOf(bg.ck(55189)) >= 0) {
format = msrap.qawig;
algorithm = Rebex.Security.Certificates.KeyAlgorithm.ECDsa;
} else {
format = msrap.gyitj;
}
} else if (label == bg.ck(55236)) {
format = msrap.bwdvg;
} else if (label == bg.ck(55247)) {
format = msrap.iwiob;
} else if (label == bg.ck(55287)) {
format = msrap.ntgap;
} else if (label == bg.ck(55271)) {
format = msrap.arppj;
} else {
throw new System.Security.Cryptography.CryptographicException(bg.ck(55171));
}
// Only qawig bodies may carry headers: text before the two-character separator is returned as the
// header and the rest is decoded, and with no separator (or one at position 0) the header is
// empty. Other formats report a null header.
if (format == msrap.qawig) {
int separator = text.IndexOf(bg.ck(22986), StringComparison.Ordinal);
if (separator > 0) {
header = text.Substring(0, separator).Trim( );
text = text.Substring(separator + 2);
} else {
header = "";
}
} else {
header = null;
}
// Base64 errors are reported as CryptographicException with the FormatException as the inner
// exception.
try {
return System.Convert.FromBase64String(text);
} catch (FormatException ex) {
throw new System.Security.Cryptography.CryptographicException(bg.ck(55227), ex);
}
}
/// <summary>
/// Encodes this key with qiytt.dznqq, the same call SavePkcs8 uses for an unencrypted key.
/// </summary>
public byte[] cgqwf( ) {
return qiytt.dznqq(this);
}
/// <summary>
/// String and byte-array passwords both go to SaveCore as StringOrByteArray; a null password means
/// the key is written unencrypted.
/// </summary>
public void czqqq(System.IO.Stream output, string password, Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat format) {
SaveCore(output, new StringOrByteArray(password), format);
}
protected void myljy(System.IO.Stream output, byte[] password, Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat format) {
SaveCore(output, new StringOrByteArray(password), format);
}
/// <summary>
/// Dispatches on format. Both PKCS#8 variants use algorithm bg.ck(1562) with SHA-256 as PRF and
/// differ only in Base64 wrapping; OpenSsh is the legacy PEM writer for RSA and DSA; Putty and PPK3
/// are PuTTY versions 2 and 3. No branch closes the output stream.
/// </summary>
private void SaveCore(System.IO.Stream output, StringOrByteArray password, Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat format) {
if (output == null)
throw new System.ArgumentNullException(bg.ck(24012));
switch (format) {
case Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Base64Pkcs8:
SavePkcs8(output, password, new dyuiq(bg.ck(1562)), HashingAlgorithmId.SHA256, true);
return;
case Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.OpenSsh:
SaveOpenSshLegacy(output, password);
return;
case Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.NewOpenSsh:
byte[] data = new OpenSshPrivateKeyFormat( ).Save(this, password);
output.Write(data, 0, data.Length);
return;
case Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.Putty:
SavePutty(output, password, 2);
return;
case Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.PPK3:
SavePutty(output, password, 3);
return;
case Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat.RawPkcs8:
SavePkcs8(output, password, new dyuiq(bg.ck(1562)), HashingAlgorithmId.SHA256, false);
return;
default:
throw new NotSupportedException(bg.ck(54366) + format.ToString( ) + bg.ck(54386));
}
}
public void ngmfn(string path, string password, Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat format) {
SaveToFile(path, new StringOrByteArray(password), format);
}
/// <summary>
/// The stream from gcjxi.xuxwz is disposed in finally, even when saving throws.
/// </summary>
private void SaveToFile(string path, StringOrByteArray password, Rebex.Security.Cryptography.Pkcs.PrivateKeyFormat format) {
if (path == null)
throw new System.ArgumentNullException(bg.ck(54369));
System.IO.Stream output = gcjxi.xuxwz(path);
try {
SaveCore(output, password, format);
} finally {
if (output != null) {
output.Dispose();
}
}
}
[Obsolete("This method has been deprecated. Use Save(Stream, string, SshPrivateKeyFormat) instead.", false)]
[EditorBrowsable(EditorBrowsableState.Never)]
[Browsable(false)]
public void dqito(System.IO.Stream output, string password, dyuiq encryptionAlgorithm) {
if (output == null)
throw new System.ArgumentNullException(bg.ck(24012));
// Unlike the PKCS#8 cases in SaveCore, this uses SHA-1 as PRF together with the caller's
// encryption algorithm, and always wraps the output in Base64.
SavePkcs8(output, new StringOrByteArray(password), encryptionAlgorithm, HashingAlgorithmId.SHA1, true);
}
/// <summary>
/// A non-null but empty password still takes the encrypted branch, because only IsNull is tested.
/// </summary>
private void SavePkcs8(System.IO.Stream output, StringOrByteArray password, dyuiq encryptionAlgorithm, HashingAlgorithmId prfAlgorithm, bool base64) {
xhzls content;
string label;
// Without a password the key itself is written with an empty label; otherwise it is wrapped in
// EncryptedPrivateKeyInfo for encryption.
if (password.IsNull) {
content = this;
label = "";
} else {
// The encryption algorithm is needed only when encrypting.
if (encryptionAlgorithm == null)
throw new System.ArgumentNullException(bg.ck(54382));
content = new EncryptedPrivateKeyInfo(this, password, encryptionAlgorithm, prfAlgorithm);
label = bg.ck(54274);
}
byte[] data = qiytt.dznqq(content);
// The encoded data is wrapped between begin and end lines built with label, at 48 input bytes (64
// Base64 characters) per line; e.g. 100 bytes give lines of 48, 48 and 4 bytes.
if (base64) {
StringBuilder text = new StringBuilder( );
xfhbf.acvwl(text, bg.ck(54281), bg.ck(54312), label);
for (int offset = 0; offset < data.Length; offset += 48) {
string line = System.Convert.ToBase64String(data, offset, Math.Min(48, data.Length - offset));
xfhbf.tizkm(text, bg.ck(54482), line);
}
xfhbf.acvwl(text, bg.ck(54281), bg.ck(54484), label);
data = qhzro.evpra.GetBytes(text.ToString( ));
}
output.Write(data, 0, data.Length);
}
/// <summary>
/// Writes the legacy PEM layout for RSA or DSA only, and other algorithms throw. RSA is re-encoded
/// from its parameters, and DSA through DsaPrivateKey with Y from plqga.
/// </summary>
private void SaveOpenSshLegacy(System.IO.Stream output, StringOrByteArray password) {
if (output == null)
throw new System.ArgumentNullException(bg.ck(24012));
AsymmetricKeyAlgorithmId algorithmId = keyAlgorithm.ejffg( );
string label;
xhzls key;
if (algorithmId == AsymmetricKeyAlgorithmId.RSA) {
label = bg.ck(6494);
key = new aamda(ocduh( ));
} else if (algorithmId == AsymmetricKeyAlgorithmId.DSA) {
label = bg.ck(6466);
key = new DsaPrivateKey(plqga( ));
} else {
throw new System.Security.Cryptography.CryptographicException(bg.ck(54488));
}
byte[] data = qiytt.dznqq(key);
byte[] encrypted, iv;
// A null password writes the structure unencrypted; otherwise EncryptOpenSshLegacy returns the
// ciphertext and the IV that goes into the header, so LoadCore can derive the same key.
if (!password.IsNull) {
encrypted = EncryptOpenSshLegacy(data, password, out iv);
} else {
encrypted = data;
iv = null;
}
// The writer is flushed at the end but not disposed, which leaves the caller's stream open.
System.IO.StreamWriter writer = new System.IO.StreamWriter(output, qhzro.vwasz);
writer.WriteLine(bg.ck(54427), label);
if (!password.IsNull) {
writer.WriteLine(bg.ck(54459));
// The IV is written as upper-case hex text; LoadCore parses it back at two digits per byte.
writer.WriteLine(bg.ck(54610), BitConverter.ToString(iv).Replace(bg.ck(18532), "").ToUpper(CultureInfo.InvariantCulture));
writer.WriteLine( );
}
PemFormat.WriteBody(writer, encrypted);
writer.WriteLine(bg.ck(54601), label);
writer.Flush( );
}
/// <summary>
/// Algorithm name used in PuTTY files and by qqzmc: fixed names for DSA, RSA, ED25519 and the
/// bg.ck(7317) EC algorithm, and a prefix plus jhege.zkkey's curve name for other EC keys.
/// LoadPutty compares against the same RSA, DSA and ED25519 strings, so saved files load back.
/// </summary>
internal string zjnkd {
get {
AsymmetricKeyAlgorithmId algorithmId = keyAlgorithm.ejffg( );
switch (algorithmId) {
case AsymmetricKeyAlgorithmId.DSA:
return bg.ck(7689);
case AsymmetricKeyAlgorithmId.RSA:
return bg.ck(7681);
case AsymmetricKeyAlgorithmId.EdDsa:
return bg.ck(7123);
case AsymmetricKeyAlgorithmId.ECDsa:
case AsymmetricKeyAlgorithmId.ECDH:
if (keyAlgorithm.ojvdn.coxkm == bg.ck(7317))
return bg.ck(7831);
return bg.ck(54635) + jhege.zkkey(keyAlgorithm);
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(54551) + keyAlgorithm.ojvdn.coxkm + bg.ck(54589));
}
}
}
/// <summary>
/// Writes a PuTTY key file of version 2 or 3. Both blobs are built first. With a non-empty password
/// the private blob is padded and AES-CBC encrypted. The MAC covers the padded plaintext blob, in
/// the field order LoadPutty checks after decrypting.
/// </summary>
private void SavePutty(System.IO.Stream output, StringOrByteArray password, int formatVersion) {
if (output == null)
throw new System.ArgumentNullException(bg.ck(24012));
string algorithmName = zjnkd;
string keyComment = comment;
// An empty comment is replaced with one formatted from the algorithm name and the current local
// time.
if (keyComment == null || keyComment.Length == 0) {
keyComment = roihn.ozcij(bg.ck(54564), algorithmName, DateTime.Now);
}
byte[] commentBytes = qhzro.vwasz.GetBytes(keyComment);
byte[] publicBlob, privateBlob;
string encryptionName;
byte[] encryptedBlob, macKey;
AsymmetricKeyAlgorithmId algorithmId = keyAlgorithm.ejffg( );
// EC keys other than the bg.ck(7317) algorithm build their blobs here: the public blob holds the
// algorithm name, the curve identifier from jhege.pqrxn and the public point (computed if absent),
// and the private blob holds the private value.
if ((algorithmId == AsymmetricKeyAlgorithmId.ECDsa || algorithmId == AsymmetricKeyAlgorithmId.ECDH) && keyAlgorithm.ojvdn.coxkm != bg.ck(7317)) {
byte[] privateValue, publicValue;
umufh.ogtzl(privateKey.ihtaf, out privateValue, out publicValue);
if (publicValue == null)
publicValue = ComputePublicKey( );
snwfy publicWriter = new snwfy( );
publicWriter.erxir(algorithmName);
publicWriter.erxir(jhege.pqrxn(algorithmName));
publicWriter.bucgx(publicValue);
publicBlob = publicWriter.xneiw( );
snwfy privateWriter = new snwfy( );
privateWriter.bucgx(privateValue);
privateBlob = privateWriter.xneiw( );
} else {
publicBlob = GetPuttyPublicBlob(algorithmName);
privateBlob = GetPuttyPrivateBlob( );
}
// Argon2 settings written into version 3 files: Argon2id, memory 8192, 13 passes, parallelism 1.
// LoadPutty reads the values back from the file, so files saved with other settings still load.
ArgonType argonType = ArgonType.Argon2id;
int argonMemory = 8192;
int argonPasses = 13;
int argonParallelism = 1;
byte[] argonSalt = null;
// An empty password counts as no password here, unlike the PKCS#8 and legacy PEM writers.
if (!password.IsNullOrEmpty) {
byte[] passphrase = password.GetArray(qhzro.vwasz);
byte[] cipherKey, cipherIV;
int paddedLength;
byte[] padded;
// Version 3 runs Argon2 once into 80 bytes and slices them: bytes 0-31 are the AES key, 32-47 the
// IV, and 48-79 the MAC key, the same slicing LoadPutty uses.
if (formatVersion >= 3) {
byte[] derived = new byte[80];
cipherKey = new byte[32];
cipherIV = new byte[16];
macKey = new byte[32];
byte[] empty = new byte[0];
// A 16-byte salt from nlgdm.ttuiw, written later on the Argon2 salt line.
argonSalt = nlgdm.ttuiw(16);
Argon2Configuration argonParameters = new Argon2Configuration(argonType, argonMemory, argonPasses, argonParallelism);
Argon2Core.HashMessage(passphrase, empty, argonSalt, empty, argonParameters, derived);
Array.Copy(derived, 0, cipherKey, 0, 32);
Array.Copy(derived, 32, cipherIV, 0, 16);
Array.Copy(derived, 48, macKey, 0, 32);
} else {
// Version 2 uses the SHA-1 derived key, an all-zero IV, and a MAC key hashed from the passphrase.
cipherKey = DerivePuttyV2CipherKey(passphrase);
cipherIV = new byte[16];
macKey = ComputePuttyMacKey(passphrase);
}
// Rounds the blob length up to a multiple of the 16-byte AES block, because no cipher padding is
// used: 20 gives ((19 | 15) + 1) = 32, 32 stays 32, and an empty blob gets one block of 16.
// nlgdm.gpdqm supplies the fill bytes.
paddedLength = privateBlob.Length;
if (paddedLength > 0)
paddedLength = (paddedLength - 1 | 15) + 1;
else
paddedLength = 16;
padded = new byte[paddedLength];
byte[] padding = nlgdm.gpdqm(padded.Length - privateBlob.Length);
privateBlob.CopyTo(padded, 0);
padding.CopyTo(padded, privateBlob.Length);
// privateBlob now refers to the padded plaintext, which is what the MAC below covers.
privateBlob = padded;
using (rshtq cipher = new rshtq(SymmetricKeyAlgorithmId.AES)) {
cipher.lmyhl = System.Security.Cryptography.CipherMode.CBC;
cipher.atppe = System.Security.Cryptography.PaddingMode.None;
cipher.ykccs(cipherKey);
cipher.nnown(cipherIV);
using (System.Security.Cryptography.ICryptoTransform encryptor = cipher.flhlc()) {
encryptedBlob = encryptor.TransformFinalBlock(privateBlob, 0, privateBlob.Length);
encryptionName = bg.ck(12794);
}
}
} else {
// Unencrypted files store the blob as it is, under encryption name bg.ck(6728); version 3 then
// uses an empty MAC key, and version 2 the hash of the fixed string alone.
encryptedBlob = privateBlob;
encryptionName = bg.ck(6728);
if (formatVersion >= 3)
macKey = new byte[0];
else
macKey = ComputePuttyMacKey(null);
}
// Line endings come from the NewLine set here, and as in the legacy writer the StreamWriter is
// flushed, not disposed.
System.IO.StreamWriter writer = new System.IO.StreamWriter(output, qhzro.vwasz);
writer.NewLine = bg.ck(21066);
writer.WriteLine(bg.ck(54745), formatVersion, algorithmName);
writer.WriteLine(bg.ck(54778), encryptionName);
writer.WriteLine(bg.ck(54762), keyComment);
WritePuttyLines(writer, bg.ck(54679), publicBlob);
// Argon2 lines appear only in encrypted version 3 files, since argonSalt stays null otherwise.
if (formatVersion > 2 && argonSalt != null) {
writer.WriteLine(bg.ck(54686));
writer.WriteLine(bg.ck(54711), argonMemory);
writer.WriteLine(bg.ck(54698), argonPasses);
writer.WriteLine(bg.ck(53849), argonParallelism);
writer.WriteLine(bg.ck(53873) + roihn.spkpf(argonSalt));
}
WritePuttyLines(writer, bg.ck(53859), encryptedBlob);
// Version 3 uses HMAC with SHA-256 and version 2 HMAC with SHA-1, the same choice LoadPutty makes.
HashingAlgorithmId macAlgorithm = formatVersion >= 3 ? HashingAlgorithmId.SHA256 : HashingAlgorithmId.SHA1;
byte[] mac = ComputePuttyMac(macKey, algorithmName, publicBlob, privateBlob, encryptionName, macAlgorithm, commentBytes);
// The MAC is written as lower-case hex, which LoadPutty parses with roihn.qzwtp.
writer.WriteLine(bg.ck(53867), BitConverter.ToString(mac).Replace(bg.ck(18532), "").ToLower(CultureInfo.InvariantCulture));
writer.Flush( );
}
/// <summary>
/// SHA-1 over a fixed string followed by the passphrase, with no length prefixes; a null passphrase
/// hashes the fixed string alone, as for unencrypted version 2 files.
/// </summary>
private static byte[] ComputePuttyMacKey(byte[] passphrase) {
lhecm hash = new kudfu(HashingAlgorithmId.SHA1).eqnbb( );
UpdateHash(false, hash, qhzro.evpra.GetBytes(bg.ck(53784)));
if (passphrase != null)
UpdateHash(false, hash, passphrase);
byte[] result = hash.vgfke( );
hash.gimdd( );
return result;
}
/// <summary>
/// HMAC keyed with key over five fields, each preceded by its 4-byte big-endian length: algorithm
/// name, encryption name, comment, public blob, private blob. Save and load must pass them in this
/// order, with the private blob in plaintext, or verification fails.
/// </summary>
private static byte[] ComputePuttyMac(byte[] key, string algorithmName, byte[] publicBlob, byte[] privateBlob, string encryptionName, HashingAlgorithmId macAlgorithm, byte[] commentBytes) {
kudfu hmac = new kudfu(macAlgorithm);
hmac.paeqs = HashingAlgorithmKeyMode.HMAC;
hmac.bivhf(key);
lhecm hash = hmac.eqnbb( );
UpdateHash(true, hash, qhzro.evpra.GetBytes(algorithmName));
UpdateHash(true, hash, qhzro.evpra.GetBytes(encryptionName));
UpdateHash(true, hash, commentBytes);
UpdateHash(true, hash, publicBlob);
UpdateHash(true, hash, privateBlob);
byte[] result = hash.vgfke( );
hash.gimdd( );
return result;
}
/// <summary>
/// Builds a 32-byte AES key from two SHA-1 rounds, each over a 4-byte counter followed by the
/// passphrase. Round 0 fills bytes 0-19 with its 20-byte digest; round 1 copies min(20, 32 - 20) =
/// 12 bytes into bytes 20-31.
/// </summary>
private static byte[] DerivePuttyV2CipherKey(byte[] passphrase) {
lhecm hash = new kudfu(HashingAlgorithmId.SHA1).eqnbb( );
byte[] key = new byte[32];
for (int counter = 0; counter < 2; counter++) {
byte[] counterBytes = BitConverter.GetBytes(counter);
// Reversing on little-endian hosts makes the counter big-endian on every platform, e.g. counter 1
// is hashed as 00 00 00 01.
if (BitConverter.IsLittleEndian)
Array.Reverse(counterBytes, 0, counterBytes.Length);
hash.cltej(counterBytes, 0, counterBytes.Length);
hash.cltej(passphrase, 0, passphrase.Length);
byte[] digest = hash.vgfke( );
hash.gimdd( );
int offset = counter * digest.Length;
int count = Math.Min(digest.Length, key.Length - offset);
Array.Copy(digest, 0, key, offset, count);
}
return key;
}
/// <summary>
/// Writes the name line with the number of Base64 lines, counting 16 three-byte groups per
/// 64-character line: e.g. 100 bytes make 34 groups and (34 - 1) / 16 + 1 = 3 lines, while empty
/// data gives 0. ReadPuttyBase64Lines reads exactly this many lines back.
/// </summary>
private void WritePuttyLines(System.IO.StreamWriter writer, string name, byte[] data) {
int lineCount = (data.Length + 2) / 3;
if (lineCount > 0) {
lineCount = (lineCount - 1) / 16 + 1;
}
writer.WriteLine(bg.ck(53819), name, lineCount);
PemFormat.WriteBody(writer, data);
}
/// <summary>
/// Private fields in SSH encoding: RSA writes D, P, Q and InverseQ as mpints, DSA writes X, and EC
/// and ED25519 keys write the first 32 bytes of izcas as one length-prefixed blob. Other algorithms
/// give an empty blob.
/// </summary>
private byte[] GetPuttyPrivateBlob( ) {
using (System.IO.MemoryStream stream = new System.IO.MemoryStream( )) {
switch (keyAlgorithm.ejffg( )) {
case AsymmetricKeyAlgorithmId.RSA:
System.Security.Cryptography.RSAParameters rsa = ocduh();
SshEncoder.WriteMPInt(stream, rsa.D);
SshEncoder.WriteMPInt(stream, rsa.P);
SshEncoder.WriteMPInt(stream, rsa.Q);
SshEncoder.WriteMPInt(stream, rsa.InverseQ);
break;
case AsymmetricKeyAlgorithmId.DSA:
System.Security.Cryptography.DSAParameters dsa = zztey();
SshEncoder.WriteMPInt(stream, dsa.X);
break;
case AsymmetricKeyAlgorithmId.ECDsa:
case AsymmetricKeyAlgorithmId.ECDH:
case AsymmetricKeyAlgorithmId.EdDsa:
byte[] secret = izcas();
SshEncoder.WriteBlob(stream, secret, 0, 32);
break;
}
return stream.ToArray( );
}
}
/// <summary>
/// Public fields after the algorithm name: RSA exponent then modulus; DSA P, Q, G and Y, hence
/// plqga rather than zztey, which lacks Y; and for EC and ED25519 the public key from inbfg as a
/// single blob.
/// </summary>
private byte[] GetPuttyPublicBlob(string algorithmName) {
using (System.IO.MemoryStream stream = new System.IO.MemoryStream( )) {
SshEncoder.WriteString(stream, algorithmName);
switch (keyAlgorithm.ejffg( )) {
case AsymmetricKeyAlgorithmId.RSA:
System.Security.Cryptography.RSAParameters rsa = ocduh();
SshEncoder.WriteMPInt(stream, rsa.Exponent);
SshEncoder.WriteMPInt(stream, rsa.Modulus);
break;
case AsymmetricKeyAlgorithmId.DSA:
System.Security.Cryptography.DSAParameters dsa = plqga();
SshEncoder.WriteMPInt(stream, dsa.P);
SshEncoder.WriteMPInt(stream, dsa.Q);
SshEncoder.WriteMPInt(stream, dsa.G);
SshEncoder.WriteMPInt(stream, dsa.Y);
break;
case AsymmetricKeyAlgorithmId.ECDsa:
case AsymmetricKeyAlgorithmId.ECDH:
case AsymmetricKeyAlgorithmId.EdDsa:
byte[] publicKey = inbfg();
SshEncoder.WriteBlob(stream, publicKey, 0, publicKey.Length);
break;
}
return stream.ToArray( );
}
}
/// <summary>
/// Wraps the bytes in a read-only MemoryStream and loads them through ejjys; the using block
/// disposes the stream.
/// </summary>
internal void wfcpp(byte[] data, string password) {
using (System.IO.MemoryStream stream = new System.IO.MemoryStream(data, false)) {
ejjys(stream, password);
}
}
/// <summary>Loads a private key either from OpenSSH, PKCS#8 or PuTTY format.</summary>
/// <param name="input">The System.IO.Stream from which it reads the private key</param>
/// <param name="password">Key passphrase.</param>
public void ejjys(System.IO.Stream input, string password) {
LoadCore(input, new StringOrByteArray(password));
}
protected void rlgne(System.IO.Stream input, byte[] password) {
LoadCore(input, new StringOrByteArray(password));
}
/// <summary>
/// Reads the whole key, at most 32766 bytes, detects its format, removes legacy PEM encryption if
/// present, and replaces this instance's fields in the branch for that format. The input stream is
/// closed here after reading, so the caller gives up the stream.
/// </summary>
private void LoadCore(System.IO.Stream input, StringOrByteArray password) {
if (input == null)
throw new System.ArgumentNullException(bg.ck(23852));
// A read that fills all 32767 bytes counts as too large, since more data might follow; an empty
// read fails too.
byte[] data = new byte[32767];
int length = urcik.gxpld(input, data, 0, data.Length);
input.Close( );
if (length >= 32767)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53802));
if (length == 0)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53976));
msrap format;
string header;
Rebex.Security.Certificates.KeyAlgorithm algorithm;
// A first byte of 48 sends the data to KeyFormatProbe as binary; anything else is parsed as text
// by oghza, which replaces data with the decoded body.
if (data[0] != 48) {
data = oghza(data, length, out format, out algorithm, out header);
length = data.Length;
} else if (!KeyFormatProbe.TryDetect(data, length, out format, out algorithm, out header)) {
throw new System.Security.Cryptography.CryptographicException(bg.ck(53967));
}
// Only the listed formats can be loaded: bwdvg and ejjea, which oghza can report, reach the
// default and throw. The EncryptedPrivateKeyInfo format arppj needs a non-null password up front.
switch (format) {
case msrap.arppj:
if (password.IsNull)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53995));
break;
case msrap.qawig:
case msrap.iwiob:
case msrap.fdklt:
case msrap.ntgap:
case msrap.gyitj:
break;
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(53976));
}
byte[] iv = null;
byte[] salt = null;
rshtq cipher = null;
// For qawig the header lines are scanned. A line with prefix bg.ck(53918) must start with
// bg.ck(54459); a bg.ck(53924) line names the cipher before the comma and gives the IV in hex
// after it. Counted header lines without an IV line throw.
if (format == msrap.qawig) {
int headerCount = 0;
System.IO.StringReader reader = new System.IO.StringReader(header);
string line;
while ((line = reader.ReadLine( )) != null) {
if (line.StartsWith(bg.ck(53918), StringComparison.Ordinal)) {
headerCount++;
if (!line.StartsWith(bg.ck(54459), StringComparison.Ordinal))
throw new System.Security.Cryptography.CryptographicException(bg.ck(53898));
continue;
}
if (line.StartsWith(bg.ck(53924), StringComparison.Ordinal)) {
headerCount++;
int comma = line.IndexOf(',', 10);
string cipherName = null;
if (comma > 10) {
cipherName = line.Substring(10, comma - 10).Trim( );
}
cipher = rshtq.zfmnh(cipherName);
string ivText = line.Substring(comma + 1).Trim( );
// The IV is parsed at two hex digits per byte, e.g. 16 digits give 8 bytes, and its length must
// equal the cipher's dxzgb divided by 8.
iv = new byte[ivText.Length / 2];
for (int index = 0; index < iv.Length; index++) {
try {
iv[index] = System.Convert.ToByte(ivText.Substring(index * 2, 2), 16);
} catch (FormatException) {
throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(54099), line.Substring(10)));
}
}
if (iv.Length != cipher.dxzgb / 8) {
throw new System.Security.Cryptography.CryptographicException(roihn.ihwnc(bg.ck(54085), line.Substring(10)));
}
// The first 8 IV bytes serve as the PBKDF1 salt.
salt = new byte[8];
Array.Copy(iv, 0, salt, 0, 8);
}
}
reader.Close( );
if (salt == null && headerCount != 0)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53898));
if (salt != null) {
if (password.IsNull)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53995));
byte[] key;
// PBKDF1 with MD5 and one iteration derives lcnfy / 8 key bytes; the data is then decrypted, and
// plynz checks and strips the block padding.
using (PBKDF1 deriver = new PBKDF1(OpenSslKeyDerivationHash, password, salt, 1)) {
key = deriver.GetBytes(cipher.lcnfy / 8);
}
data = DecryptCore(data, 0, length, key, iv, cipher);
data = plynz(data, length, cipher.dxzgb / 8);
length = data.Length;
}
// An ECDsa key found under a qawig label continues in the gyitj branch with the decrypted data.
if (algorithm == Rebex.Security.Certificates.KeyAlgorithm.ECDsa)
format = msrap.gyitj;
}
switch (format) {
case msrap.fdklt:
LoadPutty(new System.IO.StringReader(header), password);
return;
case msrap.qawig:
// The RSA data is parsed into an aamda only to validate it; the decoded bytes themselves become
// the private key bytes.
if (algorithm == Rebex.Security.Certificates.KeyAlgorithm.RSA) {
fcgca.qjbrq(new aamda( ), data, 0, length);
keyAlgorithm = new ltose(new dyuiq(bg.ck(6503)), new phgfl( ).nrozr( ));
keyAlgorithmCopy = null;
privateKey = new iwlcz(data, 0, length);
} else if (algorithm == Rebex.Security.Certificates.KeyAlgorithm.DSA) {
DsaPrivateKey dsaKey = new DsaPrivateKey( );
fcgca.qjbrq(dsaKey, data, 0, length);
keyAlgorithm = dsaKey.GetAlgorithm( );
keyAlgorithmCopy = null;
privateKey = dsaKey.GetPrivateKeyData( );
} else {
throw new System.Security.Cryptography.CryptographicException(bg.ck(8710));
}
// A key loaded this way has no version, attributes, public key, comment or cached Y, so values
// from any earlier load are cleared.
version = new henaf(0);
attributes = null;
publicKeyBits = null;
comment = null;
dsaY = null;
return;
case msrap.arppj:
case msrap.iwiob:
// Encrypted PKCS#8 is decrypted with the password first; then both variants are parsed into a
// separate bbaen and adopted through Assign.
if (format == msrap.arppj) {
EncryptedPrivateKeyInfo encryptedKey = new EncryptedPrivateKeyInfo( );
fcgca.qjbrq(encryptedKey, data, 0, length);
data = encryptedKey.Decrypt(password);
length = data.Length;
}
bbaen pkcs8Key = new bbaen( );
fcgca.qjbrq(pkcs8Key, data, 0, length);
Assign(pkcs8Key);
return;
case msrap.ntgap:
// OpenSshPrivateKeyFormat parses the data into a separate bbaen, which Assign then adopts.
bbaen openSshKey = new OpenSshPrivateKeyFormat( ).Load(data, password);
Assign(openSshKey);
return;
case msrap.gyitj:
umufh eccKey = new umufh( );
// A bare EC private key must include curve parameters; their encoding becomes the algorithm
// parameters and the whole input becomes the private key bytes.
fcgca.qjbrq(eccKey, data, 0, length);
version = new henaf(0);
if (eccKey.jbphu == null) {
throw new System.Security.Cryptography.CryptographicException(bg.ck(10441));
}
byte[] curveParameters = qiytt.dznqq(eccKey.jbphu);
keyAlgorithm = new ltose((dyuiq)bg.ck(6591), curveParameters);
keyAlgorithmCopy = null;
privateKey = new iwlcz(data, 0, length);
attributes = null;
publicKeyBits = null;
comment = null;
dsaY = null;
return;
default:
throw new System.Security.Cryptography.CryptographicException(bg.ck(53976));
}
}
/// <summary>
/// Adopts a parsed key. An algorithm identifier equal to bg.ck(7571) means the key bytes are the
/// 64-byte ED25519 secret-plus-public form, which LoadEd25519Pair converts to this class's layout;
/// otherwise the fields are taken over directly. Attributes are copied last, after LoadEd25519 has
/// cleared them, so both branches keep them.
/// </summary>
private void Assign(bbaen key) {
if (key.keyAlgorithm.ojvdn.coxkm == bg.ck(7571)) {
byte[] keyData = key.privateKey.ihtaf;
LoadEd25519Pair(keyData);
} else {
version = new henaf(0);
keyAlgorithm = key.keyAlgorithm;
privateKey = key.privateKey;
publicKeyBits = key.publicKeyBits;
keyAlgorithmCopy = null;
comment = null;
dsaY = null;
}
attributes = key.attributes;
}
/// <summary>
/// Splits the 64-byte form into the secret (bytes 0-31) and the public key (bytes 32-63); any other
/// length throws.
/// </summary>
private void LoadEd25519Pair(byte[] data) {
if (data.Length != 64)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54118));
byte[] secret = mzwzo.saskp(data, 0, 32);
byte[] publicKey = mzwzo.saskp(data, 32, 32);
LoadEd25519(secret, publicKey);
}
/// <summary>Initializes ED25519 bbaen.</summary>
/// <param name="secret">ED25519 key in its compact format.</param>
/// <param name="publicKey">Public key or null.</param>
private void LoadEd25519(byte[] secret, byte[] publicKey) {
// Both halves must be 32 bytes; a null public key is allowed and inbfg then computes it on demand.
if (secret.Length != 32)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54017));
if (publicKey != null) {
if (publicKey.Length != 32)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54017));
}
version = new henaf(0);
// The algorithm carries no parameters, and the secret is wrapped twice in iwlcz; qayob unwraps one
// level through fcgca.bktbh to get it back.
keyAlgorithm = new ltose((dyuiq)bg.ck(28978), (byte[])null);
keyAlgorithmCopy = null;
privateKey = new iwlcz(new iwlcz(secret).nrozr( ));
publicKeyBits = publicKey == null ? null : new zvujo(publicKey, 0);
attributes = null;
comment = null;
dsaY = null;
}
/// <summary>Loads a private key either from OpenSSH, PKCS#8 or PuTTY format.</summary>
/// <param name="path">Path to the file from which it reads the private key</param>
/// <param name="password">Key passphrase.</param>
public void gzuvl(string path, string password) {
if (path == null)
throw new System.ArgumentNullException(bg.ck(54369));
// The stream is disposed in finally, whether or not loading succeeds.
System.IO.Stream input = gcjxi.oaaqf(path);
try {
ejjys(input, password);
} finally {
if (input != null) {
input.Dispose();
}
}
}
/// <summary>
/// Reads the number of lines given on the header line (at most two digits, so up to 99), joins them
/// and Base64-decodes the result; a bad count or invalid Base64 throws CryptographicException.
/// </summary>
private byte[] ReadPuttyBase64Lines(System.IO.TextReader reader, string countText) {
if (countText.Length > 2)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54073));
int count;
try {
count = int.Parse(countText, CultureInfo.InvariantCulture);
}
catch {
throw new System.Security.Cryptography.CryptographicException(bg.ck(54073));
}
StringBuilder text = new StringBuilder( );
while (count > 0) {
string line = reader.ReadLine( );
text.Append(line);
count--;
}
try {
return System.Convert.FromBase64String(text.ToString( ));
}
catch (Exception ex) {
throw new System.Security.Cryptography.CryptographicException(bg.ck(54073), ex);
}
}
/// <summary>
/// Parses a PuTTY key file from name-value lines and decrypts the private blob if needed. Algorithm
/// and private key are replaced only after the MAC check passes, while version, attributes and
/// public key bits are cleared at the start.
/// </summary>
private void LoadPutty(System.IO.TextReader reader, StringOrByteArray password) {
version = new henaf(0);
attributes = null;
publicKeyBits = null;
int formatVersion = 0;
string algorithmName = null;
string encryptionName = null;
byte[] publicBlob = null;
byte[] privateBlob = null;
byte[] mac = null;
byte[] commentBytes = null;
byte[] argonSalt = null;
System.Nullable<ArgonType> argonType = null;
int argonMemory = -1;
int argonPasses = -1;
int argonParallelism = -1;
while (true) {
string line = reader.ReadLine( );
if (line == null) {
reader.Close( );
break;
}
// Each line is split at bg.ck(54229), with the value starting two characters later; the first line
// without the separator, or with it at position 0, ends parsing like the end of input.
int separator = line.IndexOf(bg.ck(54229));
if (separator <= 0) {
reader.Close( );
break;
}
string name = line.Substring(0, separator);
string value = line.Substring(separator + 2);
try {
// The first version line fixes formatVersion at 2 or 3 and gives the algorithm name. Argon2
// entries are taken only once version 3 is known, so any that come before the version line are
// ignored.
if (name == bg.ck(54232) && formatVersion == 0) {
formatVersion = 2;
algorithmName = value;
} else if (name == bg.ck(54258) && formatVersion == 0) {
formatVersion = 3;
algorithmName = value;
} else if (name == bg.ck(54244)) {
commentBytes = qhzro.vwasz.GetBytes(value);
} else if (name == bg.ck(54252)) {
encryptionName = value;
} else if (name == bg.ck(54171)) {
publicBlob = ReadPuttyBase64Lines(reader, value);
} else if (name == bg.ck(54148)) {
privateBlob = ReadPuttyBase64Lines(reader, value);
} else if (name == bg.ck(53330)) {
mac = roihn.qzwtp(value);
} else if (name == bg.ck(53322) && formatVersion == 3) {
if (value == bg.ck(53352))
argonType = ArgonType.Argon2id;
else if (value == bg.ck(53265))
argonType = ArgonType.Argon2i;
else if (value == bg.ck(53273))
argonType = ArgonType.Argon2d;
else
throw new System.Security.Cryptography.CryptographicException(bg.ck(53249));
} else if (name == bg.ck(54198) && formatVersion == 3) {
argonMemory = int.Parse(value, CultureInfo.InvariantCulture);
} else if (name == bg.ck(54176) && formatVersion == 3) {
argonPasses = int.Parse(value, CultureInfo.InvariantCulture);
} else if (name == bg.ck(53365) && formatVersion == 3) {
argonParallelism = int.Parse(value, CultureInfo.InvariantCulture);
} else if (name == bg.ck(53342) && formatVersion == 3) {
argonSalt = roihn.qzwtp(value);
} else if (name.StartsWith(bg.ck(54884), StringComparison.Ordinal)) {
throw new System.Security.Cryptography.CryptographicException(bg.ck(53292));
}
}
catch (FormatException ex) {
// Malformed or overflowing numbers in the Argon2 entries surface as CryptographicException.
throw new System.Security.Cryptography.CryptographicException(bg.ck(53453), ex);
}
catch (OverflowException ex) {
throw new System.Security.Cryptography.CryptographicException(bg.ck(53453), ex);
}
}
// All core entries must be present; the Argon2 entries are checked only when a version 3 file is
// decrypted.
if (formatVersion == 0 || algorithmName == null || encryptionName == null || publicBlob == null || privateBlob == null || mac == null || commentBytes == null)
throw new System.Security.Cryptography.CryptographicException(bg.ck(54073));
byte[] macKey;
// Only two encryption names are accepted: bg.ck(6728) for none and bg.ck(12794) for encryption,
// whose key derivation mirrors SavePutty.
if (encryptionName != bg.ck(6728)) {
if (encryptionName != bg.ck(12794))
throw new System.Security.Cryptography.CryptographicException(bg.ck(53395));
byte[] passphrase = password.GetArray(qhzro.vwasz);
byte[] cipherKey, cipherIV;
if (formatVersion >= 3) {
// The -1 starting values mark Argon2 entries that never appeared.
if (!argonType.HasValue || argonMemory < 0 || argonPasses < 0 || argonParallelism < 0)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53437));
byte[] derived = new byte[80];
cipherKey = new byte[32];
cipherIV = new byte[16];
macKey = new byte[32];
byte[] empty = new byte[0];
Argon2Configuration argonParameters = new Argon2Configuration(argonType.Value, argonMemory, argonPasses, argonParallelism);
Argon2Core.HashMessage(passphrase, empty, argonSalt, empty, argonParameters, derived);
Array.Copy(derived, 0, cipherKey, 0, 32);
Array.Copy(derived, 32, cipherIV, 0, 16);
Array.Copy(derived, 48, macKey, 0, 32);
} else {
cipherKey = DerivePuttyV2CipherKey(passphrase);
cipherIV = new byte[16];
macKey = ComputePuttyMacKey(passphrase);
}
// No padding mode is set, matching SavePutty, which pads the blob to whole 16-byte blocks itself.
using (rshtq cipher = new rshtq(SymmetricKeyAlgorithmId.AES)) {
cipher.lmyhl = System.Security.Cryptography.CipherMode.CBC;
cipher.atppe = System.Security.Cryptography.PaddingMode.None;
cipher.ykccs(cipherKey);
cipher.nnown(cipherIV);
using (System.Security.Cryptography.ICryptoTransform decryptor = cipher.izeda()) {
privateBlob = decryptor.TransformFinalBlock(privateBlob, 0, privateBlob.Length);
}
}
} else {
if (formatVersion >= 3)
macKey = new byte[0];
else
macKey = ComputePuttyMacKey(null);
}
HashingAlgorithmId macAlgorithm = formatVersion >= 3 ? HashingAlgorithmId.SHA256 : HashingAlgorithmId.SHA1;
// The MAC covers the decrypted private blob, so a wrong password shows up here as a MAC mismatch.
if (!henaf.ydvld(ComputePuttyMac(macKey, algorithmName, publicBlob, privateBlob, encryptionName, macAlgorithm, commentBytes), mac))
throw new System.Security.Cryptography.CryptographicException(bg.ck(53593));
System.IO.BinaryReader publicReader = new System.IO.BinaryReader(new System.IO.MemoryStream(publicBlob, false));
System.IO.BinaryReader privateReader = new System.IO.BinaryReader(new System.IO.MemoryStream(privateBlob, false));
try {
// RSA and DSA are rebuilt from the public and private readers together; the RSA structure is
// re-encoded as the private key bytes.
if (algorithmName == bg.ck(7681)) {
aamda rsaKey = new aamda(publicReader, privateReader);
keyAlgorithm = new ltose(new dyuiq(bg.ck(6503)), new phgfl( ).nrozr( ));
keyAlgorithmCopy = null;
byte[] encoded = qiytt.dznqq(rsaKey);
privateKey = new iwlcz(encoded, 0, encoded.Length);
} else if (algorithmName == bg.ck(7689)) {
DsaPrivateKey dsaKey = new DsaPrivateKey(publicReader, privateReader);
keyAlgorithm = dsaKey.GetAlgorithm( );
keyAlgorithmCopy = null;
privateKey = dsaKey.GetPrivateKeyData( );
} else if (algorithmName == bg.ck(7123)) {
// For ED25519 the private blob holds the secret, and the public blob repeats the algorithm name,
// which must match the file's, before the public key.
byte[] secret = wlthv(privateReader);
byte[] keyType = wlthv(publicReader);
if (qhzro.evpra.GetString(keyType, 0, keyType.Length) != algorithmName)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53627));
byte[] publicKey = wlthv(publicReader);
LoadEd25519(secret, publicKey);
} else if (algorithmName == bg.ck(8038) || algorithmName == bg.ck(7950) || algorithmName == bg.ck(8150)) {
byte[] keyType = wlthv(publicReader);
byte[] curveName = wlthv(publicReader);
if (qhzro.evpra.GetString(keyType, 0, keyType.Length) != algorithmName)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53627));
byte[] publicKey = wlthv(publicReader);
byte[] secret = wlthv(privateReader);
string curve = jhege.vvhuf(qhzro.evpra.GetString(curveName, 0, curveName.Length));
if (curve == null)
throw new System.Security.Cryptography.CryptographicException(bg.ck(11402));
bbaen eccKey = new bbaen(new umufh(secret, publicKey, (dyuiq)curve), new System.Nullable<AsymmetricKeyAlgorithmId>(AsymmetricKeyAlgorithmId.ECDsa));
keyAlgorithm = eccKey.keyAlgorithm;
keyAlgorithmCopy = null;
privateKey = eccKey.privateKey;
} else {
throw new System.Security.Cryptography.CryptographicException(bg.ck(53530));
}
} finally {
publicReader.Close( );
privateReader.Close( );
}
// The comment is set directly, so the control-character check of the fcimq setter does not apply.
comment = qhzro.vwasz.GetString(commentBytes, 0, commentBytes.Length);
dsaY = null;
}
/// <summary>
/// Reads an SSH-style field: a 4-byte big-endian length, then that many bytes; e.g. 00 00 00 05
/// followed by five bytes returns those five.
/// </summary>
internal static byte[] wlthv(System.IO.BinaryReader reader) {
byte[] lengthBytes = reader.ReadBytes(4);
if (BitConverter.IsLittleEndian) {
Array.Reverse(lengthBytes, 0, lengthBytes.Length);
}
int length = BitConverter.ToInt32(lengthBytes, 0);
return reader.ReadBytes(length);
}
/// <summary>
/// With includeLength the data is preceded by its length as 4 big-endian bytes, e.g. a 7-byte name
/// is preceded by 00 00 00 07.
/// </summary>
private static void UpdateHash(bool includeLength, lhecm hash, byte[] data) {
if (includeLength) {
byte[] lengthBytes = BitConverter.GetBytes(data.Length);
if (BitConverter.IsLittleEndian)
Array.Reverse(lengthBytes, 0, lengthBytes.Length);
hash.cltej(lengthBytes, 0, lengthBytes.Length);
}
hash.cltej(data, 0, data.Length);
}
/// <summary>
/// Strips block padding whose last byte n gives the pad length; n must be between 1 and blockSize
/// and at most length, and the last n bytes must all equal n. E.g. with blockSize 8 and a tail of
/// 03 03 03, three bytes are removed; any mismatch throws.
/// </summary>
internal static byte[] plynz(byte[] data, int length, int blockSize) {
int padding = data[length - 1];
if (padding == 0 || padding > blockSize || padding > length)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53593));
for (int index = 2; index <= padding; index++) {
if (data[length - index] != padding)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53593));
}
byte[] result = new byte[length - padding];
Array.Copy(data, 0, result, 0, result.Length);
return result;
}
/// <summary>
/// Key and IV are both required before a transform is created.
/// </summary>
private static void InitializeCipher(rshtq cipher, byte[] key, byte[] iv) {
if (key == null)
throw new System.ArgumentNullException(bg.ck(22048));
if (iv == null)
throw new System.ArgumentNullException(bg.ck(53561));
cipher.ykccs(key);
cipher.nnown(iv);
}
/// <summary>
/// Decrypts all of data; see DecryptCore for the null-cipher case.
/// </summary>
internal static byte[] vxutj(byte[] data, byte[] key, byte[] iv, rshtq cipher) {
return DecryptCore(data, 0, data.Length, key, iv, cipher);
}
/// <summary>
/// A null cipher returns data unchanged, without applying offset and count. Otherwise the cipher is
/// keyed, the range is decrypted in one TransformFinalBlock, and the transform is disposed
/// afterwards.
/// </summary>
private static byte[] DecryptCore(byte[] data, int offset, int count, byte[] key, byte[] iv, rshtq cipher) {
if (cipher == null)
return data;
InitializeCipher(cipher, key, iv);
System.Security.Cryptography.ICryptoTransform decryptor = cipher.izeda();
try {
return decryptor.TransformFinalBlock(data, offset, count);
} finally {
if (decryptor != null) {
decryptor.Dispose();
}
}
}
/// <summary>
/// Encrypts all of data; a null cipher returns it unchanged, as in EncryptCore.
/// </summary>
internal static byte[] legtf(byte[] data, byte[] key, byte[] iv, rshtq cipher) {
return EncryptCore(data, 0, data.Length, key, iv, cipher);
}
private static byte[] EncryptCore(byte[] data, int offset, int count, byte[] key, byte[] iv, rshtq cipher) {
if (cipher == null)
return data;
InitializeCipher(cipher, key, iv);
System.Security.Cryptography.ICryptoTransform encryptor = cipher.flhlc();
try {
return encryptor.TransformFinalBlock(data, offset, count);
} finally {
if (encryptor != null) {
encryptor.Dispose();
}
}
}
/// <summary>
/// Creates the bg.ck(6380) cipher with CBC, PKCS7 padding and a 192-bit key, and takes the IV from
/// fqajk after ltwft. The key is set from PBKDF1 with MD5 over the password, salted with that IV,
/// one iteration. The IV is returned for the PEM header, and LoadCore salts with the first 8 IV
/// bytes.
/// </summary>
private static byte[] EncryptOpenSshLegacy(byte[] data, StringOrByteArray password, out byte[] iv) {
using (rshtq cipher = new rshtq(bg.ck(6380))) {
cipher.lmyhl = System.Security.Cryptography.CipherMode.CBC;
cipher.atppe = System.Security.Cryptography.PaddingMode.PKCS7;
cipher.lcnfy = 192;
cipher.ltwft();
iv = cipher.fqajk();
using (PBKDF1 deriver = new PBKDF1(OpenSslKeyDerivationHash, password, iv, 1)) {
cipher.uhurd(deriver);
using (System.Security.Cryptography.ICryptoTransform encryptor = cipher.flhlc()) {
return encryptor.TransformFinalBlock(data, 0, data.Length);
}
}
}
}
/// <summary>
/// Accepts the outer element only if fcgca.jkthr finds its tag matches ydwri.ghauf.
/// </summary>
void xhzls.egoam(ydwri tag, bool constructed, int index) {
fcgca.jkthr(ydwri.ghauf, tag, constructed);
}
/// <summary>
/// Supplies the target object for each child in order: index 0 version, 1 a fresh algorithm, and 2
/// the private key bytes, which sets privateKeyRead. Indexes 65536 and 65537 give the optional
/// attributes and public key, wrapped in hvhvh with tag numbers 0 and 1. Other indexes return null.
/// </summary>
xhzls xhzls.rledk(ydwri tag, bool constructed, int index) {
switch (index) {
case 0:
return version;
case 1:
keyAlgorithm = new ltose( );
return keyAlgorithm;
case 2:
privateKeyRead = true;
return privateKey;
case 65536:
attributes = new gjesq( );
return new hvhvh(attributes, 0, ydwri.pundl);
case 65537:
publicKeyBits = new zvujo( );
return new hvhvh(publicKeyBits, 1, ydwri.qabpg);
default:
return null;
}
}
void xhzls.vszwr(byte[] data, int offset, int count) {
}
/// <summary>
/// Runs after parsing: the algorithm and private key elements are mandatory, while attributes and
/// public key may be absent.
/// </summary>
void xhzls.qqtyr( ) {
if (keyAlgorithm == null)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53564));
if (!privateKeyRead)
throw new System.Security.Cryptography.CryptographicException(bg.ck(53747));
}
/// <summary>
/// Writes the elements in the order rledk reads them; attributes are written only when present, and
/// public key bits only when present and the algorithm is not bg.ck(28978), the ED25519 identifier
/// set by LoadEd25519.
/// </summary>
void xhzls.xshbp(qiytt writer) {
CheckKey( );
List<xhzls> items = new List<xhzls>( );
items.Add(version);
items.Add(keyAlgorithm);
items.Add(privateKey);
if (attributes != null)
items.Add(new hvhvh(attributes, 0, ydwri.pundl));
if (publicKeyBits != null && keyAlgorithm.ojvdn.coxkm != bg.ck(28978))
items.Add(new hvhvh(publicKeyBits, 1, ydwri.qabpg));
writer.qknqc(items);
}
/// <summary>
/// Helpers that write SSH-encoded fields to a stream, used for the PuTTY blobs.
/// </summary>
private abstract class SshEncoder {
internal static void WriteString(System.IO.Stream stream, string value) {
byte[] data = qhzro.evpra.GetBytes(value);
WriteBlob(stream, data, 0, data.Length);
}
/// <summary>
/// A field is a 4-byte big-endian count followed by the bytes.
/// </summary>
internal static void WriteBlob(System.IO.Stream stream, byte[] data, int offset, int count) {
WriteUInt32(stream, (uint)count);
stream.Write(data, offset, count);
}
/// <summary>
/// Most significant byte first, e.g. 300 is written as 00 00 01 2C.
/// </summary>
public static void WriteUInt32(System.IO.Stream stream, uint value) {
stream.WriteByte((byte)((value >> 24) & 0xff));
stream.WriteByte((byte)((value >> 16) & 0xff));
stream.WriteByte((byte)((value >> 8) & 0xff));
stream.WriteByte((byte)(value & 0xff));
}
/// <summary>
/// A leading zero byte is added when the top bit is set, so the value stays positive: 80 01 is
/// written with length 3 as 00 80 01, and 7F 01 with length 2 as is. Empty data becomes length 1
/// and a single zero byte.
/// </summary>
public static void WriteMPInt(System.IO.Stream stream, byte[] data) {
int length = data.Length;
if (length == 0 || data[0] >= 128) {
WriteUInt32(stream, (uint)(length + 1));
stream.WriteByte(0);
} else {
WriteUInt32(stream, (uint)length);
}
if (data != null)
stream.Write(data, 0, data.Length);
}
}
/// <summary>
/// Key file formats detected while loading: fdklt is PuTTY text, qawig PEM with optional encryption
/// headers, iwiob plain and arppj encrypted PKCS#8, ntgap the format OpenSshPrivateKeyFormat reads,
/// and gyitj a bare EC private key; bwdvg and ejjea can come from oghza but LoadCore rejects them.
/// </summary>
internal enum msrap : int {
bwdvg = 0,
qawig = 1,
iwiob = 2,
arppj = 3,
fdklt = 4,
ntgap = 5,
gyitj = 6,
ejjea = 7,
}
}
}
