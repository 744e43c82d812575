/*
 * Serializes a kbxru as XML, writing value.dvaer as an "Order" element in the Exchange Web
 * Services types namespace, inside an optional wrapper element named by txpxi.
 */
using System.Xml;
namespace ngdbf
{
    internal class buith:jtqdp
{
public static buith bznyf(string name, string ns)
{
buith res=iyfyl.aworw<buith>(ns  +"/"+  name);
// If nothing is found under the key ns + "/" + name, a new instance is created and passed to
// iyfyl.xywnk.
if (res==null)
{
res=new buith (name,ns );
iyfyl.xywnk(res );
}
return res;
}
public buith (string _Title,string _Schema):base(_Title,_Schema )
{
}
public void gxpzb(XmlWriter writer,kbxru value)
{
if (txpxi!= null)
{
writer.WriteStartElement(tufbg.txwsu(usmfv),txpxi,usmfv);
}
dmhpf.bjewg(writer,value.dvaer,"Order","http://schemas.microsoft.com/exchange/services/2006/types",mshqf.igdhi);
if (txpxi!= null)
{
writer.WriteEndElement();
}
}
}
}
