/*
 * Pairs a content type OID with content held in a qofwh, defaulting to the PKCS#7 data type
 * (1.2.840.113549.1.7.1). Public constructors reject null arguments; internal ones wrap an
 * existing qofwh, a gqgct or an empty array. yzicf caches the bytes from eugpb. Every member that
 * hands out the qofwh, or a view or stream of it, clears that cache, so the next yzicf read
 * fetches fresh bytes.
 */
namespace doydn;
public class lqctp {
private readonly fhtbn contentTypeOid;
private readonly qofwh contentData;
private byte[] contentBytes;
public lqctp(byte[] content)
: this(new fhtbn("1.2.840.113549.1.7.1"),content) {}
public lqctp(fhtbn contentType,byte[] content) {
if(contentType==null) {throw new System.ArgumentNullException("contentType");}
if(content==null) {throw new System.ArgumentNullException("content");}
this.contentTypeOid=contentType;
this.contentData=new qofwh(content);
}
/// <summary>
/// Keeps the given qofwh itself instead of building a new one from bytes.
/// </summary>
internal lqctp(fhtbn contentType,qofwh content) {
if(contentType==null) {throw new System.ArgumentNullException("contentType");}
if(content==null) {throw new System.ArgumentNullException("content");}
this.contentTypeOid=contentType;
this.contentData=content;
}
internal lqctp(gqgct content) {
this.contentTypeOid=new fhtbn("1.2.840.113549.1.7.1");
this.contentData=new qofwh(content);
}
internal lqctp() {
contentTypeOid=new fhtbn("1.2.840.113549.1.7.1");
contentData=new qofwh(new byte[0]);
}
public fhtbn ilwse {get{return contentTypeOid;}}
[System.Obsolete("This property has been deprecated. Please use ToArray() method instead.",false)]
[System.ComponentModel.Browsable(false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
public byte[] yzicf{get{if(contentBytes==null) {contentBytes=contentData.eugpb();}return contentBytes;}}
/// <summary>
/// Unlike yzicf, this calls eugpb on every call and caches nothing.
/// </summary>
public byte[] jftic() {return contentData.eugpb();}
public void cwsfl(System.IO.Stream stream) {contentData.viten(stream);}
internal ztxaa<byte> uehzz() {
contentBytes=null;
return contentData.mtayv();
}
/// <summary>
/// eekda and uxjjy take the content through this method and keep the returned qofwh.
/// </summary>
internal qofwh lqfae() {
contentBytes=null;
return contentData;
}
internal void jwmlc(System.Action<byte[],int> action) {
contentBytes=null;
contentData.kgkkw(action);
}
public System.IO.Stream vodau() {
contentBytes=null;
return contentData.imosp();
}
}
