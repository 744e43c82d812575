/*
 * Serializes a cgdou. It writes the drkfl base fields, then an ItemId child in the messages
 * namespace when bipcc is set. It matches fcpbl except that it has no Data child.
 */
using System.Xml;

namespace alvodor
{
    class lhkob : nchqh<cgdou>
    {
        private drkfl _base;
        private iiudt _itemId;

        public static lhkob elczu(string elementName, string namespaceUri)
        {
            lhkob instance = cilai.uohqr<lhkob>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new lhkob(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public lhkob(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            _base = drkfl.mprvm(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, cgdou value)
        {
            // The prefix comes from ugqqb.kaynr for tjnea. The matching WriteEndElement uses the
            // same uhbjz check, so a null uhbjz writes the fields straight into whatever element
            // the caller has open.
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // base
            _base.jsriw(writer, value);

            // ItemId
            if (value.bipcc != null)
            {
                _itemId = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _itemId.jsriw(writer, value.bipcc);
            }

            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
