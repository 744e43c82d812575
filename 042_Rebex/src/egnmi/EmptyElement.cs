using tcsnc;
using tpnfq;
using tykan;

namespace egnmi
{
// Describes an XML element that is written without content.
internal class EmptyElement : jmdco
{
// Gets the shared element definition or creates and registers it if it doesn't exist.
public static EmptyElement GetOrCreate(string localName, string namespaceUri)
{
// Key joins namespace and local name with "/".
EmptyElement element = hjmdz.rpvya<EmptyElement>(namespaceUri + "/" + localName);
if (element == null)
{
element = new EmptyElement(localName, namespaceUri);
hjmdz.vejmt(element);
}

return element;
}

public EmptyElement(string localName, string namespaceUri)
: base(localName, namespaceUri)
{ }

public void Write(System.Xml.XmlWriter writer, wphuv context)
{
if (qxrnk != null)
writer.WriteStartElement(pbqyj.cezvz(mrlut), qxrnk, mrlut);

// Matches the start check, so no end tag is written without a start; a null qxrnk writes nothing.
if (qxrnk != null)
writer.WriteEndElement();
}

}
}
