/*
 * Looks up an instance by URI and subscription id, creating and registering one when none is
 * found, and writes it as an empty XML element when rlgsq is set.
 */
namespace kweew {
	internal class wzzhn : eupgl {
		public static wzzhn esiud (string fSubscriptionId, string fUri) {
			// The key joins the URI and the subscription id with a slash, so URI "a" and id "b"
			// give "a/b".
			wzzhn aVar = qyxrb.mdnwh<wzzhn> (fUri + "/" + fSubscriptionId);
			if (aVar == null) {
				aVar = new wzzhn (fSubscriptionId, fUri);
				qyxrb.xgswa (aVar);
			}
			return aVar;
		}

		public wzzhn (string fSubscriptionId, string fUri) : base (fSubscriptionId, fUri) {
		}

		public void duafv (System.Xml.XmlWriter writer, mhrwy fProtocol) {
			if (rlgsq != null) {
				// Nothing is written between start and end, so the element is empty.
				writer.WriteStartElement (ywnyg.dnmte (lsbmw), rlgsq, lsbmw);
			}
			if (rlgsq != null) {
				writer.WriteEndElement ();
			}
		}
	}
}
