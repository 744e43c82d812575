using amhxk;
#if !POST_42
using System.Xml.Schema;
#endif

namespace amimk
{
    //
    // XmlSerializer helper. This object encapsulates required information about every element during serialization process.
    //
    internal partial class ExpandDLRequestSerializer : qkxqu
    {
        public static ExpandDLRequestSerializer GetOrCreate(string elementName, string elementNamespace)
        {
            var Schema = upsae.wcejb<ExpandDLRequestSerializer>(elementNamespace + "/" + elementName);
            if (Schema == null)
            {
                Schema = new ExpandDLRequestSerializer(elementName, elementNamespace);
                upsae.rlibw(Schema);
            }

            return Schema;
        }

        public ExpandDLRequestSerializer(string elementName, string elementNamespace)
            : base(elementName, elementNamespace)
        {
        }
    }
}
