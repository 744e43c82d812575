/*
 * Writes an lajmc: the drkfl base fields, then a Conversation element written by neccz when sefsx
 * is set. This begins the chain from qrydn to neccz to ojjrw to odqlp that writes a conversation's
 * nodes and their items.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type lajmc.
	// </summary>
	internal class qrydn : nchqh<lajmc>
	{
		private drkfl baseSerializer;
		private neccz conversationSerializer;
		public static qrydn kluor (string name, string ns)
		{
			qrydn serializer = cilai.uohqr<qrydn> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new qrydn (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}

		public qrydn (string name, string ns) : base (name, ns)
		{
			baseSerializer = drkfl.mprvm (null, ns);
		}
		public override void jsriw (System.Xml.XmlWriter xml, lajmc value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			baseSerializer.jsriw (xml, value);
			if (value.sefsx != null)
			{
				// The child element named "Conversation" is in the messages namespace, while neccz
				// writes its own children in the types namespace.
				conversationSerializer = neccz.obftr ("Conversation", "http://schemas.microsoft.com/exchange/services/2006/messages");
				conversationSerializer.jsriw (xml, value.sefsx);
			}
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
