/*
 * Writes XML for an hdmkc traversal: GetInstance looks up or builds a serializer keyed by
 * namespace and element name, and Write emits only an empty wrapper element.
 */
namespace ockpw
{
    internal class ShallowFindFoldersSerializer : avmny
    {
        public static ShallowFindFoldersSerializer GetInstance(string elementName, string ns)
        {
            ShallowFindFoldersSerializer instance = jtzuo.uvwhj<ShallowFindFoldersSerializer>(ns + "/" + elementName);
            if (instance == null)
            {
                instance = new ShallowFindFoldersSerializer(elementName, ns);
                jtzuo.zkmye(instance);
            }
            return instance;
        }

        public ShallowFindFoldersSerializer(string elementName, string ns) : base(elementName, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, hdmkc traversal)
        {
            // With adyvh null nothing is written; otherwise the element uses the prefix that
            // wtpmo.saqrw gives for namespace glrhp.
            if (adyvh != null)
            {
                writer.WriteStartElement(wtpmo.saqrw(glrhp), adyvh, glrhp);
            }
            if (adyvh != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
