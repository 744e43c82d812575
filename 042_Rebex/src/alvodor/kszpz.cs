/*
 * Serializes an ihbmo. It writes the drkfl base fields, then a RootFolder child in the messages
 * namespace when ktbsp is set, using the cached kzxrv serializer, which writes flagged paging
 * values and a folder list.
 */
using System.Xml;

namespace alvodor
{
    class kszpz : nchqh<ihbmo>
    {
        private drkfl _base;
        private kzxrv _rootFolder;

        public static kszpz tdcds(string elementName, string namespaceUri)
        {
            kszpz instance = cilai.uohqr<kszpz>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new kszpz(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        public kszpz(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
            // The base serializer is fetched once here with no element name and reused by every
            // write.
            _base = drkfl.mprvm(null, namespaceUri);
        }
        
        public override void jsriw(XmlWriter writer, ihbmo value)
        {
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // base
            _base.jsriw(writer, value);

            // RootFolder
            if (value.ktbsp != null)
            {
                _rootFolder = kzxrv.gmyoy("RootFolder", "http://schemas.microsoft.com/exchange/services/2006/messages");
                _rootFolder.jsriw(writer, value.ktbsp);
            }

            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
