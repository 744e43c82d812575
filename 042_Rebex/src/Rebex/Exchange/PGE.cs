/*
 * Writes an OFT value as the child elements Key, Street, City, State, CountryOrRegion and
 * PostalCode, in that order, with no field guarded by a flag. BGE asks for it as "Entry" once per
 * PhysicalAddresses item. YB forms the key namespace + "/" + localName, returns what HO.Q<PGE>
 * finds, and constructs one for HO.M only when that is null.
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
	internal class PGE : UTE<Rebex.Exchange.OFT>
	{
		public PGE(string localName, string ns) : base(localName, ns) { }

		public static PGE YB(string localName, string ns)
		{
			PGE serializer = HO.Q<PGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new PGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		public override void JB(XmlWriter writer, Rebex.Exchange.OFT value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			// Key alone passes ZTE.J, while the address fields pass ZTE.D, as the string fields in
			// BGE do.
			ValueWriter.J(writer, value.M, "Key", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.J);
			ValueWriter.J(writer, value.D, "Street", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.J, "City", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.L, "State", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.C, "CountryOrRegion", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.Q, "PostalCode", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
