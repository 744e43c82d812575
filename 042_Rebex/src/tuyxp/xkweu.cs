/*
 * Writes a value's ordering field as an Order child element in the Exchange types namespace,
 * wrapped in this instance's own element when it has a local name.
 */
using System.Xml.Serialization;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.IO;
namespace tuyxp {
    internal class xkweu : iabpz {
		
		// static factory
		public static xkweu asqzn(string name, string namespaceUri) {

			// find existing
			xkweu result = zyvjj.ddpea<xkweu>(namespaceUri + "/" + name);

			// create new otherwise
			if (result == null)
            {
                // The lookup key is the namespace, a slash, then the name, so a later call with
                // the same pair gets this same registered instance.
                result = new xkweu(name, namespaceUri);
                
                zyvjj.ylnzi(result);
            }

			// return singleton
			return result;
		}

		// constructor
		public xkweu(string name, string namespaceUri) : base (name, namespaceUri) {
		}

		public void pfany(XmlWriter xml, wzxuz myValue) {

			// initialize
			if (pawua != null) {
				xml.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);
			}

			// FieldOrder
			xskzm.gpijv(xml, myValue.iraiw, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", eusap.oeemj);


			// complete element
			if (pawua != null) {
				xml.WriteEndElement();
			}
		}
}
} // end namespace
