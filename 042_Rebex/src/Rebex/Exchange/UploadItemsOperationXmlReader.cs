/*
 * Populates a PNJ from XML by forwarding each element or attribute node to a CKR instance and
 * skipping other node types.
 */
namespace Rebex.Exchange
{
	internal class UploadItemsOperationXmlReader : PA<PNJ>
	{
		private CKR commonReader;


		public UploadItemsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static UploadItemsOperationXmlReader GetInstance(string name)
		{
			UploadItemsOperationXmlReader instance = AA.N<UploadItemsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new UploadItemsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, PNJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					commonReader.FH(reader, (WNJ) result);
				}
				// After each node, a true DH leads to a YH call before the loop condition NH is
				// evaluated.
				if (this.DH)
				{
					this.YH(reader);
				}
			}
			while (this.NH(reader));
		}
	}
}
