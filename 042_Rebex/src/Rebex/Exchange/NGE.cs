/*
 * Writes a KMT value as a Key child element followed by ValueWriter.D's output for value.J, inside
 * an element named by ElementName when one is set. BGE requests it as "Entry" for each
 * PhoneNumbers item. YB builds a new instance only when HO.Q<NGE> returns null for namespace + "/"
 * + localName.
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
	internal class NGE : UTE<Rebex.Exchange.KMT>
	{
		public NGE(string localName, string ns) : base(localName, ns) { }

		public static NGE YB(string localName, string ns)
		{
			NGE serializer = HO.Q<NGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new NGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		public override void JB(XmlWriter writer, Rebex.Exchange.KMT value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			ValueWriter.J(writer, value.D, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.D(writer, value.J);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

}
