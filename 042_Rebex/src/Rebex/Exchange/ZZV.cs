/*
 * Fills an FJW. SavedItemFolderId is read by a BLV reader into WG. ItemChanges becomes a CVW array
 * in NG from ItemChange children read through an XPV reader. ConflictResolution,
 * MessageDisposition and SendMeetingInvitationsOrCancellations are mapped by STE.D, RTE.D and
 * PTE.D, and SuppressReadReceipts is read as a boolean into WT. Every other element or attribute
 * is handed to an MNV reader.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class ZZV : RO<FJW>
	{
		private MNV baseReader;
		private BLV targetFolderReader;
		private XPV itemChangeReader;

		public ZZV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		public static ZZV SB(string elementName)
		{
			ZZV instance = FO.B<ZZV>(elementName);
			if (instance == null)
			{
				instance = new ZZV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, FJW target)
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
						case "SavedItemFolderId":
							{
								this.targetFolderReader = BLV.SB("SavedItemFolderId");
								target.WG = this.targetFolderReader.JB(reader.ReadSubtree());
								this.QB(reader, "SavedItemFolderId");
								break;
							}
						case "ItemChanges":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								// Each ItemChange child adds one CVW entry, in document order.
								// Other child names add nothing, so an ItemChanges holding none
								// gives an empty NG.
								List<CVW> changes = new List<CVW>();
								while (this.HB(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "ItemChange":
												this.itemChangeReader = XPV.SB("ItemChange");
												changes.Add(this.itemChangeReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "ItemChange");
												break;
										}
									}
									this.GB(subtree);
								}
								target.NG = changes.ToArray();
								break;
							}
						case "ConflictResolution":
							{
								string value = reader.ReadContentAsString();
								target.XG = STE.D(value);
								break;
							}
						case "MessageDisposition":
							{
								string value = reader.ReadContentAsString();
								target.IG = RTE.D(value);
								// In this method three of the fields are paired with a flag set to
								// true in the same case: IG with UG, ZG with AG, and WT with BG.
								// XG has no such flag.
								target.UG = true;
								break;
							}
						case "SendMeetingInvitationsOrCancellations":
							{
								string value = reader.ReadContentAsString();
								target.ZG = PTE.D(value);
								target.AG = true;
								break;
							}
						case "SuppressReadReceipts":
							target.WT = reader.ReadContentAsBoolean();
							target.BG = true;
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
