/*
 * Writes a value whose yvwth member is one of three field-reference types as the matching
 * IndexedFieldURI, ExtendedFieldURI or FieldURI element, inside an optional wrapper element.
 * Instances are cached per namespace-and-name key through vdpxa, so the three serializer fields
 * belong to a shared object and are reassigned by each write.
 */
namespace elsario;

internal class hdqov : qiauz
{
    cstoi indexedFieldSerializer;

    elkmo extendedFieldSerializer;

    ofwbk fieldSerializer;

    public static hdqov fldyo(string elementName,string namespaceUri)
    {
        hdqov serializer=vdpxa.jsvsc<hdqov>(namespaceUri+"/"+elementName);
        if(serializer==null)
        {
            serializer=new hdqov(elementName,namespaceUri);
            vdpxa.naupd(serializer);
        }
        return serializer;
    }
    public hdqov(string elementName,string namespaceUri)
        :base(elementName,namespaceUri)
    {
        indexedFieldSerializer=null;
        extendedFieldSerializer=null;
        fieldSerializer=null;
    }
    public void iolsg(System.Xml.XmlWriter writer,hzsry value)
    {
        if(ggjgo!=null)
        {
            writer.WriteStartElement(tdopg.avobm(uvcdg),ggjgo,uvcdg);
        }
        // A null yvwth produces only the wrapper, or no output when ggjgo is null.
        if(value.yvwth!=null)
        {
            // Matching compares exact runtime types, so a subclass of zddms, vffev or ralhs
            // matches no branch and writes no field element.
            if(value.yvwth.GetType()==typeof(zddms))
            {
                indexedFieldSerializer=cstoi.wqsnw("IndexedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
                indexedFieldSerializer.yictv(writer,(zddms)(object)value.yvwth);
            }
            if(value.yvwth.GetType()==typeof(vffev))
            {
                extendedFieldSerializer=elkmo.jleke("ExtendedFieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
                extendedFieldSerializer.yictv(writer,(vffev)(object)value.yvwth);
            }
            if(value.yvwth.GetType()==typeof(ralhs))
            {
                fieldSerializer=ofwbk.pywfr("FieldURI","http://schemas.microsoft.com/exchange/services/2006/types");
                fieldSerializer.yictv(writer,(ralhs)(object)value.yvwth);
            }
        }
        if(ggjgo!=null)
        {
            writer.WriteEndElement();
        }
    }
}
