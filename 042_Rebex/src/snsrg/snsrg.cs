/*
 * Two XML serializers, each obtained through GetInstance, which returns the instance lqjbm.rgdlf
 * yields for a key or else builds one and hands it to lqjbm.uqhxb. Each Write wraps its output in
 * an element only when vldsf is non-null. The empty serializer writes nothing inside that element,
 * while the start-date one writes value.xawuq as StartDate.
 */
using snsrg;

namespace snsrg;

internal class EmptyElementSerializer: hovin
{
    public static EmptyElementSerializer GetInstance(string elementName, string namespaceUri)
    {
        // The key joins the namespace and the name with a slash, so "a" in "urn:t" gives
        // "urn:t/a"; a null result leads to a new instance.
        EmptyElementSerializer @as = lqjbm.rgdlf<EmptyElementSerializer>(namespaceUri + "/" + elementName);
        if (@as == null)
        {
            @as = new EmptyElementSerializer(elementName, namespaceUri);
            lqjbm.uqhxb(@as);
        }
        return @as;
    }

    public EmptyElementSerializer(string elementName, string namespaceUri)
        : base(elementName, namespaceUri)
    {
    }

    public void Write(System.Xml.XmlWriter writer, bzzow value)
    {
        // Both the start and the end test vldsf, so the writer stays balanced; a null vldsf writes
        // nothing at all.
        if (vldsf != null)
        {
            writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
        }
        if (vldsf != null)
        {
            writer.WriteEndElement();
        }
    }
}

internal class StartDateElementSerializer: hovin
{
    public static StartDateElementSerializer GetInstance(string elementName, string namespaceUri)
    {
        StartDateElementSerializer @as = lqjbm.rgdlf<StartDateElementSerializer>(namespaceUri + "/" + elementName);
        if (@as == null)
        {
            @as = new StartDateElementSerializer(elementName, namespaceUri);
            lqjbm.uqhxb(@as);
        }
        return @as;
    }

    public StartDateElementSerializer(string elementName, string namespaceUri)
        : base(elementName, namespaceUri)
    {
    }

    public void Write(System.Xml.XmlWriter writer, koohb value)
    {
        if (vldsf != null)
        {
            writer.WriteStartElement(wnhyv.kmhpf(ywmza), vldsf, ywmza);
        }
        // value.xawuq is written inside the wrapper, or at the writer's current position when
        // vldsf is null.
        mqpyt.jyxmy(writer, value.xawuq, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ywbov.unyjh);
        if (vldsf != null)
        {
            writer.WriteEndElement();
        }
    }
}
