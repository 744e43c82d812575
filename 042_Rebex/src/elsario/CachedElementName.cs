/*
 * Returns one cached element-name object per namespace and local name, creating and registering it
 * on first request, and writes it as an empty element when ggjgo is set.
 */
namespace elsario
{
    internal class CachedElementName : qiauz
    {
        public static CachedElementName      GetInstance(string localName, string namespaceUri)
        {
            // The key joins namespace and local name with a slash, so ("a", "urn:x") is looked up
            // as "urn:x/a".
            CachedElementName instance = vdpxa.jsvsc<CachedElementName>(namespaceUri + "/" + localName);
            if (instance == null)
            {
                instance = new CachedElementName(localName, namespaceUri);
                // Registering lets later calls with the same pair reuse this instance.
                vdpxa.naupd(instance);
            }
            return instance;
        }

        public CachedElementName             (string localName, string namespaceUri) :
        base(localName, namespaceUri)
        {
        }

        public void                          WriteEmptyElement(System.Xml.XmlWriter writer, keavy options)
        {
            if (ggjgo != null)
            {
                writer.WriteStartElement(tdopg.avobm(uvcdg), ggjgo, uvcdg);
            }
            // The same check guards the end tag, keeping it paired with the start tag.
            if (ggjgo != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
