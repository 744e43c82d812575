/*
 * Writes an XKW value as three children in a fixed order: Id, TokenType and Scope, from value.D,
 * value.J and value.L. They sit inside an optional ElementName wrapper, and none of them is gated
 * by a flag or a null check here.
 */
using System;
using System.Xml;

using Rebex.Net;
using Rebex.Mail;

using Rebex;

namespace Rebex.Exchange
{
	internal class HUE : UTE<XKW>
	{
		public HUE(string path, string ns)
			: base(path, ns)
		{
		}

		public static HUE YB(string path, string ns)
		{
			HUE instance = HO.Q<HUE>(ns + "/" + path);
			if (instance == null)
			{
				instance = new HUE(path, ns);
				HO.M(instance);
			}
			return instance;
		}

		public override void JB(XmlWriter writer, XKW value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(XmlNamespace), ElementName, XmlNamespace);
			}
			ValueWriter.J(writer, value.D, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			// value.J is passed as Enum, so ValueWriter.J receives it boxed.
			ValueWriter.J(writer, (Enum)value.J, "TokenType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.L, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
