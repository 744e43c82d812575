/*
 * Fills a gnyis.wyoom from XML. Scalar elements are copied as text or parsed with
 * Convert.ToDateTime or Convert.ToBoolean, and each parsed value sets a companion flag. List
 * elements are each read through a ReadSubtree reader: UserMailbox children become gnyis.zbgwm
 * objects, String and SmtpAddress children are collected as text, and SearchItemKind children are
 * converted by tqqdm.tkpdi. Every list is stored as an array, and any other name goes to
 * fallbackReader.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the keyword statistics search settings.
	/// </summary>
	/// <exclude />
	internal class KeywordStatisticsReader : global::gnyis.zfvls<global::gnyis.wyoom>
	{
		/// <summary>
		/// fallbackReader is created once in the constructor, while userMailboxReader is fetched
		/// anew from deurz for each UserMailbox child, so it ends up holding the last one used.
		/// </summary>
		private global::gnyis.znoru fallbackReader; global::gnyis.xceux userMailboxReader;

		public static KeywordStatisticsReader GetInstance(string name)
		{
			KeywordStatisticsReader instance = global::gnyis.ldtsy.mchvn<KeywordStatisticsReader>(name);
			if (instance == null)
			{
				instance = new KeywordStatisticsReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public KeywordStatisticsReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.wyoom target)
		{
			if (qlyhz(reader)) dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailboxes":
						{
							// One zbgwm is read per UserMailbox child, in document order. If there
							// are no such children, xgnqz becomes a zero-length array rather than
							// null.
							XmlReader subtree = reader.ReadSubtree();
							List<global::gnyis.zbgwm> mailboxes = new List<global::gnyis.zbgwm>();
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "UserMailbox")
								{
									userMailboxReader = global::gnyis.xceux.deurz("UserMailbox");
									mailboxes.Add(userMailboxReader.vynbh(subtree.ReadSubtree()));
									fpeku(reader, "UserMailbox");
								}
								dspjo(subtree);
							}
							target.xgnqz = mailboxes.ToArray();
							break;
						}
						case "Keywords":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<string> keywords = new List<string>();
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "String")
								{
									// For a matching String child, subtree.Read moves onto its
									// text node and that Value is added. For example, two String
									// children "a" and "b" give prenh the array ["a", "b"].
									subtree.Read();
									string keyword = subtree.Value;
									keywords.Add(keyword);
								}
								dspjo(subtree);
							}
							target.prenh = keywords.ToArray();
							break;
						}
						case "Language":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string language = reader.Value;
								target.kliml = language;
							}
							break;
						}
						case "Senders":
						{
							// Senders and Recipients share the same SmtpAddress loop and differ
							// only in the target field, prtfm or pmwam. Duplicate addresses are
							// kept.
							XmlReader subtree = reader.ReadSubtree();
							List<string> senders = new List<string>();
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "SmtpAddress")
								{
									subtree.Read();
									string address = subtree.Value;
									senders.Add(address);
								}
								dspjo(subtree);
							}
							target.prtfm = senders.ToArray();
							break;
						}
						case "Recipients":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<string> recipients = new List<string>();
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "SmtpAddress")
								{
									subtree.Read();
									string address = subtree.Value;
									recipients.Add(address);
								}
								dspjo(subtree);
							}
							target.pmwam = recipients.ToArray();
							break;
						}
						case "FromDate":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// stlgg becomes true only if Convert.ToDateTime succeeds. Text the
								// current culture cannot parse throws FormatException before the
								// flag is set.
								target.khiem = Convert.ToDateTime(text);
								target.stlgg = true;
							}
							break;
						}
						case "ToDate":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.odiow = Convert.ToDateTime(text);
								target.tckkk = true;
							}
							break;
						}
						case "MessageTypes":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<global::gnyis.ghpad> kinds = new List<global::gnyis.ghpad>();
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "SearchItemKind")
								{
									subtree.Read();
									string kind = subtree.Value;
									// Each kind string is converted by tqqdm.tkpdi before it is
									// added, so pyhcg holds gnyis.ghpad values rather than text.
									kinds.Add(global::gnyis.tqqdm.tkpdi(kind));
								}
								dspjo(subtree);
							}
							target.pyhcg = kinds.ToArray();
							break;
						}
						case "SearchDumpster":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// Convert.ToBoolean throws FormatException for anything other than
								// "True" or "False" in any letter case. In that case zjudk is not
								// set; IncludePersonalArchive and IncludeUnsearchableItems follow
								// the same rule.
								target.jxjcn = Convert.ToBoolean(text);
								target.zjudk = true;
							}
							break;
						}
						case "IncludePersonalArchive":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.ooeyw = Convert.ToBoolean(text);
								target.ynfnt = true;
							}
							break;
						}
						case "IncludeUnsearchableItems":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.ecaeo = Convert.ToBoolean(text);
								target.igudu = true;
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
