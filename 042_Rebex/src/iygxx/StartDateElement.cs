/*
 * Looks up or creates one shared instance per namespace and local name, and writes a value's iogfv
 * as StartDate, wrapped in an outer element when ckpup is non-null.
 */
using System.Xml;

namespace iygxx
{
internal class StartDateElement:fcrvq
{
public static StartDateElement GetOrCreate(string localName,string namespaceUri)
{
// The lookup key joins the namespace and the name, e.g. "urn:a" and "b" give "urn:a/b".
StartDateElement element=lvzpn.ozsxj<StartDateElement>(namespaceUri+"/"+localName);
if(element!=null)
return element;
else
{
element=new StartDateElement(localName,namespaceUri);
lvzpn.yptgy(element);
return element;
}
}

public StartDateElement(string localName,string namespaceUri):base(localName,namespaceUri)
{
}

public void Write(XmlWriter writer,kipgz value)
{
if(ckpup!=null)
writer.WriteStartElement(cjbdg.jgccc(abskx),ckpup,abskx);
jzsjk.rszzo(writer,value.iogfv,"StartDate","http://schemas.microsoft.com/exchange/services/2006/types",nfifo.jkzue);
// This repeats the earlier null check, so an end tag is written only when a start tag was written
// above.
if(ckpup!=null)
writer.WriteEndElement();
}
}
}
