/*
 * Fills a FAJ from XML by forwarding every element or attribute node to a CKR reader created in
 * the constructor, and steps over all other node kinds without reading them.
 */
namespace Rebex.Exchange
{
	internal class CreateManagedFolderOperationXmlReader : PA<FAJ>
	{
		private CKR commonReader;


		public CreateManagedFolderOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static CreateManagedFolderOperationXmlReader GetInstance(string name)
		{
			CreateManagedFolderOperationXmlReader instance = AA.N<CreateManagedFolderOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new CreateManagedFolderOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, FAJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
			// Because this is a do-while, the node the reader sits on when the loop starts is
			// always checked, even if NH would then return false.
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					commonReader.FH(reader, (WNJ) result);
				}
				if (this.DH)
				{
					this.YH(reader);
				}
				hasMore = this.NH(reader);
			}
			while (hasMore);
		}
	}
}
