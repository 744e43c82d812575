/*
 * Writes a ZFT value as ten child elements, from Title to YomiLastName, in a fixed order, none of
 * them guarded by a flag. BGE requests it as "CompleteName" and calls it only when value.TL is not
 * null, so BGE never passes a null complete name to JB. YB returns what HO.Q<SGE> yields for
 * namespace + "/" + localName, and builds one and hands it to HO.M only when that is null.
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
	internal class SGE : UTE<Rebex.Exchange.ZFT>
	{
		public SGE(string localName, string ns) : base(localName, ns) { }

		public static SGE YB(string localName, string ns)
		{
			SGE serializer = HO.Q<SGE>(ns + "/" + localName);
			if (serializer == null)
			{
				serializer = new SGE(localName, ns);
				HO.M(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// With a null ElementName, the ten elements go straight into whatever element the caller
		/// has open; BGE always passes "CompleteName", so there they are wrapped.
		/// </summary>
		public override void JB(XmlWriter writer, Rebex.Exchange.ZFT value)
		{
			if (this.ElementName != null)
			{
				writer.WriteStartElement(OTE.KV(this.XmlNamespace), this.ElementName, this.XmlNamespace);
			}
			ValueWriter.J(writer, value.D, "Title", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.J, "FirstName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.L, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.C, "LastName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.Q, "Suffix", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.M, "Initials", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.B, "FullName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.N, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.I, "YomiFirstName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			ValueWriter.J(writer, value.U, "YomiLastName", "http://schemas.microsoft.com/exchange/services/2006/types", ZTE.D);
			if (this.ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
	
}
