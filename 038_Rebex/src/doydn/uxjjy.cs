/*
 * Holds a content type, an ixajq encryption algorithm and a qofwh of encrypted content, built from
 * an lqctp or read through nqprr. When read, the content from tag 65536 is wrapped in stviu with
 * nsxyi.qpgvv. When written, it is wrapped in aqphx inside stviu with nsxyi.pumhy, and it is left
 * out when absent.
 */
namespace doydn;
internal class uxjjy:nqprr {
private cqvmj contentType;
private ixajq encryptionAlgorithm;
private qofwh encryptedContent;
public uxjjy() {}
/// <summary>
/// The content comes from lqfae, which also clears the lqctp's yzicf cache.
/// </summary>
public uxjjy(lqctp contentInfo,ixajq encryptionAlgorithm) {
this.contentType=new cqvmj(contentInfo.ilwse);
this.encryptedContent=contentInfo.lqfae();
this.encryptionAlgorithm=encryptionAlgorithm;
}
/// <summary>
/// The algorithm is passed on unchanged; only encryptedContent is duplicated with eszun, so it must
/// be set.
/// </summary>
public uxjjy dvkjh(){return new uxjjy {contentType=contentType,encryptionAlgorithm=encryptionAlgorithm,encryptedContent=encryptedContent.eszun()};}
public cqvmj npimg {get{return contentType;}}
public ixajq ygcmg {get{return encryptionAlgorithm;}}
internal qofwh dhbfj() {return encryptedContent;}
void nqprr.rxcju(nsxyi level,bool isDefinedLength,int tag) {jxafg.znwfy(nsxyi.pumhy,level,isDefinedLength);}
nqprr nqprr.pkbok(nsxyi level,bool isDefinedLength,int tag) {
switch(tag) {
case 0:contentType=new cqvmj();return contentType;
case 1:encryptionAlgorithm=new ixajq();return encryptionAlgorithm;
case 65536:{encryptedContent=new qofwh();return new stviu(encryptedContent,0,nsxyi.qpgvv);}
}
return null;
}
void nqprr.opepz(byte[] buffer,int index,int count) {}
/// <summary>
/// Encrypted content is optional; only the type and the algorithm are required.
/// </summary>
void nqprr.zcczb() {
if(contentType==null) {throw new System.Security.Cryptography.CryptographicException("CMS: The ContentType was not read");}
if(encryptionAlgorithm==null) {throw new System.Security.Cryptography.CryptographicException("CMS: The ContentEncryptionAlgorithm was not read");}
}
void nqprr.zxplz(lrzpm w) {
if(encryptedContent==null) {w.ouuyx(new nqprr[] {contentType,encryptionAlgorithm});}
else {w.ouuyx(new nqprr[] {contentType,encryptionAlgorithm,new stviu(new aqphx(encryptedContent),0,nsxyi.pumhy)});}
}
internal pvfef ntdyb() {return encryptionAlgorithm.adhgc();}
}
