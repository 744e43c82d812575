/*
 * Writes a ylfei as up to four numeric version parts followed by a Version element, inside an
 * optional wrapper named by zimpc. Each numeric part has its own boolean flag, and the part is
 * written only when that flag is false. GetInstance uses the same zisuh fetch-or-register pattern,
 * keyed by namespace and name.
 */
using System.Xml;
using xxeeh;

namespace xxeeh;


internal class ServerVersionInfoSerializer : sqdeb<ylfei>
{
    public static ServerVersionInfoSerializer GetInstance(string elementName, string xmlNamespace)
    {
        var serializer = zisuh.wrqqn<ServerVersionInfoSerializer>(xmlNamespace + "/" + elementName);
        if (serializer == null)
        {
            serializer = new ServerVersionInfoSerializer(elementName, xmlNamespace);
            zisuh.gbcdu(serializer);
        }

        return serializer;
    }

    public ServerVersionInfoSerializer(string elementName, string xmlNamespace)
        : base(elementName, xmlNamespace)
    {
    }

    public override void mrrhq(XmlWriter _xmlWriter, ylfei _value)
    {
        if (zimpc != null) _xmlWriter.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);

        // For example, with ttgrq false and lsmqc true, MajorVersion is written from vqezd but
        // MinorVersion is skipped, whatever value nnvom holds.
        if (!_value.ttgrq)
            ylrii.kivny(_xmlWriter, _value.vqezd, "MajorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);

        if (!_value.lsmqc) ylrii.kivny(_xmlWriter, _value.nnvom, "MinorVersion", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);

        if (!_value.queav)
            ylrii.kivny(_xmlWriter, _value.tvgou, "MajorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);

        if (!_value.cpuct)
            ylrii.kivny(_xmlWriter, _value.qygoq, "MinorBuildNumber", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);

        // Version is written every time, after the numeric parts. The element order is therefore
        // MajorVersion, MinorVersion, MajorBuildNumber, MinorBuildNumber, then Version.
        ylrii.zvqnb(_xmlWriter, _value.oqgeo, "Version", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);

        if (zimpc != null) _xmlWriter.WriteEndElement();
    }
}
