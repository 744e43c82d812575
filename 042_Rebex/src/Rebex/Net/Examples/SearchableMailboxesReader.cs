/*
 * Fills a gnyis.qhmht from XML. SearchFilter text is copied into mvqoy, ExpandGroupMembership is
 * parsed as a boolean with gpltd marking that it was read, and other names go to fallbackReader.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the searchable mailboxes filter settings.
	/// </summary>
	/// <exclude />
	internal class SearchableMailboxesReader : global::gnyis.zfvls<global::gnyis.qhmht>
	{
		private global::gnyis.znoru fallbackReader;

		public static SearchableMailboxesReader GetInstance(string name)
		{
			SearchableMailboxesReader instance = global::gnyis.ldtsy.mchvn<SearchableMailboxesReader>(name);
			if (instance == null)
			{
				instance = new SearchableMailboxesReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SearchableMailboxesReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.qhmht target)
		{
			if (qlyhz(reader)) dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SearchFilter":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string filter = reader.Value;
								// An empty <SearchFilter/> leaves mvqoy unchanged. A repeated
								// element overwrites the earlier value.
								target.mvqoy = filter;
							}
							break;
						}
						case "ExpandGroupMembership":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// gpltd is set only if Convert.ToBoolean succeeds on text such as
								// "true" or "False".
								target.ptnzk = Convert.ToBoolean(text);
								target.gpltd = true;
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
