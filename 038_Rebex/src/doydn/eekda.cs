/*
 * Holds a content type and an optional qofwh content, built from an lqctp or read child by child
 * through nqprr. When written, the content is wrapped in rkbhc with index 0. When the content is
 * detached, only the type is kept.
 */
namespace doydn;
internal class eekda:nqprr {
private cqvmj contentType;
private qofwh content;
public eekda() {}
public eekda(lqctp contentInfo,bool detached) {
// A null lqctp gives the PKCS#7 data OID (1.2.840.113549.1.7.1) and leaves content null.
if(contentInfo==null) {contentType=new cqvmj("1.2.840.113549.1.7.1");}
else {
contentType=new cqvmj(contentInfo.ilwse);
// Detached content stays null, so zxplz writes only the content type.
if(detached) {return;}
content=contentInfo.lqfae();
}
}
public cqvmj eextt {get{return contentType;}}
public qofwh itixw() {return content;}
public void nthfh(qofwh content) {
this.content=content;
}
public eekda otrkc() {
eekda copy=new eekda();
copy.contentType=contentType;
// Only the content goes through eszun; contentType is assigned to the copy as it is.
if(content!=null) {copy.content=content.eszun();}
return copy;
}
void nqprr.rxcju(nsxyi level,bool isDefinedLength,int tag) {jxafg.znwfy(nsxyi.pumhy,level,isDefinedLength);}
nqprr nqprr.pkbok(nsxyi level,bool isDefinedLength,int tag) {
switch(tag) {
case 0:contentType=new cqvmj();return contentType;
case 65536:content=new qofwh();return new rkbhc(content,0);
}
return null;
}
void nqprr.opepz(byte[] buffer,int index,int count) {}
/// <summary>
/// Only the content type is required after reading; a missing content is accepted.
/// </summary>
void nqprr.zcczb() {if(contentType==null) {throw new System.Security.Cryptography.CryptographicException("CMS: The ContentType was not read");}}
void nqprr.zxplz(lrzpm w) {
if(content==null) {w.ouuyx(new nqprr[] {contentType});}
else {w.ouuyx(new nqprr[] {contentType,new rkbhc(content,0)});}
}
}
