/*
 * Fills an RJW by collecting each FolderChange under FolderChanges through a DNV reader into the
 * TC array. Any other element or attribute is passed to an MNV reader built with a null name.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class VAV : RO<RJW>
	{
		private MNV baseReader;
		/// <summary>
		/// Reassigned through DNV.SB on each FolderChange, so it holds the reader used for the
		/// latest one.
		/// </summary>
		private DNV folderChangeReader;

		public VAV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		public static VAV SB(string elementName)
		{
			VAV instance = FO.B<VAV>(elementName);
			if (instance == null)
			{
				instance = new VAV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, RJW target)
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
						case "FolderChanges":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								// No cast appears because DNV's JB result converts to IVW
								// implicitly. Other child names are ignored, and an empty
								// FolderChanges gives a zero-length TC.
								List<IVW> changes = new List<IVW>();
								while (this.HB(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "FolderChange":
												this.folderChangeReader = DNV.SB("FolderChange");
												changes.Add(this.folderChangeReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "FolderChange");
												break;
										}
									}
									this.GB(subtree);
								}
								target.TC = changes.ToArray();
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
