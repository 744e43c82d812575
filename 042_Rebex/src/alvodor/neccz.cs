/*
 * Writes a myxli in the types namespace: an optional ConversationId via iiudt, a SyncState via
 * nvzew.zyaqt, then a ConversationNodes list whose entries each go through ojjrw. It has no drkfl
 * base step, and qrydn reaches it for its Conversation element.
 */
using System.Xml;

namespace alvodor
{
	// <summary>
	// Serializer for type myxli.
	// </summary>
	internal class neccz : nchqh<myxli>
	{
		private iiudt conversationIdSerializer;
		private ojjrw conversationNodeSerializer;
		public static neccz obftr (string name, string ns)
		{
			neccz serializer = cilai.uohqr<neccz> (ns + "/" + name);
			if (serializer == null)
			{
				serializer = new neccz (name, ns);
				cilai.mmgtf (serializer);
			}
			return serializer;
		}
		public neccz (string name, string ns) : base (name, ns)
		{
		}
		public override void jsriw (System.Xml.XmlWriter xml, myxli value)
		{
			if (uhbjz != null)
			{
				xml.WriteStartElement (ugqqb.kaynr (tjnea), uhbjz, tjnea);
			}
			if (value.vnttx != null)
			{
				conversationIdSerializer = iiudt.zoecq ("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
				conversationIdSerializer.jsriw (xml, value.vnttx);
			}
			// SyncState is passed to nvzew on every call, with no null check in this method.
			nvzew.zyaqt (xml, value.jhqrl, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
			if (value.jbpvq != null)
			{
				// The list wrapper is written whenever jbpvq is non-null, so an empty list yields
				// an empty ConversationNodes element and a null list yields none.
				xml.WriteStartElement ("t", "ConversationNodes", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (zvikv item in value.jbpvq)
				{
					// The factory is called once per node, but it builds and registers a new ojjrw
					// only when cilai.uohqr finds none under the key.
					conversationNodeSerializer = ojjrw.guneb ("ConversationNode", "http://schemas.microsoft.com/exchange/services/2006/types");
					conversationNodeSerializer.jsriw (xml, item);
				}
				xml.WriteEndElement ();
			}
			if (uhbjz != null)
			{
				xml.WriteEndElement ();
			}
		}
	}
}
