/*
 * Fills a gnyis.lxxar from XML. ActionType is converted by ztoff.xmllo, several string elements
 * are copied directly, Mailboxes collects String children into an array, and two boolean elements
 * are parsed with companion flags. Any other name is passed to fallbackReader.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the settings of a hold placed on mailboxes.
	/// </summary>
	/// <exclude />
	internal class SetHoldOnMailboxesReader : global::gnyis.zfvls<global::gnyis.lxxar>
	{
		private global::gnyis.znoru fallbackReader;

		public static SetHoldOnMailboxesReader GetInstance(string name)
		{
			SetHoldOnMailboxesReader instance = global::gnyis.ldtsy.mchvn<SetHoldOnMailboxesReader>(name);
			if (instance == null)
			{
				instance = new SetHoldOnMailboxesReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SetHoldOnMailboxesReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.lxxar target)
		{
			if (qlyhz(reader)) dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ActionType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string actionType = reader.Value;
								// The action text goes through ztoff.xmllo and only its result is
								// stored. No flag is set for this field.
								target.thcqf = global::gnyis.ztoff.xmllo(actionType);
							}
							break;
						}
						case "HoldId":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string holdId = reader.Value;
								target.afsrv = holdId;
							}
							break;
						}
						case "Query":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string query = reader.Value;
								target.edsdl = query;
							}
							break;
						}
						case "Mailboxes":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<string> mailboxes = new List<string>();
							// Each String child adds its text in document order. An empty
							// Mailboxes element gives imzrn a zero-length array rather than null.
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
								{
									subtree.Read();
									string mailbox = subtree.Value;
									mailboxes.Add(mailbox);
								}
								dspjo(subtree);
							}
							target.imzrn = mailboxes.ToArray();
							break;
						}
						case "Language":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string language = reader.Value;
								target.lbjbp = language;
							}
							break;
						}
						case "IncludeNonIndexableItems":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// elrsn is set only after a successful parse, and Deduplication
								// below pairs lqxgj with hlazu the same way.
								target.pmvkx = Convert.ToBoolean(text);
								target.elrsn = true;
							}
							break;
						}
						case "Deduplication":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.lqxgj = Convert.ToBoolean(text);
								target.hlazu = true;
							}
							break;
						}
						case "InPlaceHoldIdentity":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string identity = reader.Value;
								target.jnebw = identity;
							}
							break;
						}
						case "ItemHoldPeriod":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string period = reader.Value;
								// ItemHoldPeriod is stored as raw text, with no parsing or flag.
								target.saveq = period;
							}
							break;
						}
						default:
						{
							fallbackReader.caxkj(reader, target);
							break;
						}
					}
				}
				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
}
