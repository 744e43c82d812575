/*
 * Writes an enum value as an Order element, optionally wrapped in an outer element, using one
 * serializer cached per namespace-and-name key.
 */
namespace elsario;

internal class aqmzj : qiauz
{
    public static aqmzj xegyt(string elementName,string namespaceUri)
    {
        // The cache key joins namespace and name with a slash. On a miss a new instance is
        // registered, so later calls with the same pair reuse it.
        aqmzj serializer=vdpxa.jsvsc<aqmzj>(namespaceUri+"/"+elementName);
        if(serializer==null)
        {
            serializer=new aqmzj(elementName,namespaceUri);
            vdpxa.naupd(serializer);
        }
        return serializer;
    }
    public aqmzj(string elementName,string namespaceUri)
        :base(elementName,namespaceUri)
    {
    }
    public void nqypj(System.Xml.XmlWriter writer,xaqig value)
    {
        // When ggjgo is null, Order is written straight into whichever element is already open.
        if(ggjgo!=null)
        {
            writer.WriteStartElement(tdopg.avobm(uvcdg),ggjgo,uvcdg);
        }
        sgnnc.mjtjm(writer,(System.Enum)value.qiafn,"Order","http://schemas.microsoft.com/exchange/services/2006/types",tdwde.aywlv);
        if(ggjgo!=null)
        {
            writer.WriteEndElement();
        }
    }
}
