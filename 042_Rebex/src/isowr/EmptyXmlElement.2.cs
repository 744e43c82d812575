/*
 * Keeps one EmptyXmlElement per namespace and name, creating and registering it on first request,
 * and writes it as an element with no content.
 */
namespace isowr;

internal class EmptyXmlElement : muxni
{
    public static EmptyXmlElement GetOrCreate(string name, string ns)
    {
        // The lookup key joins namespace and name with a slash, e.g. "urn:a" and "b" give
        // "urn:a/b".
        EmptyXmlElement element = yfhnt.gxscx<EmptyXmlElement>(ns + "/" + name);
        if (element == null)
        {
            element = new EmptyXmlElement(name, ns);
            // Registering it lets later calls with the same pair return this instance.
            yfhnt.vaoey(element);
        }
        return element;
    }

    public EmptyXmlElement(string name, string ns)
        : base(name, ns)
    {
    }

    public void WriteTo(System.Xml.XmlWriter writer, rjnbc context)
    {
        // When bmjeo is null, nothing is written.
        if (bmjeo != null)
        {
            writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp);
        }
        if (bmjeo != null)
        {
            writer.WriteEndElement();
        }
    }
}
