/*
 * Provides a response message type that is shared per name and writes itself as an empty XML
 * element. Lookups are keyed by namespace and local name, and a tag is written only when the
 * inherited element name is set.
 */
namespace qbmws
{
	using qbmws;
	using System.Xml;
	using System.Xml.Schema;
	using System.Security.Cryptography.X509Certificates;

	using System.Xml.Serialization;

	internal class DexStringsServicesSchema : qbmws.BaseResponseMessageType {
        /// <summary>
        /// Returns an instance of DexStringsServicesSchema
        /// </summary>
        public static qbmws.DexStringsServicesSchema GetInstance(string localName, string namespaceURI) {
            // The key joins both names with a slash, so "urn:x" and "Item" give "urn:x/Item".
            qbmws.DexStringsServicesSchema obj = qbmws.CachedInstances.Lookup<qbmws.DexStringsServicesSchema>(namespaceURI + "/" + localName);
            if ((obj == null)) {
                obj = new qbmws.DexStringsServicesSchema(localName, namespaceURI);
                // Storing the new instance makes later calls with the same pair return this
                // object.
                qbmws.CachedInstances.Store(obj);
            }
            return obj;
        }

		/// <summary>
		/// Initializes a new instance of DexStringsServicesSchema
		/// </summary>
		public DexStringsServicesSchema(string localName, string namespaceURI) : 
				base(localName, namespaceURI) {
		}

        public void WriteTo(System.Xml.XmlWriter writer, qbmws.IXDMapper mapper) {
            if ((this.ValidateElement != null)) {
                writer.WriteStartElement(qbmws.NamingConvention.GetShortWellKnownPrefix(this.namespaceURI), this.ValidateElement, this.namespaceURI);
            }

            // The same check as above keeps the start and end tags paired, and since nothing is
            // written between them the element is empty.
            if ((this.ValidateElement != null)) {
                writer.WriteEndElement();
            }
        }

	}
}
