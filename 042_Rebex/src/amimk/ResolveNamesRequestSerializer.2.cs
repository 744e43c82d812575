using System.Xml;
#if !POST_42
using System.Xml.Schema;
#endif

namespace amimk
{
    internal partial class ResolveNamesRequestSerializer
    {
        public void Serialize(XmlWriter writer, vibrf value)
        {
            if (jdalw != null) writer.WriteStartElement(diowx.ukkyy(aitsw), jdalw, aitsw);


            if (jdalw != null) writer.WriteEndElement();
        }
    }
}
