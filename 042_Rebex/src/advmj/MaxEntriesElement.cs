/*
 * Writes an element around an optional MaxEntriesReturned value, with instances fetched from or
 * registered in ogcse under the namespace URI and local name joined by a slash.
 */
namespace advmj
{
    internal class MaxEntriesElement : vkrgc {
        public static MaxEntriesElement GetOrCreate(string localName, string namespaceUri) {
            MaxEntriesElement element = ogcse.wighd<MaxEntriesElement>(namespaceUri + "/" + localName);
            if (element == null) {
                element = new MaxEntriesElement(localName, namespaceUri);
                ogcse.hmdac(element);
            }
            return element;
        }
        
        public MaxEntriesElement(string localName, string namespaceUri) : 
                base(localName, namespaceUri) {
        }

        public void Write(global::System.Xml.XmlWriter writer, ovuls value) {
            if ((this.ozxbh != null)) {
                writer.WriteStartElement(enezq.fcgkt(this.jnmvw), this.ozxbh, this.jnmvw);
            }
            // Only when vboup is set is xnqbf passed to jyspk.azniz as MaxEntriesReturned in the
            // Exchange types namespace; otherwise nothing goes between the tags.
            if (value.vboup) {
                jyspk.azniz(writer, value.xnqbf, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", edwfk.tllsc);
            }
            // Guarded like the start tag, so a null ozxbh writes neither tag and the pair stays
            // balanced.
            if ((this.ozxbh != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
