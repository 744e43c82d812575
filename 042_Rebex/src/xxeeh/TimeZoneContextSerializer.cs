/*
 * Writes an nczix inside an optional wrapper named by zimpc. Its lnftd value is passed to a crkdm
 * serializer obtained for the TimeZoneDefinition element in the Exchange types namespace.
 * GetInstance reuses the instance zisuh holds for the namespace and name key, or builds and
 * registers a new one.
 */
using System.Xml;
using xxeeh;

namespace xxeeh;


internal class TimeZoneContextSerializer : sqdeb<nczix>
{
    private crkdm timeZoneDefinitionSerializer;

    public static TimeZoneContextSerializer GetInstance(string elementName, string xmlNamespace)
    {
        var serializer = zisuh.wrqqn<TimeZoneContextSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null)
        {
            serializer = new TimeZoneContextSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }

        return serializer;
    }

    public TimeZoneContextSerializer(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
    {
    }

    public override void mrrhq(XmlWriter _xmlWriter, nczix _value)
    {
        if (zimpc != null) _xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);

        if (_value.lnftd != null)
        {
            // The child serializer is fetched again on each write and stored in the field. A null
            // lnftd leaves the wrapper empty, or writes nothing at all when there is no wrapper.
            timeZoneDefinitionSerializer = crkdm.scodz("TimeZoneDefinition", "http://schemas.microsoft.com/exchange/services/2006/types");
            timeZoneDefinitionSerializer.mrrhq(_xmlWriter, _value.lnftd);
        }

        if (zimpc != null) _xmlWriter.WriteEndElement();
    }
}
