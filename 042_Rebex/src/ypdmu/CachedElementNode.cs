using System.Xml;

namespace ypdmu
{
    /// <summary>
    /// Element node that is looked up in the registry by its container path before a new one is created.
    /// </summary>
    internal class CachedElementNode : qbvet
    {
        public static CachedElementNode GetOrCreate(string id, string containername)
        {
            // The lookup key joins container and id with a slash, so "inbox" and "7" give
            // "inbox/7".
            var maybethisisit = aeosr.giobw<CachedElementNode>(containername + "/" + id);
            if (maybethisisit == null)
            {
                maybethisisit = new CachedElementNode(id, containername);
                // The new node is registered so later calls with the same key return it.
                aeosr.glsls(maybethisisit);
            }
            return maybethisisit;
        }

        public CachedElementNode(string id, string containername) : base(id, containername)
        {
        }

        public void WriteTo(XmlWriter writer, yhutr context)
        {
            // A null qksfb writes nothing; otherwise start and end pair into an empty element.
            if (qksfb != null)
            {
                writer.WriteStartElement(pvtbq.tkuyf(eioox), qksfb, eioox);
            }
            if (qksfb != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
