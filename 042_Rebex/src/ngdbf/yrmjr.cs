/*
 * Serializes an mlkhg as XML, inside a wrapper element named by txpxi when that is set. The
 * runtime type of value.pclhp decides which writer emits the field reference: IndexedFieldURI,
 * ExtendedFieldURI or FieldURI. The chosen writer is fetched on each call and kept in a field.
 */
using System.Xml;
namespace ngdbf
{
    internal class yrmjr:jtqdp
{
pcvhp indexedFieldUriWriter=null;
seaoa extendedFieldUriWriter=null;
mbjxr fieldUriWriter=null;
public static yrmjr yduby(string name, string ns)
{
yrmjr res=iyfyl.aworw<yrmjr>(ns  +"/"+  name);
if (res==null)
{
res=new yrmjr (name,ns );
iyfyl.xywnk(res );
}
return res;
}
public yrmjr (string _Title,string _Schema):base(_Title,_Schema )
{
}
public void neevx(XmlWriter writer,mlkhg value)
{
if (txpxi!= null)
{
writer.WriteStartElement(tufbg.txwsu(usmfv),txpxi,usmfv);
}
if (value.pclhp != null)
{
// These are exact type comparisons, so a subclass of dnexa, pbxit or ecfhu matches no branch and
// only the wrapper, if any, is written.
if(value.pclhp.GetType() == typeof(dnexa))
{
indexedFieldUriWriter=pcvhp.yqtmo("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
indexedFieldUriWriter.zfycb(writer,(dnexa)value.pclhp);
}
if(value.pclhp.GetType() == typeof(pbxit))
{
extendedFieldUriWriter=seaoa.toxcx("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
extendedFieldUriWriter.zfycb(writer,(pbxit)value.pclhp);
}
if(value.pclhp.GetType() == typeof(ecfhu))
{
fieldUriWriter=mbjxr.pqzdr("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
fieldUriWriter.zfycb(writer,(ecfhu)value.pclhp);
}
}
if (txpxi!= null)
{
writer.WriteEndElement();
}
}
}
}
