/*
 * Fills a ptgmv from the child elements of one recipient's mail tips. Most values are read from
 * the text node after the start tag and converted. RecipientAddress and OutOfOffice are instead
 * handed as subtrees to nested readers, and fwmup is called with the same element name afterwards.
 * Most numeric and boolean fields are paired with a boolean that is set only when the element had
 * content.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Reads the mail tips of a recipient.
	/// </summary>
	internal class MailTipsElementReader : wmkpm<ptgmv>
	{
		/// <summary>
		/// Each field holds the nested reader used most recently, because wavix or Get is called
		/// again every time the element appears.
		/// </summary>
		private lpvij recipientAddressReader;
		private OutOfOfficeElementReader outOfOfficeReader;
		public static MailTipsElementReader Get(string elementName)
		{
			MailTipsElementReader reader = kyvmi.pzgoh<MailTipsElementReader>(elementName);
			if (reader == null)
			{
				reader = new MailTipsElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public MailTipsElementReader(string elementName) : base(elementName)
		{
		}
		public override void acrsd(System.Xml.XmlReader reader, ptgmv target)
		{
			bool advance = jxunj(reader);
			if (advance)
			{
				yvdwq(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "RecipientAddress":
						{
							this.recipientAddressReader = lpvij.wavix("RecipientAddress");
							// ReadSubtree gives the nested reader a view limited to this element
							// and its descendants, so it cannot read past the element's end tag.
							target.mzzrh = this.recipientAddressReader.weocm(reader.ReadSubtree());
							this.fwmup(reader, "RecipientAddress");
							break;
						}
						case "PendingMailTips":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// PendingMailTips text is converted by tgwat.nkdbe, and unlike the
								// numeric and boolean fields below, no paired flag is set for it.
								target.olbci = tgwat.nkdbe(value);
							}
							break;
						}
						case "OutOfOffice":
						{
							this.outOfOfficeReader = OutOfOfficeElementReader.Get("OutOfOffice");
							target.tqbct = this.outOfOfficeReader.weocm(reader.ReadSubtree());
							this.fwmup(reader, "OutOfOffice");
							break;
						}
						case "MailboxFull":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts "true" or "false" in any letter case,
								// but "1" or "0" throw FormatException. vimnf is set only after
								// the conversion succeeds, so it stays false if the conversion
								// throws.
								target.ktfwz = System.Convert.ToBoolean(value);
								target.vimnf = true;
							}
							break;
						}
						case "CustomMailTip":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// An empty CustomMailTip element leaves ffdns as it was rather
								// than setting it to an empty string.
								target.ffdns = value;
							}
							break;
						}
						case "ExternalMemberCount":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToInt32 throws OverflowException for text such as
								// "2147483648" and FormatException for non-numeric text, and in
								// either case hlozj stays unset.
								target.oztpf = System.Convert.ToInt32(value);
								target.hlozj = true;
							}
							break;
						}
						case "TotalMemberCount":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.ifovk = System.Convert.ToInt32(value);
								target.uojzx = true;
							}
							break;
						}
						case "MaxMessageSize":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.xcpjm = System.Convert.ToInt32(value);
								target.vvnrj = true;
							}
							break;
						}
						case "DeliveryRestricted":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.mrkqx = System.Convert.ToBoolean(value);
								target.dyufs = true;
							}
							break;
						}
						case "IsModerated":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.kzrcs = System.Convert.ToBoolean(value);
								target.doznh = true;
							}
							break;
						}
						case "InvalidRecipient":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.sthar = System.Convert.ToBoolean(value);
								target.vqlhk = true;
							}
							break;
						}
						case "Scope":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.mfoua = System.Convert.ToInt32(value);
								target.kuglk = true;
							}
							break;
						}
					}
				}
				if (this.yqwke)
				{
					this.yvdwq(reader);
				}
			}
			while (this.mnarx(reader));
		}
	}
}
