/*
 * Writes an niwvt in this order: the drkfl base fields, a ClientExtensions list whose entries go
 * through rvxzu, and then RawMasterTableXml. The list wrapper is in the messages namespace, while
 * each ClientExtension child is in the types namespace.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type niwvt.
	// </summary>
	internal class vcmbw : nchqh<niwvt>
	{
		private drkfl baseSerializer;
		private rvxzu clientExtensionSerializer;
		public static vcmbw bdddk (string name, string ns)
		{
			vcmbw serializer = cilai.uohqr<vcmbw> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new vcmbw (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public vcmbw (string name, string ns) : base (name, ns)
		{
			baseSerializer = drkfl.mprvm (null, ns);
		}
		public override void jsriw (System.Xml.XmlWriter xml, niwvt value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw (xml, value);
			if (value.ozign != null)
			{
				// The wrapper is written whenever ozign is non-null, even with zero entries. A
				// null ozign leaves out both the wrapper and its children.
				xml.WriteStartElement ("m", "ClientExtensions", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (kjawo item in value.ozign)
				{
					// rvxzu is looked up once per entry, under the key formed from the types
					// namespace and "ClientExtension". A new one is built and registered only when
					// none is found.
					clientExtensionSerializer = rvxzu.carqf ("ClientExtension", "http://schemas.microsoft.com/exchange/services/2006/types");
					clientExtensionSerializer.jsriw (xml, item);
				}
				xml.WriteEndElement ();
			}
			nvzew.ahnxp (xml, value.fnyfs, "RawMasterTableXml", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk);
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
