/*
 * Writes a QKW value as ActionType, then an ItemId child through LWE when value.J is not null,
 * then NewReminderTime. An absent item id simply leaves nothing between the two unconditional
 * children.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class TUE : UTE<QKW>
	{
		private LWE itemIdWriter;
		public TUE(string path, string ns)
			: base(path, ns)
		{
		}

		public static TUE YB(string path, string ns)
		{
			TUE instance = HO.Q<TUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new TUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, QKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, (Enum)value.D, "ActionType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (value.J != null)
			{
				// LWE is fetched on every call under the key types namespace + "/ItemId"; UIE
				// fetches the same writer class under /ConversationId.
				itemIdWriter = LWE.YB("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
				itemIdWriter.JB(writer, value.J);
			}
			ValueWriter.J(writer, value.L, "NewReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
