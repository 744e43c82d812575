/*
 * Writes a wnlqy as up to two role lists inside an optional wrapper named by zimpc. UserRoles
 * comes from omegi and ApplicationRoles from ifzol, and each holds one Role element per item.
 * These two containers use the fixed prefix "t" instead of one computed by xhyby.ddnpf.
 * GetInstance fetches from or registers with zisuh under the namespace and name key.
 */
using System.Xml;
using xxeeh;

namespace xxeeh;


internal class ManagementRoleSerializer : sqdeb<wnlqy>
{
    public static ManagementRoleSerializer GetInstance(string elementName, string xmlNamespace)
    {
        var serializer = zisuh.wrqqn<ManagementRoleSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null)
        {
            serializer = new ManagementRoleSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }

        return serializer;
    }

    public ManagementRoleSerializer(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
    {
    }

    public override void mrrhq(XmlWriter _xmlWriter, wnlqy _value)
    {
        if (zimpc != null) _xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);

        // A null list leaves out its container completely, but an empty list still writes an empty
        // UserRoles element.
        if (_value.omegi != null)
        {
            _xmlWriter.WriteStartElement("t", "UserRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
            foreach (var item in _value.omegi)
                ylrii.zvqnb(_xmlWriter, item, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            _xmlWriter.WriteEndElement();
        }

        // ApplicationRoles follows the same rule and is always written after UserRoles, so the
        // element order is fixed.
        if (_value.ifzol != null)
        {
            _xmlWriter.WriteStartElement("t", "ApplicationRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
            foreach (var item in _value.ifzol)
                ylrii.zvqnb(_xmlWriter, item, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            _xmlWriter.WriteEndElement();
        }

        // The wrapper is closed only when it was opened above, which keeps start and end elements
        // balanced.
        if (zimpc != null) _xmlWriter.WriteEndElement();
    }
}
