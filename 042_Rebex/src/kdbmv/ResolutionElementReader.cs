/*
 * Fills a qtvhe from a Resolution element. A Mailbox child is read by an lpvij reader into voiqm,
 * and a Contact child is read by an rtmfr reader into afcka, each over its own subtree. Other
 * child names are skipped, and a missing child leaves its field unchanged.
 */
using System;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Represents the &lt;Resolution&gt; schema element.
	/// </summary>
	internal class ResolutionElementReader : wmkpm<qtvhe>
	{
		private lpvij mailboxReader;
		private rtmfr contactReader;
		public static ResolutionElementReader Get(string elementName)
		{
			ResolutionElementReader reader = kyvmi.pzgoh<ResolutionElementReader>(elementName);
			if (reader == null)
			{
				reader = new ResolutionElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public ResolutionElementReader(string elementName) : base(elementName)
		{
		}
		public override void acrsd(System.Xml.XmlReader reader, qtvhe target)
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
						case "Mailbox":
						{
							// The nested reader is obtained by name again on every match, so the
							// field keeps only the one used last.
							this.mailboxReader = lpvij.wavix("Mailbox");
							target.voiqm = this.mailboxReader.weocm(reader.ReadSubtree());
							this.fwmup(reader, "Mailbox");
							break;
						}
						case "Contact":
						{
							this.contactReader = rtmfr.dqtrc("Contact");
							target.afcka = this.contactReader.weocm(reader.ReadSubtree());
							this.fwmup(reader, "Contact");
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
