namespace jikdl {
    using System;
    using System.Xml;

    internal class ltjqr : lgvsz 
    {
        /// <summary>
        /// Returns the shared instance for this name and namespace, creating and caching one on
        /// first request.
        /// </summary>
        public static ltjqr idqmp(String elementName, String xmlNamespace) {
            ltjqr result = null;
            // Joins namespace and name with a slash, so "ns" and "Item" give the key "ns/Item".
            string key = xmlNamespace + "/" + elementName;
            result = eusok.cxyuh<ltjqr>(key);
            if (result == null) {
                result = new ltjqr(elementName, xmlNamespace);
                eusok.dbujf(result);
            }

            return result;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ltjqr"/> class.
        /// </summary>
        /// <param name="elementName">Name of the element.</param>
        /// <param name="xmlNamespace">Namespace of the element.</param>
        public ltjqr(string elementName, string xmlNamespace) 
            : base(elementName, xmlNamespace) {
        }

        /// <summary>
        /// Serializes this writer instance to an XmlWriter.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="request">The request.</param>
        public void lfaxd(System.Xml.XmlWriter writer, zigjm request) {
            if (hktks != null) {
                writer.WriteStartElement(pdbrl.gmmpk(eeufl), hktks, eeufl);
            }
            // Uses the same test as the start, so an end element is written only after a start,
            // giving an empty element.
            if (hktks != null) {
                    writer.WriteEndElement();
            }
        }
    } 
}
