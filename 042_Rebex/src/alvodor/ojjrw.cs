/*
 * Writes a zvikv as one conversation node in the types namespace: InternetMessageId and
 * ParentInternetMessageId text elements, then an Items element built by odqlp when rujvl is set.
 * neccz calls it once for each node of a ConversationNodes list.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type zvikv.
	// </summary>
	internal class ojjrw : nchqh<zvikv>
	{
		private odqlp itemsSerializer;
		public static ojjrw guneb (string name, string ns)
		{
			ojjrw serializer = cilai.uohqr<ojjrw> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new ojjrw (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}
		public ojjrw (string name, string ns) : base (name, ns)
		{
		}
		public override void jsriw (System.Xml.XmlWriter xml, zvikv value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			nvzew.ahnxp (xml, value.pjfxe, "InternetMessageId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			nvzew.ahnxp (xml, value.iklmu, "ParentInternetMessageId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.rujvl != null)
			{
				// The child uses the fixed element name "Items", whatever name this serializer was
				// created with.
				itemsSerializer = odqlp.qpigv ("Items", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemsSerializer.jsriw (xml, value.rujvl);
			}
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
