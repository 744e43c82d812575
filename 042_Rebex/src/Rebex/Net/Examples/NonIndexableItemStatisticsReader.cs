/*
 * Fills a gnyis.woolk from XML. LegacyDN children of Mailboxes are collected as strings into an
 * array, SearchArchiveOnly is parsed as a boolean with a companion flag, and other names are
 * passed to fallbackReader.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the legacy DN mailbox list and the archive-only flag.
	/// </summary>
	/// <exclude />
	internal class NonIndexableItemStatisticsReader : global::gnyis.zfvls<global::gnyis.woolk>
	{
		private global::gnyis.znoru fallbackReader;

		public static NonIndexableItemStatisticsReader GetInstance(string name)
		{
			NonIndexableItemStatisticsReader instance = global::gnyis.ldtsy.mchvn<NonIndexableItemStatisticsReader>(name);
			if (instance == null)
			{
				instance = new NonIndexableItemStatisticsReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public NonIndexableItemStatisticsReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.woolk target)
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
							XmlReader subtree = reader.ReadSubtree();
							List<string> mailboxes = new List<string>();
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "LegacyDN")
								{
									// Read moves the subtree onto the LegacyDN element's first
									// child, whose Value is stored. Every matching child is kept
									// in document order, and none gives grwdi an empty array.
									subtree.Read();
									string legacyDn = subtree.Value;
									mailboxes.Add(legacyDn);
								}
								dspjo(subtree);
							}
							target.grwdi = mailboxes.ToArray();
							break;
						}
						case "SearchArchiveOnly":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// gxusn becomes true only after a successful parse. Text other
								// than "True" or "False" throws FormatException.
								target.isgsg = Convert.ToBoolean(text);
								target.gxusn = true;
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
