/*
 * Finds a publication by its parent-qualified key, creating and registering one when none exists,
 * and writes it to XML as one empty element when ofnbb is set.
 */
using System.Xml;
using velmetor;
namespace velmetor
{
    internal class FederatedPeerPublication : dlwxu
    {
        public static FederatedPeerPublication GetOrCreate(string name, string parentNodeId)
        {
            // The key joins parentNodeId and name with a slash, so parent "a" and name "b" look up
            // "a/b".
            FederatedPeerPublication publication = hergk.lholb<FederatedPeerPublication>(((parentNodeId + "/") + name));
            if ((publication == null))
            {
                publication = new FederatedPeerPublication(name, parentNodeId);
                hergk.sxqhc(publication);
            }
            return publication;
        }

        public FederatedPeerPublication(string name, string parentNodeId) : 
                base(name, parentNodeId)
        {
        }

        public void WriteXml(XmlWriter writer, jzazp context)
        {
            // Both writes share the same ofnbb check, so start and end tags appear together or not
            // at all, with nothing between them.
            if ((this.ofnbb != null)) {
                writer.WriteStartElement(cddju.spjdj(this.ymwqn), this.ofnbb, this.ymwqn);
            }
            if ((this.ofnbb != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
