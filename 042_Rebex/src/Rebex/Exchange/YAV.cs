/*
 * Parses a ZJW. FolderShape, a page view and Restriction each go through their own reader into LY,
 * FY and NL. ParentFolderIds becomes an MCT array in VL from FolderId and DistinguishedFolderId
 * children, and Traversal is mapped by NTE.D into OL. Any other element or attribute is given to
 * an MNV reader built with a null name. Readers are obtained via SB, which reuses an FO.B instance
 * for the name before creating one.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class YAV : RO<ZJW>
	{
		private MNV baseReader;
		private FNV folderShapeReader;
		private CNV fractionalPageViewReader;
		private QNV indexedPageViewReader;
		private FQV restrictionReader;
		private TEV folderIdReader;
		private DEV distinguishedFolderIdReader;

		public YAV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		public static YAV SB(string elementName)
		{
			YAV instance = FO.B<YAV>(elementName);
			if (instance == null)
			{
				instance = new YAV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, ZJW target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderShape":
							{
								this.folderShapeReader = FNV.SB("FolderShape");
								target.LY = this.folderShapeReader.JB(reader.ReadSubtree());
								this.QB(reader, "FolderShape");
								break;
							}
						case "FractionalPageFolderView":
							{
								// FractionalPageFolderView and IndexedPageFolderView both write
								// FY, so when both appear the one read last is kept; with Indexed
								// then Fractional, FY holds the CNV result.
								this.fractionalPageViewReader = CNV.SB("FractionalPageFolderView");
								target.FY = this.fractionalPageViewReader.JB(reader.ReadSubtree());
								this.QB(reader, "FractionalPageFolderView");
								break;
							}
						case "IndexedPageFolderView":
							{
								this.indexedPageViewReader = QNV.SB("IndexedPageFolderView");
								target.FY = this.indexedPageViewReader.JB(reader.ReadSubtree());
								this.QB(reader, "IndexedPageFolderView");
								break;
							}
						case "Restriction":
							{
								this.restrictionReader = FQV.SB("Restriction");
								target.NL = this.restrictionReader.JB(reader.ReadSubtree());
								this.QB(reader, "Restriction");
								break;
							}
						case "ParentFolderIds":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								// Document order is kept, unmatched child names are skipped, and a
								// ParentFolderIds with no matching child leaves VL as an empty
								// array.
								List<MCT> folderIds = new List<MCT>();
								while (this.HB(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "FolderId":
												this.folderIdReader = TEV.SB("FolderId");
												folderIds.Add((MCT)this.folderIdReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "FolderId");
												break;
											case "DistinguishedFolderId":
												this.distinguishedFolderIdReader = DEV.SB("DistinguishedFolderId");
												folderIds.Add((MCT)this.distinguishedFolderIdReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "DistinguishedFolderId");
												break;
										}
									}
									this.GB(subtree);
								}
								target.VL = folderIds.ToArray();
								break;
							}
						case "Traversal":
							{
								// The text is passed as read to NTE.D, and OL is replaced on every
								// Traversal node seen.
								string value = reader.ReadContentAsString();
								target.OL = NTE.D(value);
								break;
							}
						default:
							this.baseReader.JB(reader, target);
							break;
					}
				}
				if (this.YB)
				{
					this.GB(reader);
				}
			}
			while (this.FB(reader));
		}
	}
}
