/*
 * Writes an owwcq as XML: an optional wrapper element, then the fields written by a drkfl
 * serializer, then AppMarketplaceUrl in the messages namespace. The static factory hands out
 * instances through cilai and builds one only when none is registered.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type owwcq.
	// </summary>
	internal class aesqi : nchqh<owwcq>
	{
		private drkfl baseSerializer;
		public static aesqi lrhni (string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, so namespace "N" and name "A"
			// give "N/A".
			aesqi serializer = cilai.uohqr<aesqi> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new aesqi (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public aesqi (string name, string ns) : base (name, ns)
		{
			baseSerializer = drkfl.mprvm (null, ns);
		}
		public override void jsriw (System.Xml.XmlWriter xml, owwcq value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw (xml, value);
			nvzew.ahnxp (xml, value.pozne, "AppMarketplaceUrl", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
