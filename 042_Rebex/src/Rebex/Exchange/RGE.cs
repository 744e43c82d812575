/*
 * Writes an AFT value as the Key, Name and RoutingType child elements, then MailboxType only when
 * value.Q is true, then ValueWriter.D's output for value.M. BGE uses it as "Entry" for each
 * EmailAddresses item. YB constructs a new RGE only when HO.Q<RGE> returns null for namespace +
 * "/" + localName.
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
	internal class RGE : UTE<Rebex.Exchange.AFT>
	{
		public RGE(string localName, string ns) : base(localName, ns) { }

		public static RGE YB(string localName, string ns)
		{
			RGE serializer = HO.Q<RGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new RGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		public override void JB(XmlWriter writer, Rebex.Exchange.AFT value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// Every element here passes ZTE.J, unlike the ZTE.D used for most fields in BGE.
			ValueWriter.J(writer, value.D, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.J, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.L, "RoutingType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			if (value.Q)
			{
				ValueWriter.J(writer, value.C, "MailboxType", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			}
			ValueWriter.D(writer, value.M);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

}
