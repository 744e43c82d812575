/*
 * Fills a qwtad with search settings. Restriction is parsed by the kwszn filter reader into abrna.
 * BaseFolderIds becomes a vunea array in ateds. Traversal text is converted by hsfxo.fttal into
 * xeiwc, and ksuuz is set alongside it.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdtpl
{
	internal class cvlwk : yylyf<qwtad>
	{
		public static cvlwk scwcp(string elementName)
		{
			cvlwk instance = odbdk.avrui<cvlwk>(elementName);
			if (instance == null)
			{
				instance = new cvlwk(elementName);
				odbdk.exfmn(instance);
			}
			return instance;
		}

		public cvlwk(string elementName) : base(elementName) { }

		kwszn restrictionReader;
		kqwbb distinguishedFolderIdReader;
		lhbre folderIdReader;

		public override void zwrmo(XmlReader reader, qwtad eventArgs)
		{
			if (nsrgi(reader)) gynos(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Restriction":
							restrictionReader = kwszn.ptbnb("Restriction");
							eventArgs.abrna = restrictionReader.bslip(reader.ReadSubtree());
							ryhfi(reader, "Restriction");
							break;

						case "BaseFolderIds":
							var sub3 = reader.ReadSubtree();
							// DistinguishedFolderId and FolderId results are both cast to vunea
							// and kept in document order. A result that is not a vunea throws
							// InvalidCastException. A BaseFolderIds element with no matching
							// children still yields an empty array.
							var ar3 = new List<vunea>();
							while (qgfqr(sub3))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (sub3.LocalName)
									{
										case "DistinguishedFolderId":
											distinguishedFolderIdReader = kqwbb.kqqmd("DistinguishedFolderId");
											ar3.Add((vunea)distinguishedFolderIdReader.bslip(sub3.ReadSubtree()));
											ryhfi(reader, "DistinguishedFolderId");
											break;

										case "FolderId":
											folderIdReader = lhbre.mkpdi("FolderId");
											ar3.Add((vunea)folderIdReader.bslip(sub3.ReadSubtree()));
											ryhfi(reader, "FolderId");
											break;
									}
								}
								gynos(sub3);
							}
							eventArgs.ateds = ar3.ToArray();
							break;

						case "Traversal":
							// ReadContentAsString takes the node's text. ksuuz is set only after
							// the conversion returns, so a conversion that throws leaves it
							// unchanged.
							eventArgs.xeiwc = hsfxo.fttal(reader.ReadContentAsString());
							eventArgs.ksuuz = true;
							break;
					}
				}
				if (owbsg) gynos(reader);
			}
			while (kyrlt(reader));
		}
	}
}
