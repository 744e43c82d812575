/*
 * Parses an IJW from XML. FolderIds becomes an array of MCT built from FolderId and
 * DistinguishedFolderId children, DeleteType is mapped through MEE.D, and DeleteSubFolders is read
 * as a boolean. Other nodes go to an MNV reader. Elements and attributes are both matched on
 * LocalName, so namespace prefixes do not affect which case runs.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class DAV : RO<IJW>
	{
		private MNV baseReader;
		private TEV folderIdReader;
		private DEV distinguishedFolderIdReader;

		public DAV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		/// <summary>
		/// Returns the instance FO.B gives for elementName, or builds one, passes it to FO.N and
		/// returns it.
		/// </summary>
		public static DAV SB(string elementName)
		{
			DAV instance = FO.B<DAV>(elementName);
			if (instance == null)
			{
				instance = new DAV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, IJW target)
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
								// Children keep their document order in the list. Child names not
								// in the inner switch add nothing, and a FolderIds with no
								// matching children yields an empty array, not null.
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
								target.DT = folderIds.ToArray();
								break;
							}
						case "DeleteType":
							{
								string value = reader.ReadContentAsString();
								target.CG = MEE.D(value);
								break;
							}
						case "DeleteSubFolders":
							target.WC = reader.ReadContentAsBoolean();
							break;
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
