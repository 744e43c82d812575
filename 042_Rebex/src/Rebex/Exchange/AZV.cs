/*
 * Reads an XML element into an MJW target. SavedItemFolderId and Items go through nested readers.
 * MessageDisposition and SendMeetingInvitations are mapped through RTE.D and MTE.D. Every other
 * element or attribute is handed to an MNV reader built with a null name. Instances come from SB,
 * which reuses the one FO.B returns for the name before building and registering a new one.
 */
namespace Rebex.Exchange
{
	internal class AZV : RO<MJW>
	{
		private MNV baseReader;
		private BLV targetFolderReader;
		private LTV itemsReader;

		public AZV(string elementName)
			: base(elementName)
		{
			this.baseReader = MNV.SB(null);
		}

		public static AZV SB(string elementName)
		{
			AZV instance = FO.B<AZV>(elementName);
			if (instance == null)
			{
				instance = new AZV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, MJW target)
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
						case "Items":
							{
								this.itemsReader = LTV.SB("Items");
								target.OG = this.itemsReader.JB(reader.ReadSubtree());
								this.QB(reader, "Items");
								break;
							}
						case "MessageDisposition":
							{
								string value = reader.ReadContentAsString();
								target.IG = RTE.D(value);
								// In this method UG is set together with IG, and VC together with
								// KC below, so each pair changes only when its matching node is
								// read.
								target.UG = true;
								break;
							}
						case "SendMeetingInvitations":
							{
								string value = reader.ReadContentAsString();
								target.KC = MTE.D(value);
								target.VC = true;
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
