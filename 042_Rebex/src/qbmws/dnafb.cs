/*
 * Finds or builds folder objects keyed by "parentPath/name", and writes each one as an empty XML
 * element when ryfhn is set.
 */
namespace qbmws
{
    using System.Xml;

    internal class dnafb : dxehg
    {
    	public static dnafb loxla(string name, string parentPath) {
            // The key is the parent path, a slash, then the name; for example, name "b" with
            // parentPath "/a" gives "/a/b".
            dnafb folder = hcvwu.ciszh<dnafb>(parentPath + "/" + name);
            if (folder == null) {
                folder = new qbmws.dnafb(name, parentPath);
                // Only a folder that the lookup did not find is built and passed to zrlad.
                qbmws.hcvwu.zrlad(folder);
            }
            return folder;
        }

        public dnafb(string name, string parentPath)
            :base(name, parentPath)
        {
        }

        /// <summary>
        /// Generate EWS XML
        /// </summary>
        public void efcot(XmlWriter writer, fbkzp context)
        {
            if (ryfhn != null)
            {
                // The prefix comes from ssxai applied to the namespace ytwcp, and ryfhn is used as
                // the element's local name.
                writer.WriteStartElement(qbmws.rrfee.ssxai(ytwcp), ryfhn, ytwcp);
            }

            if (ryfhn != null)
            {
                // This uses the same null check as the start, so every element that is opened gets
                // closed, with nothing written inside it.
                writer.WriteEndElement();
            }
        }
    }
}
