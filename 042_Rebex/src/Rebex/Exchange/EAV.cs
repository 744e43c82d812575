/*
 * Fills a PJW from XML, reading ToFolderId through a BLV reader and collecting the FolderId and
 * DistinguishedFolderId children of FolderIds into an MCT array. Any other node is passed to an
 * MNV reader. TAV and WAV hand every element and attribute node to the instance SB(null) returns
 * here, so changes to this method reach their targets too.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class EAV : RO<PJW>
	{
		private MNV baseReader;
		private BLV targetFolderReader;
		private TEV folderIdReader;
		private DEV distinguishedFolderIdReader;

		public EAV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		public static EAV SB(string elementName)
		{
			EAV instance = FO.B<EAV>(elementName);
			if (instance == null)
			{
				instance = new EAV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, PJW target)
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
						case "ToFolderId":
							{
								this.targetFolderReader = BLV.SB("ToFolderId");
								// A second ToFolderId, like a second FolderIds, overwrites the
								// earlier value rather than merging with it.
								target.YG = this.targetFolderReader.JB(reader.ReadSubtree());
								this.QB(reader, "ToFolderId");
								break;
							}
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
											case "FolderId":
												this.folderIdReader = TEV.SB("FolderId");
												// The explicit cast throws InvalidCastException if
												// the reader returns an object that is not an MCT.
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
								// DT gets an empty array, not null, when no FolderId or
								// DistinguishedFolderId child is found.
								target.DT = folderIds.ToArray();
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
