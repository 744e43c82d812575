/*
 * Writes an fqpkm inside an optional wrapper named by zimpc. Its ibwbx value is passed to an ynmya
 * serializer obtained for the ConnectingSID element in the Exchange types namespace. GetInstance
 * follows the same fetch-or-create-and-register pattern against zisuh, keyed by namespace, a
 * slash, then the element name.
 */
using System.Xml;
using xxeeh;

namespace xxeeh;


internal class ExchangeImpersonationSerializer : sqdeb<fqpkm>
{
    private ynmya connectingSidSerializer;

    public static ExchangeImpersonationSerializer GetInstance(string elementName, string xmlNamespace)
    {
        var serializer = zisuh.wrqqn<ExchangeImpersonationSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null)
        {
            serializer = new ExchangeImpersonationSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }

        return serializer;
    }

    public ExchangeImpersonationSerializer(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
    {
    }

    public override void mrrhq(XmlWriter _xmlWriter, fqpkm _value)
    {
        if (zimpc != null) _xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);

        if (_value.ibwbx != null)
        {
            // The ConnectingSID serializer is fetched again on every call that has an ibwbx and is
            // kept in the field. When ibwbx is null, no child element is written at all.
            connectingSidSerializer = ynmya.bjfou("ConnectingSID", "http://schemas.microsoft.com/exchange/services/2006/types");
            connectingSidSerializer.mrrhq(_xmlWriter, _value.ibwbx);
        }

        if (zimpc != null) _xmlWriter.WriteEndElement();
    }
}
