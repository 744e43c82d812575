/*
 * Serializes a tyvld to XML. It writes an optional wrapper element, then the fields written by a
 * drkfl serializer, then a RootItemId child in the messages namespace when one is set. Serializers
 * are cached by namespace and element name, so eyoid hands out one shared instance for each pair.
 */
using System.Xml;

namespace alvodor
{
    class betjt : nchqh<tyvld>
    {
        private drkfl _base;
        private souqz _rootItemId;

        public static betjt eyoid(string elementName, string namespaceUri)
        {
            // The lookup key is the namespace URI, a slash, then the element name. For example,
            // element RootItemId in the messages namespace gives the messages URI followed by
            // "/RootItemId". On a miss a new instance is built and registered.
            betjt instance = cilai.uohqr<betjt>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new betjt(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public betjt(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            _base = drkfl.mprvm(null, namespaceUri);
        }

        public override void jsriw(XmlWriter writer, tyvld value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // base
            _base.jsriw(writer, value);

            // RootItemId
            if (value.jbfnm != null)
            {
                _rootItemId = souqz.hznga("RootItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _rootItemId.jsriw(writer, value.jbfnm);
            }

            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
