/*
 * Writes XML for a ggpfo traversal: GetInstance looks up or builds a serializer keyed by namespace
 * and element name, and Write emits an optional wrapper with a MaxEntriesReturned child.
 */
namespace ockpw
{
    internal class RecursiveFindFoldersSerializer : avmny
    {
        public static RecursiveFindFoldersSerializer GetInstance(string elementName, string ns)
        {
            RecursiveFindFoldersSerializer instance = jtzuo.uvwhj<RecursiveFindFoldersSerializer>(ns + "/" + elementName);
            // When the "ns/elementName" lookup returns null, a new instance is built and passed to
            // jtzuo.zkmye.
            if (instance == null)
            {
                instance = new RecursiveFindFoldersSerializer(elementName, ns);
                jtzuo.zkmye(instance);
            }
            return instance;
        }

        public RecursiveFindFoldersSerializer(string elementName, string ns) : base(elementName, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, ggpfo traversal)
        {
            if (adyvh != null)
            {
                writer.WriteStartElement(wtpmo.saqrw(glrhp), adyvh, glrhp);
            }
            if (traversal.bcmze)
            {
                ljntm.iwaze(writer, traversal.idzzl, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", xcvjj.psxad);
            }
            // Matches the start test so the end tag pairs with a written start tag.
            if (adyvh != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
