/*
 * Writes a FormatSettings value as XML holding one Format enum element, optionally wrapped, and
 * reuses serializers through a shared cache.
 */
using System.Xml;

namespace Rebex.Net.Ews;

internal class FormatSerializer : EwsSerializer
{
    public static FormatSerializer GetInstance(string name, string ns)
    {
        // The lookup key is the namespace, a slash, then the name, so name "X" in namespace "N" is
        // looked up as "N/X".
        FormatSerializer serializer = SerializerCache.Find<FormatSerializer>(ns + "/" + name);
        if (serializer == null)
        {
            serializer = new FormatSerializer(name, ns);
            SerializerCache.Add(serializer);
        }
        return serializer;
    }

    public FormatSerializer(string name, string ns) : base(name, ns)
    {
    }

    public void Write(XmlWriter writer, FormatSettings value)
    {
        // With a null element name, Format is written into the caller's open element, unwrapped.
        if (ElementName != null)
        {
            writer.WriteStartElement(NamespacePrefixes.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
        }

        XmlValueWriter.WriteEnumElement(writer, value.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", EnumWriteMode.Default);

        if (ElementName != null)
        {
            writer.WriteEndElement();
        }
    }
}
