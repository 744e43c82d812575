/*
 * Builds, signs, reads and writes a certificate request made of the zkcsj info, its encoded bytes
 * in requestInfoData, the ixajq algorithm and the boyjj signature. A new request takes a subject
 * and a bmglm key, and extensions can be added to the dhwqh. One of fybtu, selkv or pimhg then
 * signs it once; after that a further signing call throws. Byte input is parsed by jxafg.wxgqf,
 * with PEM text first turned into DER, and zcczb then rebuilds requestInfo, subjectName and
 * extensions. lawht and rflvu produce output only once a signature exists.
 */
namespace doydn;
public class hjegt:nqprr {
private zckqy requestInfoData;
private ixajq signatureAlgorithm;
private boyjj signature;
private zkcsj requestInfo;
private dqukd subjectName;
private dhwqh extensions;
public hjegt(dqukd subject,bmglm publicKey) {
if(subject==null) {throw new System.ArgumentNullException("subject");}
if(publicKey==null) {throw new System.ArgumentNullException("publicKey");}
requestInfo=new zkcsj();
requestInfo.soxkd=subject;
requestInfo.frliy=publicKey;
subjectName=subject;
extensions=new dhwqh();
}
public hjegt(byte[] request) {
if(request==null) {throw new System.ArgumentNullException("request");}
// An empty array is rejected before request[0] is read.
if(request.Length==0) {throw new System.ArgumentException("Value cannot be an empty string.","request");}
// Input whose first byte is not 0x30, the DER SEQUENCE tag, is treated as PEM text.
if(request[0]!=0x30) {request=DecodePem(request);}
jxafg.wxgqf(this,request);
}
/// <summary>
/// Accepts only bytes below 0x7f, framed by the certificate request armor lines; a single byte of
/// 0x7f or above anywhere in the input fails.
/// </summary>
private static byte[] DecodePem(byte[] request) {
for(int i=0;i<request.Length;i++) {
byte num=request[i];
if(num<0x7f) {continue;}
throw new System.Security.Cryptography.CryptographicException("Invalid DER data.");
}
string item=bxcsh.zgcvc.GetString(request,0,request.Length);
// Trailing NUL padding and surrounding whitespace are removed first, so the StartsWith and
// EndsWith checks see the armor lines at the very ends.
item=item.TrimEnd(new char[] {'\0'}).Trim();
// Only CRLF pairs are removed; any other whitespace left between base64 characters is skipped by
// Convert.FromBase64String.
item=item.Replace("\r\n",string.Empty);
string str="-----BEGIN CERTIFICATE REQUEST-----";
string str2="-----END CERTIFICATE REQUEST-----";
if(!item.StartsWith(str,System.StringComparison.Ordinal)) {throw new System.Security.Cryptography.CryptographicException("Invalid DER data.");}
if(!item.EndsWith(str2,System.StringComparison.Ordinal)) {throw new System.Security.Cryptography.CryptographicException("Invalid DER data.");}
// Keeps only the text between the armor lines, which are 35 and 33 characters long; e.g. a
// 100-character string gives Substring(35, 32).
item=item.Substring(str.Length,item.Length-str.Length-str2.Length);
// Malformed base64 is reported as a CryptographicException that wraps the FormatException.
try {return System.Convert.FromBase64String(item);}
catch(System.FormatException ex) {throw new System.Security.Cryptography.CryptographicException("Invalid DER data.",ex);}
}
private void EnsureSigned() {if(signature==null){throw new System.InvalidOperationException("The certificate request is not signed.");}}
public void lsbxh(string filePath) {
if(filePath==null) {throw new System.ArgumentNullException("filePath");}
// An unsigned request throws here, before hmslw.ewhva is called.
EnsureSigned();
using(System.IO.Stream stream=hmslw.ewhva(filePath)) {rflvu(stream);}
}
public void rflvu(System.IO.Stream stream) {
if(stream==null) {throw new System.ArgumentNullException("stream");}
// lawht runs before the writer is created, so an unsigned request throws before anything is
// written to the stream.
byte[] bytes=lawht();
using(System.IO.StreamWriter streamWriter=new System.IO.StreamWriter(new gwsns(stream,true))) {
streamWriter.WriteLine("-----BEGIN CERTIFICATE REQUEST-----");
uqtoo.nsdis(streamWriter,bytes);
streamWriter.WriteLine("-----END CERTIFICATE REQUEST-----");
}
}
/// <summary>
/// Verifies the signature without comparing the subject.
/// </summary>
public bool zsylk() {return hoymt(null);}
/// <summary>
/// Returns false if the signature over requestInfoData.dscdc fails to verify with the request's own
/// public key. It also returns false when dn is given and its ToString differs from the subject's.
/// Throws if the request is unsigned.
/// </summary>
public bool hoymt(dqukd dn) {
if(signature==null) {throw new System.InvalidOperationException("The certificate request is not signed.");}
using(rzujy verifier=new rzujy()) {
verifier.ieriv(requestInfo.frliy);
// The parameters are built the same way as in SignRequest, so ECDsa keys are checked with the Pkcs
// format.
if(!verifier.budcm(requestInfoData.dscdc,signature.mheua,CreateSignatureParameters(verifier.vqvdn))) {return false;}
}
if((dn!=null)&&(requestInfo.soxkd.ToString()!=dn.ToString())) {return false;}
return true;
}
/// <summary>
/// Signs with a new rzujy loaded with key; the signer is disposed once signing ends.
/// </summary>
public void fybtu(jnnmp key,Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm) {
if(key==null) {throw new System.ArgumentNullException("key");}
// A request that already holds a signature, whether signed here or read, is read-only.
if(signature!=null) {throw new System.InvalidOperationException("The operation is not allowed when the object is read-only.");}
using(rzujy signer=new rzujy()) {
signer.vvksy(key);
signatureAlgorithm=signer.hswdd(hashAlgorithm);
SignRequest(signer);
}
}
/// <summary>
/// Uses the caller's rzujy and leaves its disposal to the caller.
/// </summary>
public void selkv(rzujy algorithm,Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm) {
if(algorithm==null) {throw new System.ArgumentNullException("algorithm");}
if(signature!=null) {throw new System.InvalidOperationException("The operation is not allowed when the object is read-only.");}
signatureAlgorithm=algorithm.hswdd(hashAlgorithm);
SignRequest(algorithm);
}
public void pimhg(System.Security.Cryptography.AsymmetricAlgorithm algorithm,Rebex.Security.Certificates.SignatureHashAlgorithm hashAlgorithm) {
if(algorithm==null) {throw new System.ArgumentNullException("algorithm");}
if(signature!=null) {throw new System.InvalidOperationException("The operation is not allowed when the object is read-only.");}
// The signer from ffjgr is disposed in finally, even if signing throws.
rzujy signer=rzujy.ffjgr(algorithm,false);
try {
signatureAlgorithm=signer.hswdd(hashAlgorithm);
SignRequest(signer);
}
finally {
if(signer!=null) {((System.IDisposable)signer).Dispose();}
}
}
/// <summary>
/// Packs any extensions into an extension request attribute (1.2.840.113549.1.9.14), encodes
/// requestInfo and keeps those exact bytes in requestInfoData. It then signs the same bytes, so
/// hoymt later verifies precisely what was signed.
/// </summary>
private void SignRequest(rzujy algorithm) {
// With no extensions, no attribute is added.
if(extensions.Count>0) {
byte[] bytes=lrzpm.syuuw(extensions);
byte[][] values=new byte[][] {bytes};
bgcpx item=new bgcpx(new fhtbn("1.2.840.113549.1.9.14"),values);
requestInfo.beokk.Add(item);
}
// Both collections get xzwyo before requestInfo is encoded, as they also do after reading.
extensions.xzwyo();
requestInfo.beokk.xzwyo();
byte[] bytes2=lrzpm.syuuw(requestInfo);
requestInfoData=new zckqy(bytes2);
pnsbr parameters=CreateSignatureParameters(algorithm.vqvdn);
byte[] signatureData=algorithm.bhadg(bytes2,parameters);
// Setting signature marks the request as signed and blocks any further signing.
signature=new boyjj(signatureData,0);
}
/// <summary>
/// jjecy comes from signatureAlgorithm.rilrw(true); only ECDsa keys also set tojzn to Pkcs.
/// </summary>
private pnsbr CreateSignatureParameters(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId keyAlgorithm) {
pnsbr parameters=new pnsbr();
parameters.jjecy=signatureAlgorithm.rilrw(true);
if(keyAlgorithm==Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa) {
parameters.tojzn=Rebex.Security.Cryptography.SignatureFormat.Pkcs;
}
return parameters;
}
public bmglm bnycf{get{return requestInfo.frliy;}}
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
[System.ComponentModel.Browsable(false)]
[System.Obsolete("This property has been deprecated and will be removed. Use PublicKey property instead.",true)]
public uiyzo zdyhi{get{throw new System.NotSupportedException();}}
public dqukd nricp{get{return subjectName;}}
public string[] nubaf() {
kvmsj extension=null;
for(int i=0;i<extensions.Count;i++) {
if(extensions[i].eupyf!="2.5.29.17") {continue;}
extension=extensions[i];
break;
}
if(extension==null) {return null;}
zeatj altNames=new zeatj();
jxafg.wxgqf(altNames,extension.nqkhs);
System.Collections.ArrayList arrayList=new System.Collections.ArrayList();
string[] names=altNames.pcgks(mnxxe.kpkru);
for(int i=0;i<names.Length;i++) {
string item=names[i];
arrayList.Add(item);
}
System.Net.IPAddress[] addresses=altNames.jcfml();
for(int i=0;i<addresses.Length;i++) {
System.Net.IPAddress iPAddress=addresses[i];
arrayList.Add(iPAddress.ToString());
}
if(arrayList.Count==0) {return null;}
return (string[])arrayList.ToArray(typeof(string));
}
public vszmu rgrfq {get{return requestInfo.beokk;}}
public dhwqh sipok {get{return extensions;}}
public byte[] lawht() {
EnsureSigned();
return lrzpm.syuuw(this);
}
void nqprr.rxcju(nsxyi level,bool isDefinedLength,int tag) {jxafg.znwfy(nsxyi.pumhy,level,isDefinedLength);}
/// <summary>
/// Children are read in order: tag 0 gives the info bytes, tag 1 the algorithm and tag 2 the
/// signature; any other tag returns null.
/// </summary>
nqprr nqprr.pkbok(nsxyi level,bool isDefinedLength,int tag) {
switch(tag) {
case 0:requestInfoData=new zckqy();return requestInfoData;
case 1:signatureAlgorithm=new ixajq();return signatureAlgorithm;
case 2:signature=new boyjj();return signature;
}
return null;
}
void nqprr.opepz(byte[] buffer,int index,int count) {}
/// <summary>
/// All three parts must have been read; the info bytes are then parsed into requestInfo, and the
/// subject and extensions are derived from it.
/// </summary>
void nqprr.zcczb() {
if(requestInfoData==null) {throw new System.Security.Cryptography.CryptographicException("CertificateRequest: CertificationRequestInfo structure was not read");}
if(signatureAlgorithm==null) {throw new System.Security.Cryptography.CryptographicException("CertificateRequest: AlgorithmIdentifier structure was not read");}
if(signature==null){throw new System.Security.Cryptography.CryptographicException("CertificateRequest: Missing signature");}
requestInfo=new zkcsj();
jxafg.wxgqf(requestInfo,requestInfoData.dscdc);
subjectName=requestInfo.soxkd.zyxum();
using(System.Collections.Generic.IEnumerator<bgcpx> enumerator=requestInfo.beokk.upzya()) {
while(enumerator.MoveNext()) {
bgcpx current=enumerator.Current;
// Skips attributes other than the extension request, and those with no values; only the first
// value is used.
if((current.tuzwl.hwhqq!="1.2.840.113549.1.9.14")||(current.oclzh.Count==0)) {continue;}
byte[] bytes=current.oclzh[0];
// If several extension request attributes are present, the last one read replaces the earlier
// ones.
extensions=new dhwqh(bytes);
extensions.xzwyo();
}
}
// Without such an attribute, extensions starts empty, so sipok is not null after reading.
extensions=extensions??new dhwqh();
}
/// <summary>
/// Writes the stored info bytes rather than a new encoding of requestInfo, so the output matches
/// what was signed or read.
/// </summary>
void nqprr.zxplz(lrzpm w) {w.ouuyx(new nqprr[] {requestInfoData,signatureAlgorithm,signature});}
}
