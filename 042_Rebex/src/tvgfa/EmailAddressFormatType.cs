/*
 * Keeps one shared instance per namespace and type name in a registry, and writes an email address
 * format value as a Format XML element, wrapped in a root element when one is set.
 */
using System.Xml;
using Rebex;

namespace tvgfa {
/// <summary>Auto-generated class that represents EmailAddressFormatType XML type.</summary>
internal class EmailAddressFormatType: SchemaType {

public static EmailAddressFormatType GetInstance( string ntype, string aurn)
{
// The lookup key joins namespace and name, so "u" and "t" give "u/t".
EmailAddressFormatType entity = SchemaTypeRegistry.Find<EmailAddressFormatType>(aurn + "/" + ntype);
if (entity == null)
{
entity = new EmailAddressFormatType( ntype, aurn);
// Registering lets later calls with the same pair return this same object.
SchemaTypeRegistry.Register(entity);
}
return entity;
}
    
public EmailAddressFormatType ( string ntype, string aurn) : base ( ntype, aurn)
{
}


public void Write( System.Xml.XmlWriter w, EmailAddressFormatData value )
{
// Both checks test the same field, so the start and end tags stay paired.
if (rootElementName != null)
w.WriteStartElement(NamespacePrefixes.GetPrefix(rootNamespace), rootElementName, rootNamespace);
XmlWriterHelper.WriteEnum( w, value.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", XmlNodeKind.Element );
if (rootElementName != null)
w.WriteEndElement();
}

} // EmailAddressFormatType class


} // tvgfa namespace
