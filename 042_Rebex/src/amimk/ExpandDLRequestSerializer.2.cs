using System.Xml;
#if !POST_42
using System.Xml.Schema;
#endif

namespace amimk
{
    internal partial class ExpandDLRequestSerializer
    {
        public void Serialize(XmlWriter writer, crqxn value)
        {
            if (jdalw != null) writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);

            if (value.zdhpp) bdakh.oosrq(writer, value.gteed, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", pxeft.mdium);

            if (jdalw != null) writer.WriteEndElement();
        }
    }
}
