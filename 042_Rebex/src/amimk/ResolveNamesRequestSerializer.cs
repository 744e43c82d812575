using amhxk;
#if !POST_42
using System.Xml.Schema;
#endif

namespace amimk
{
    //
    // XmlSerializer helper. This object encapsulates required information about every element during serialization process.
    //
    internal partial class ResolveNamesRequestSerializer : qkxqu
    {
        public static ResolveNamesRequestSerializer GetOrCreate(string elementName, string elementNamespace)
        {
            var Schema = upsae.wcejb<ResolveNamesRequestSerializer>(elementNamespace + "/" + elementName);
            if (Schema == null)
            {
                Schema = new ResolveNamesRequestSerializer(elementName, elementNamespace);
                upsae.rlibw(Schema);
            }

            return Schema;
        }

        public ResolveNamesRequestSerializer(string elementName, string elementNamespace)
            : base(elementName, elementNamespace)
        {
        }
    }
}
