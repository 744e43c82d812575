/*
 * Reads a UJW from XML. FolderIds is turned into an MCT array from DistinguishedFolderId and
 * FolderId children, and DeleteType is converted by MEE.D. Any other element or attribute is
 * passed to an MNV reader created with a null name.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class JAV : RO<UJW>
	{
		private MNV baseReader;
		private DEV distinguishedFolderIdReader;
		private TEV folderIdReader;

		public JAV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		/// <summary>
		/// SB first asks FO.B for an instance under elementName, and builds and registers a new one
		/// with FO.N only when that returns null.
		/// </summary>
		public static JAV SB(string elementName)
		{
			JAV instance = FO.B<JAV>(elementName);
			if (instance == null)
			{
				instance = new JAV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, UJW target)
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
						case "FolderIds":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								List<MCT> folderIds = new List<MCT>();
								while (this.HB(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "DistinguishedFolderId":
												this.distinguishedFolderIdReader = DEV.SB("DistinguishedFolderId");
												// The array keeps the children's document order
												// whichever of the two kinds comes first; other
												// child names are left out.
												folderIds.Add((MCT)this.distinguishedFolderIdReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "DistinguishedFolderId");
												break;
											case "FolderId":
												this.folderIdReader = TEV.SB("FolderId");
												folderIds.Add((MCT)this.folderIdReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "FolderId");
												break;
										}
									}
									this.GB(subtree);
								}
								target.DT = folderIds.ToArray();
								break;
							}
						case "DeleteType":
							{
								string value = reader.ReadContentAsString();
								// Only the string text is read here; how that text maps to CG is
								// left to MEE.D.
								target.CG = MEE.D(value);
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
