/*
 * Writes a loffy's single euzty value as a Version element in the Exchange types namespace,
 * wrapped in an element named by zimpc when that is set. GetInstance returns the instance zisuh
 * holds for the namespace and name key, and creates and registers one when the lookup comes back
 * null.
 */
using System.Xml;
using xxeeh;

namespace xxeeh;


internal class RequestServerVersionSerializer : sqdeb<loffy>
{
    public static RequestServerVersionSerializer GetInstance(string elementName, string xmlNamespace)
    {
        var serializer = zisuh.wrqqn<RequestServerVersionSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null)
        {
            serializer = new RequestServerVersionSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }

        return serializer;
    }

    public RequestServerVersionSerializer(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
    {
    }

    public override void mrrhq(XmlWriter _xmlWriter, loffy _value)
    {
        if (zimpc != null) _xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);

        // euzty goes to ylrii.rjvsn with no null guard in front of it and with psgpe.bsajy as the
        // last argument. The string lists in the sibling serializers pass psgpe.yshws instead.
        ylrii.rjvsn(_xmlWriter, _value.euzty, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);

        if (zimpc != null) _xmlWriter.WriteEndElement();
    }
}
