/*
 * Returns a cached instance per namespace URI and local name, creating and registering one on a
 * miss, and writes the options' zejnd value under the name "Format", wrapped in an extra element
 * only when ehwux is set.
 */
namespace pwpwv {
    internal class gkkmc : zomcf {
        public static gkkmc jrhtc(
            string localName,
            string namespaceUri)
        {
            // The lookup key joins namespace and local name with "/", so "urn:a" and "B" give
            // "urn:a/B".
            gkkmc descriptor = mutxe.rgvev<gkkmc>(namespaceUri + "/" + localName);
            if (descriptor == null) {
                descriptor = new gkkmc(localName, namespaceUri);
                mutxe.lhxqt(descriptor);
            }
            return descriptor;
        }

        public gkkmc(
            string localName,
            string namespaceUri)
            : base(localName, namespaceUri)
        {
        }

        public void nfmbr(
            System.Xml.XmlWriter writer,
            slvra options)
        {
            // The null check here must match the one before WriteEndElement, so start and end
            // calls stay paired.
            if (ehwux != null) {
                writer.WriteStartElement(
                jnlis.pfpdx(hfdrt),
                ehwux,
                hfdrt);
            }
            nzugo.opaun(
                writer,
                (System.Enum)options.zejnd,
                "Format",
                "http://schemas.microsoft.com/exchange/services/2006/types",
                ngyan.ktybo);
            if (ehwux != null) {
                writer.WriteEndElement();
            }
        }
    }
}
