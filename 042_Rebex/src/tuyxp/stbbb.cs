/*
 * Writes a value's field reference as XML, choosing one of three child element writers by the
 * exact runtime type of that reference. Instances come from a static factory that reuses one
 * registered instance per namespace and name.
 */
using System.Xml.Serialization;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex.IO;
namespace tuyxp {
    internal class stbbb : iabpz {
		
		// static factory
		public static stbbb dvcqx(string name, string namespaceUri) {

			// find existing
			stbbb result = zyvjj.ddpea<stbbb>(namespaceUri + "/" + name);

			// create new otherwise
			if (result == null)
            {
                result = new stbbb(name, namespaceUri);
                
                zyvjj.ylnzi(result);
            }

			// return singleton
			return result;
		}

		// constructor
		public stbbb(string name, string namespaceUri) : base (name, namespaceUri) {
		}

		/// <summary>
		/// Each holds the child writer fetched on the most recent write call; they are reassigned
		/// on every matching call, not prepared in advance.
		/// </summary>
		private hsrzc IndexedFieldURIKnownElement;
		private nepmo ExtendedFieldURIKnownElement;
		private qjnvx FieldURIKnownElement;
		public void ftkgt(XmlWriter xml, onxii myValue) {

			// initialize
			if (pawua != null) {
				// With no local name, no wrapper is written and the child goes straight into the
				// current element.
				xml.WriteStartElement(scqrg.drfjx(guwey), pawua, guwey);
			}

			// FieldURI
			if (null != myValue.rvcot) { // nullness
				// The exact type comparison means a subclass of any of the three types matches
				// none, so nothing is written inside the wrapper.
				if (myValue.rvcot.GetType() == typeof(gymyi)) {
					IndexedFieldURIKnownElement = hsrzc.ggpjo("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					IndexedFieldURIKnownElement.uuryq(xml, (gymyi)(object)myValue.rvcot);
				}
				if (myValue.rvcot.GetType() == typeof(nzexr)) {
					ExtendedFieldURIKnownElement = nepmo.vccph("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					ExtendedFieldURIKnownElement.uuryq(xml, (nzexr)(object)myValue.rvcot);
				}
				if (myValue.rvcot.GetType() == typeof(hakyr)) {
					FieldURIKnownElement = qjnvx.urfus("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					FieldURIKnownElement.uuryq(xml, (hakyr)(object)myValue.rvcot);
				}
			}


			// complete element
			if (pawua != null) {
				xml.WriteEndElement();
			}
		}
}
} // end namespace
