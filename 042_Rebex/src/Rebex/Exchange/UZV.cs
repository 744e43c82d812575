/*
 * Parses an HJW. ItemId goes through a TKV reader into ZY. Updates becomes an HVW array in SG from
 * AppendToItemField, DeleteItemField and SetItemField children. Attachments becomes a GHT array in
 * QL from ItemAttachment and FileAttachment children. MakeItemImmutable is read as a boolean into
 * RG. Nodes with any other local name go to an MNV reader made with a null element name.
 */
using System.Collections.Generic;

namespace Rebex.Exchange
{
	internal class UZV : RO<HJW>
	{
		private MNV baseReader;
		private TKV itemIdReader;
		private ZPV appendToItemFieldReader;
		private ENV deleteItemFieldReader;
		private TNV setItemFieldReader;
		private OTV itemAttachmentReader;
		private ZTV fileAttachmentReader;

		public UZV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		public static UZV SB(string elementName)
		{
			UZV instance = FO.B<UZV>(elementName);
			if (instance == null)
			{
				instance = new UZV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, HJW target)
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
						case "ItemId":
							{
								this.itemIdReader = TKV.SB("ItemId");
								target.ZY = this.itemIdReader.JB(reader.ReadSubtree());
								this.QB(reader, "ItemId");
								break;
							}
						case "Updates":
							{
								// Updates keep their order, so SetItemField, DeleteItemField,
								// SetItemField yields three HVW entries in that sequence. An
								// Updates element with none of the three kinds leaves SG as an
								// empty array.
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								List<HVW> updates = new List<HVW>();
								while (this.HB(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "AppendToItemField":
												this.appendToItemFieldReader = ZPV.SB("AppendToItemField");
												updates.Add((HVW)this.appendToItemFieldReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "AppendToItemField");
												break;
											case "DeleteItemField":
												this.deleteItemFieldReader = ENV.SB("DeleteItemField");
												updates.Add((HVW)this.deleteItemFieldReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "DeleteItemField");
												break;
											case "SetItemField":
												this.setItemFieldReader = TNV.SB("SetItemField");
												updates.Add((HVW)this.setItemFieldReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "SetItemField");
												break;
										}
									}
									this.GB(subtree);
								}
								target.SG = updates.ToArray();
								break;
							}
						case "Attachments":
							{
								System.Xml.XmlReader subtree = reader.ReadSubtree();
								// Item and file attachments share one list cast to GHT, so a mixed
								// Attachments element becomes a single array in document order.
								List<GHT> attachments = new List<GHT>();
								while (this.HB(subtree))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (subtree.LocalName)
										{
											case "ItemAttachment":
												this.itemAttachmentReader = OTV.SB("ItemAttachment");
												attachments.Add((GHT)this.itemAttachmentReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "ItemAttachment");
												break;
											case "FileAttachment":
												this.fileAttachmentReader = ZTV.SB("FileAttachment");
												attachments.Add((GHT)this.fileAttachmentReader.JB(subtree.ReadSubtree()));
												this.QB(reader, "FileAttachment");
												break;
										}
									}
									this.GB(subtree);
								}
								target.QL = attachments.ToArray();
								break;
							}
						case "MakeItemImmutable":
							// An empty element such as <MakeItemImmutable/> has no text to read,
							// so RG and PG keep their previous values.
							if (reader.IsEmptyElement)
							{
								break;
							}
							// Read steps onto the element's first child, whose Value supplies the
							// text, for example True for
							// <MakeItemImmutable>True</MakeItemImmutable>.
							reader.Read();
							string value = reader.Value;
							// XmlConvert.ToBoolean accepts "true", "false", "1" and "0"; the value
							// is lowered so that any casing is accepted.
							target.RG = System.Xml.XmlConvert.ToBoolean(value.ToLowerInvariant());
							// PG is set only after the conversion succeeds, so a value XmlConvert
							// rejects throws FormatException before PG changes.
							target.PG = true;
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
