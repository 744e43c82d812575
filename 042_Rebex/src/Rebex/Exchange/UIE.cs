/*
 * Writes a WKW value inside an optional ElementName wrapper: a ConversationId child from value.D,
 * written by LWE only when it is not null, followed by SyncState from value.J.
 */
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class UIE : UTE<WKW>
	{
		private LWE conversationIdWriter;
		public UIE(string path, string ns)
			: base(path, ns)
		{
		}

		public static UIE YB(string path, string ns)
		{
			UIE instance = HO.Q<UIE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new UIE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, WKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			if (value.D != null)
			{
				// The same LWE class writes TUE's ItemId; only the path passed to YB differs.
				conversationIdWriter = LWE.YB("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
				conversationIdWriter.JB(writer, value.D);
			}
			ValueWriter.J(writer, value.J, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
