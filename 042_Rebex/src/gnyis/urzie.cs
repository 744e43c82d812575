/*
 * Fills a fixlp from Id, DisplayName, SourceId, FolderId and three boolean elements. Id and
 * DisplayName are copied as text. SourceId and FolderId are parsed as subtrees by pdglg and gicny.
 * IsWritable, IsQuickContact and IsHidden go through Convert.ToBoolean, and each is paired with a
 * flag that is set once its value is stored.
 */
using System;
using System.Runtime;
using System.Xml;


#nullable enable

namespace gnyis
{
	#pragma warning disable 1591

	internal class urzie : zfvls<fixlp>
	{
		pdglg sourceIdReader;
		gicny folderIdReader;
		public static urzie phqzl(string localName)
		{
			urzie instance = ldtsy.mchvn<urzie>(localName);
			if (instance == null)
			{
				instance = new urzie(localName);
				ldtsy.pqxye(instance);
			}
			return instance;
		}

		public urzie(string localName)
		: base(localName)
		{
		}

		public override void sblzi(System.Xml.XmlReader reader, fixlp item)
		{
			if (qlyhz(reader))
				dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Id":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c1 = reader.Value;
							item.gjmhm = c1;
							break;
						case "SourceId":
							// The pdglg reader is fetched by the name SourceId and bounded to that
							// element by ReadSubtree.
							sourceIdReader = pdglg.gkopz("SourceId");
							item.klnie = sourceIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "SourceId");
							break;
						case "DisplayName":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c2 = reader.Value;
							item.pzose = c2;
							break;
						case "IsWritable":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c3 = reader.Value;
							// Convert.ToBoolean accepts true or false in any letter case with
							// surrounding whitespace; other text such as 1 throws FormatException,
							// and xfket then stays as it was.
							item.lltxe = Convert.ToBoolean(c3);
							item.xfket = true;
							break;
						case "IsQuickContact":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c4 = reader.Value;
							// IsQuickContact and IsHidden follow the same convert-then-flag order.
							item.gmzfy = Convert.ToBoolean(c4);
							item.vzeix = true;
							break;
						case "IsHidden":
							if (reader.IsEmptyElement)
								break;
							reader.Read();
							var c5 = reader.Value;
							item.ciyru = Convert.ToBoolean(c5);
							item.zsdut = true;
							break;
						case "FolderId":
							// gicny stores the Id and ChangeKey of the FolderId element and passes
							// the rest to its own fallback reader.
							folderIdReader = gicny.dsfsd("FolderId");
							item.lgbjo = folderIdReader.vynbh(reader.ReadSubtree());
							fpeku(reader, "FolderId");
							break;
					}
				}
				if (rvymr)
					dspjo(reader);
			}
			while (kqgdt(reader));

		}

	}
#pragma warning restore 1591
}
