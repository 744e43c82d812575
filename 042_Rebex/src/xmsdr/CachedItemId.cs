/*
 * Returns a shared CachedItemId for each change key and id pair, building and registering one on a
 * lookup miss, and writes it as an XML element with no content.
 */
namespace xmsdr
{
    internal class CachedItemId : lirxq
    {
        public static CachedItemId GetOrCreate(string id, string changeKey)
        {
            // The lookup key joins the change key and the id with a slash, so changeKey "ck" and
            // id "42" give "ck/42".
            CachedItemId obj = iwjhn.dypxw<CachedItemId>(changeKey + "/" + id);
            if (obj == null)
            {
                obj = new CachedItemId(id, changeKey);
                iwjhn.obexm(obj);
            }

            return obj;
        }

        public CachedItemId(string id, string changeKey) : base(id, changeKey)
        {
        }

        public void WriteXml(System.Xml.XmlWriter writer, tvctw context)
        {
            if ((this.yapev != null))
            {
                // Uses the three-argument overload: the prefix is derived from glwic, yapev is the
                // local name, and glwic is the namespace.
                writer.WriteStartElement(upgxu.vcqip(this.glwic), this.yapev, this.glwic);
            }

            // The same check as above means the end element is only written after a start element,
            // which keeps the writer balanced.
            if ((this.yapev != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
