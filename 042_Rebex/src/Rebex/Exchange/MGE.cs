/*
 * Writes an IFT value as three child elements, LobbyBypass, AccessLevel and Presenters, in that
 * order and without guards, wrapped in an element only when ElementName is set. YB returns what
 * HO.Q<MGE> gives for the key namespace + "/" + localName, and constructs a new MGE and passes it
 * to HO.M only when that is null.
 */
using System.Xml;
using System.ComponentModel.Design;

using Rebex;
using Rebex.IO;
using Rebex.Mail;
using Rebex.Mime;
using Rebex.Mime.Headers;
using Rebex.Net;

namespace Rebex.Exchange
{
	/// <exclude/>
	internal class MGE : UTE<Rebex.Exchange.IFT>
	{
		public MGE(string localName, string ns) : base(localName, ns) { }

		public static MGE YB(string localName, string ns)
		{
			MGE serializer = HO.Q<MGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new MGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		public override void JB(XmlWriter writer, Rebex.Exchange.IFT value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			ValueWriter.J(writer, value.D, "LobbyBypass", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.J, "AccessLevel", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.L, "Presenters", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
