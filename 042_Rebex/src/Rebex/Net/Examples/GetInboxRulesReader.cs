/*
 * Fills a gnyis.eufgl from XML. MailboxSmtpAddress text is copied into chxyk and any other element
 * or attribute name is passed to fallbackReader. GetInstance reuses a reader that mchvn finds for
 * the name, or creates one and gives it to pqxye.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the mailbox address of an inbox rules query.
	/// </summary>
	/// <exclude />
	internal class GetInboxRulesReader : global::gnyis.zfvls<global::gnyis.eufgl>
	{
		private global::gnyis.znoru fallbackReader;

		public static GetInboxRulesReader GetInstance(string name)
		{
			GetInboxRulesReader instance = global::gnyis.ldtsy.mchvn<GetInboxRulesReader>(name);
			if (instance == null)
			{
				instance = new GetInboxRulesReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public GetInboxRulesReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.eufgl target)
		{
			if (qlyhz(reader)) dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "MailboxSmtpAddress")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							string address = reader.Value;
							target.chxyk = address;
						}
					}
					else
					{
						fallbackReader.caxkj(reader, target);
					}
				}
				// rvymr is checked after every node. Because the loop is do-while, the node the
				// reader is on at entry is examined before kqgdt is first consulted.
				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
}
