/*
 * Serializes an lilnt. It writes the shared drkfl fields first, then an ItemId child when one is
 * set, then a Data child, all in the messages namespace. The optional outer element is opened and
 * closed only when uhbjz is non-null, so its two ends stay paired.
 */
using System.Xml;

namespace alvodor
{
    class fcpbl : nchqh<lilnt>
    {
        private drkfl _base;
        private iiudt _itemId;

        public static fcpbl udngf(string elementName, string namespaceUri)
        {
            fcpbl instance = cilai.uohqr<fcpbl>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new fcpbl(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public fcpbl(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // Built once for each instance, so every jsriw call reuses the same drkfl base
            // serializer.
            _base = drkfl.mprvm(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, lilnt value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // base
            _base.jsriw(writer, value);

            // ItemId
            if (value.rivrg != null)
            {
                _itemId = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _itemId.jsriw(writer, value.rivrg);
            }

            // Data
            nvzew.zyaqt(
                writer,
                value.sxcwv,
                "Data",
                "http://schemas.microsoft.com/exchange/services/2006/messages",
                bitfo.rnoyk
            );

            // Data goes to nvzew.zyaqt with no presence check, unlike ItemId just above it.
            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
