/*
 * Writes an empty XML element named by the serializer's local name and namespace, taking one
 * cached serializer per name pair.
 */
using System.Xml;
namespace ojajd 
 { 
internal class EmptyElementSerializer : umjqr
{
    public static EmptyElementSerializer GetInstance(string namespaceUri, string localName)
    {
        EmptyElementSerializer a = dmgng.nvwcg<EmptyElementSerializer>(localName + "/" + namespaceUri);
        if (a == null)
        {
            a = new EmptyElementSerializer(namespaceUri, localName);
            dmgng.kgqki(a);
        }
        return a;
    }

    public EmptyElementSerializer(string namespaceUri, string localName)
      : base(namespaceUri, localName)
    {
    }

    public void Write(XmlWriter writer, qzkgb value)
    {
        // When the local name is null the method writes nothing; otherwise the start and end calls
        // yield one empty element.
        if (kjijm != null)
        {
            writer.WriteStartElement(dccey.puvvh(epsol), kjijm, epsol);
        }
        if (kjijm != null)
        {
            writer.WriteEndElement();
        }
    }
}
}
