/*
 * Looks up an element descriptor by namespace and local name, creating and registering one when
 * the lookup returns null, and writes it as an XML element only when bpuqr is set.
 */
namespace kqsdr
{
    internal class ServerVersionInfo : yqtuf
    {
        public static ServerVersionInfo GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and name with a slash, so "urn:x" and "Ver" give
            // "urn:x/Ver".
            ServerVersionInfo info = ouohj.yicxi<ServerVersionInfo>(namespaceUri + "/" + localName);
            if (info == null)
            {
                info = new ServerVersionInfo(localName, namespaceUri);
                ouohj.xplzc(info);
            }
            return info;
        }

        public ServerVersionInfo(string localName, string namespaceUri)
          : base(localName, namespaceUri)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, crkow context)
        {
            if (bpuqr != null)
            {
                // bpuqr is the local name, spwzy the namespace, and the prefix comes from
                // gqdwy.cvqhv(spwzy).
                writer.WriteStartElement(gqdwy.cvqhv(spwzy), bpuqr, spwzy);
            }
            if (bpuqr != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
