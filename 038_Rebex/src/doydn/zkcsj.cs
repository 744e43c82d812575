/*
 * Holds the version, subject, public key info and a vszmu of attributes for the request in hjegt,
 * which sets them before signing or parses them from requestInfoData. A new instance starts at
 * version 0 with an empty attribute set. Reading assigns children by tag, and zcczb requires the
 * first three. Writing omits the attribute set when it is empty.
 */
namespace doydn;
internal class zkcsj:nqprr {
private riibw version;
private fhgfn subject;
private bmglm publicKeyInfo;
private vszmu attributes=new vszmu();
internal zkcsj() {version=new riibw(0);}
public dqukd soxkd {
get {return subject.hykgx;}
// A null value stores null; otherwise the dqukd is wrapped in a new fhgfn, whose base is built
// from dn.grkwq().
set {subject=value==null?(fhgfn)null:new fhgfn(value);}
}
public vszmu beokk {get {return attributes;}}
public bmglm frliy {
get {return publicKeyInfo;}
set {publicKeyInfo=value;}
}
void nqprr.rxcju(nsxyi level,bool isDefinedLength,int tag) {jxafg.znwfy(nsxyi.pumhy,level,isDefinedLength);}
nqprr nqprr.pkbok(nsxyi level,bool isDefinedLength,int tag) {
switch(tag) {
case 0:version=new riibw();return version;
case 1:subject=new fhgfn();return subject;
case 2:publicKeyInfo=new bmglm();return publicKeyInfo;
// Attributes fill the existing vszmu instead of a new one, so beokk keeps returning the same
// instance.
case 65536:return new stviu(attributes,0,nsxyi.thfgf);
}
return null;
}
void nqprr.opepz(byte[] buffer,int index,int count) {}
void nqprr.zcczb() {
if(version==null) {throw new System.Security.Cryptography.CryptographicException("CMS: The signer's info version was not read");}
if(subject==null) {throw new System.Security.Cryptography.CryptographicException("CMS: The signer's identifier was not read");}
if(publicKeyInfo==null) {throw new System.Security.Cryptography.CryptographicException("CMS: The signer's public key info was not read");}
// After the required checks, byjss runs on the key info and xzwyo on the attributes.
publicKeyInfo.byjss();
attributes.xzwyo();
}
void nqprr.zxplz(lrzpm w) {
if(attributes.Count==0) {w.ouuyx(new nqprr[] {version,subject,publicKeyInfo});}
else {w.ouuyx(new nqprr[] {version,subject,publicKeyInfo,new stviu(attributes,0,nsxyi.thfgf)});}
}
}
