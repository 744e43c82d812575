/*
 * Writes a VMT value as a Key child element followed by ValueWriter.D's output for value.J, the
 * same shape NGE uses for KMT. BGE asks for it as "Entry" for each ImAddresses item. YB constructs
 * one only when HO.Q<XGE> gives null for namespace + "/" + localName.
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
	internal class XGE : UTE<Rebex.Exchange.VMT>
	{
		public XGE(string localName, string ns) : base(localName, ns) { }

		public static XGE YB(string localName, string ns)
		{
			XGE serializer = HO.Q<XGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new XGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		public override void JB(XmlWriter writer, Rebex.Exchange.VMT value)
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
