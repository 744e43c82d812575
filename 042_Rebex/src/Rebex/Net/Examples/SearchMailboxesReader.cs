/*
 * Fills a gnyis.ifzae from XML. SearchQueries is read into an array of gnyis.cizcx, one per
 * MailboxQuery child, via a gnyis.yuuor reader. PreviewItemResponseShape and SortBy are each read
 * as a subtree by readers named after the element. ResultType and PageDirection are converted from
 * text by their own static methods, and Deduplication and PageSize are parsed with Convert and a
 * companion flag. Other names go to fallbackReader.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the mailbox search queries and paging settings.
	/// </summary>
	/// <exclude />
	internal class SearchMailboxesReader : global::gnyis.zfvls<global::gnyis.ifzae>
	{
		/// <summary>
		/// fallbackReader is made once in the constructor. The other three fields are replaced from
		/// their factories each time their element is met.
		/// </summary>
		private global::gnyis.znoru fallbackReader; global::gnyis.yuuor mailboxQueryReader; global::gnyis.gileu responseShapeReader; global::gnyis.osfxl sortByReader;

		public static SearchMailboxesReader GetInstance(string name)
		{
			SearchMailboxesReader instance = global::gnyis.ldtsy.mchvn<SearchMailboxesReader>(name);
			if (instance == null)
			{
				instance = new SearchMailboxesReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public SearchMailboxesReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.ifzae target)
		{
			if (qlyhz(reader)) dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SearchQueries":
						{
							XmlReader subtree = reader.ReadSubtree();
							List<global::gnyis.cizcx> queries = new List<global::gnyis.cizcx>();
							// One cizcx is added per matching MailboxQuery child, in order.
							// Without such children ddjup becomes a zero-length array.
							while (ugqqb(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "MailboxQuery")
								{
									mailboxQueryReader = global::gnyis.yuuor.qjgeg("MailboxQuery");
									queries.Add(mailboxQueryReader.vynbh(subtree.ReadSubtree()));
									fpeku(reader, "MailboxQuery");
								}
								dspjo(subtree);
							}
							target.ddjup = queries.ToArray();
							break;
						}
						case "ResultType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string resultType = reader.Value;
								// ResultType text is converted by ewagf.zqxze. Unlike
								// PageDirection, no flag is set alongside it.
								target.uggsy = global::gnyis.ewagf.zqxze(resultType);
							}
							break;
						}
						case "PreviewItemResponseShape":
						{
							responseShapeReader = global::gnyis.gileu.yfatb("PreviewItemResponseShape");
							// vynbh reads the whole PreviewItemResponseShape element through
							// ReadSubtree, and fpeku is then called with the same name.
							target.szwmt = responseShapeReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "PreviewItemResponseShape");
							break;
						}
						case "SortBy":
						{
							sortByReader = global::gnyis.osfxl.pqmxz("SortBy");
							target.ltatb = sortByReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "SortBy");
							break;
						}
						case "Language":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string language = reader.Value;
								target.tsoaa = language;
							}
							break;
						}
						case "Deduplication":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.sxpsa = Convert.ToBoolean(text);
								target.uvkre = true;
							}
							break;
						}
						case "PageSize":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// Convert.ToInt32 throws FormatException for non-numeric text such
								// as "ten" and OverflowException beyond Int32 range. In either
								// case vgqdx stays unset.
								target.igqwd = Convert.ToInt32(text);
								target.vgqdx = true;
							}
							break;
						}
						case "PageItemReference":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string itemReference = reader.Value;
								target.tggbr = itemReference;
							}
							break;
						}
						case "PageDirection":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string direction = reader.Value;
								// The direction text is converted by xgnon.vdezp, and dgchg is set
								// only after that call returns.
								target.ezcid = global::gnyis.xgnon.vdezp(direction);
								target.dgchg = true;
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
