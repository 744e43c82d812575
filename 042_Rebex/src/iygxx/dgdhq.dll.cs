using System.Xml;

namespace iygxx
{
    /// <summary>
    /// Response item that is shared through the item cache.
    /// </summary>
    internal class CachedResponseItem : fcrvq
    {
        public static CachedResponseItem GetOrCreate(string responseXml, string itemId)
        {
            // Cache key is the item id and response text joined by a slash, so itemId "7" with
            // responseXml "ok" looks up "7/ok". A null part joins as an empty string.
            CachedResponseItem response = lvzpn.ozsxj<CachedResponseItem>(itemId + "/" + responseXml);
            if (response == null)
            {
                response = new CachedResponseItem(responseXml, itemId);
                // Register the new instance so later calls with the same pair get this object.
                lvzpn.yptgy(response);
            }
            return response;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CachedResponseItem"/> class.
        /// </summary>
        public CachedResponseItem(string responseXml, string itemId)
            : base(responseXml, itemId)
        {
        }

        /// <summary>
        /// Writes the item's element.
        /// </summary>
        /// <param name="writer">The XmlWriter.</param>
        /// <param name="request">Request</param>
        public void WriteElement(XmlWriter writer, bnrso request)
        {
            if (ckpup != null)
                writer.WriteStartElement(cjbdg.jgccc(abskx), ckpup, abskx);

            // This must use the same test as the start tag, or an end tag is written without its
            // start.
            if (ckpup != null)
                writer.WriteEndElement();
        }
    }
}
