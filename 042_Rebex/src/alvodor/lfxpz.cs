/*
 * Serializes an ibtve. It writes the drkfl base fields, then an Items child in the messages
 * namespace through the cached obzek serializer when qdrtw is set. grrsl and nghzo use this class
 * as their own base, so its output comes before theirs.
 */
using System.Xml;

namespace alvodor
{
    class lfxpz : nchqh<ibtve>
    {
        private drkfl _base;
        private obzek _items;

        public static lfxpz kjhmb(string elementName, string namespaceUri)
        {
            lfxpz instance = cilai.uohqr<lfxpz>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new lfxpz(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public lfxpz(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            _base = drkfl.mprvm(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, ibtve value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // base
            _base.jsriw(writer, value);

            // Items
            if (value.qdrtw != null)
            {
                // When qdrtw is null this block is skipped entirely, so no empty Items element
                // appears.
                _items = obzek.dqiuz("Items", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _items.jsriw(writer, value.qdrtw);
            }

            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
