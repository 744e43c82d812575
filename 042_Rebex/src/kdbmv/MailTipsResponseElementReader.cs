/*
 * Builds an olyst from a response element. The ResponseMessages child is read as a list of mail
 * tips messages. Every other element is passed, with the same reader and target, to a shared
 * response message reader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using kdbmv;

namespace kdbmv
{
	/// <summary>
	/// Reads a response carrying a list of mail tips response messages.
	/// </summary>
	internal class MailTipsResponseElementReader : wmkpm<olyst>
	{
		private zhxsz responseMessageReader;
		private zpjei mailTipsMessageReader;
		public static MailTipsResponseElementReader Get(string elementName)
		{
			MailTipsResponseElementReader reader = kyvmi.pzgoh<MailTipsResponseElementReader>(elementName);
			if (reader == null)
			{
				reader = new MailTipsResponseElementReader(elementName);
				kyvmi.dzxae(reader);
			}
			return reader;
		}
		public MailTipsResponseElementReader(string elementName) : base(elementName)
		{
			// zhxsz.jhuyf is called once per instance with a null argument, and the result is
			// reused for every element other than ResponseMessages.
			this.responseMessageReader = zhxsz.jhuyf(default(string));
		}
		public override void acrsd(System.Xml.XmlReader reader, olyst target)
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
					if (reader.LocalName == "ResponseMessages")
					{
						System.Xml.XmlReader subtree = reader.ReadSubtree();
						// A fresh list is made for each ResponseMessages element, so czvek is
						// replaced rather than appended to. A ResponseMessages element with no
						// MailTipsResponseMessageType children yields an empty array, not null.
						System.Collections.Generic.List<dihov> messages = new System.Collections.Generic.List<dihov>();
						while (biwiw(subtree))
						{
							if (reader.NodeType == System.Xml.XmlNodeType.Element)
							{
								switch (subtree.LocalName)
								{
									case "MailTipsResponseMessageType":
									{
										// Each MailTipsResponseMessageType child is read from its
										// own subtree and added in document order, and children
										// with other names are skipped.
										this.mailTipsMessageReader = zpjei.iyenx("MailTipsResponseMessageType");
										messages.Add(this.mailTipsMessageReader.weocm(subtree.ReadSubtree()));
										this.fwmup(reader, "MailTipsResponseMessageType");
										break;
									}
								}
							}
							this.yvdwq(subtree);
						}
						target.czvek = messages.ToArray();
					}
					else
					{
						this.responseMessageReader.acrsd(reader, target);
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
