/*
 * Looks up an element name by namespace and local name, creating and registering one when the
 * lookup finds none, and writes it as an empty XML element.
 */
using System.Xml;
namespace mizgg{internal class ElementName:xrmtg{
/// <summary>
/// Lookup key is namespaceUri, "/", localName, e.g. "urn:x/item"; WriteElement writes start and end
/// back to back, and nothing when dxtod is null.
/// </summary>
public static ElementName GetOrCreate(string localName,string namespaceUri){ElementName name=qosqf.sxhwx<ElementName>(namespaceUri+"/"+localName);if(name==null){name=new ElementName(localName,namespaceUri);qosqf.riodz(name);}return name;}public ElementName(string localName,string namespaceUri):base(localName,namespaceUri){}public void WriteElement(System.Xml.XmlWriter writer,xojqi context){if(dxtod!=null){writer.WriteStartElement(zkqhb.wgatd(obrqc),dxtod,obrqc);}if(dxtod!=null){writer.WriteEndElement();}}}}
