/*
 * Provides element-name objects keyed by namespace and name, and writes such an element with no
 * content to an XmlWriter.
 */
using Rebex.Mail;

namespace ymnzg {
    class EwsElementName : fcwjg {
        #region internal

        public static EwsElementName GetOrCreate(string elementName, string xmlNamespace) {
            // The key joins namespace and name with a slash.
            EwsElementName element = sqsmg.pavyk<EwsElementName>(xmlNamespace + "/" + elementName);
            // The body runs at most once, since the newly built element is never null.
            while (element == null) {
                element = new EwsElementName(elementName, xmlNamespace);
                sqsmg.rruah(element);
            }

            return element;
        }

        #endregion

        public EwsElementName(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace) {
        }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, jvaxr context) {
            // Nothing is written when robgd is null; otherwise the start and end tags are written
            // back to back.
            if (robgd != null) {
                writer.WriteStartElement(spvmq.uueoy(wpvsq), robgd, wpvsq);
            }

            if (robgd != null) {
                writer.WriteEndElement();
            }
        }
    }
}
