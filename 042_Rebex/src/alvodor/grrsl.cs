/*
 * Serializes a zrzhf by first delegating to an lfxpz serializer, which writes the drkfl fields
 * and, when present, Items. It then adds a ConflictResults child through a cached lehgl when tioeq
 * is set. The output order is therefore base fields, Items, ConflictResults.
 */
using System.Xml;

namespace alvodor
{
    class grrsl : nchqh<zrzhf>
    {
        private lfxpz _base;
        private lehgl _conflictResults;

        public static grrsl jodoy(string elementName, string namespaceUri)
        {
            grrsl instance = cilai.uohqr<grrsl>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new grrsl(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public grrsl(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // lfxpz.kjhmb is called with a null name, so it looks up the namespace URI plus a
            // trailing slash, because C# treats a null operand of string + as empty.
            _base = lfxpz.kjhmb(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, zrzhf value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // base
            _base.jsriw(writer, value);

            // ConflictResults
            if (value.tioeq != null)
            {
                _conflictResults = lehgl.yhekd("ConflictResults", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _conflictResults.jsriw(writer, value.tioeq);
            }

            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
