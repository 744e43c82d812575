/*
 * Maps XML onto a BNJ by handing each element or attribute node to the CKR instance held in
 * commonReader, then moving on as DH, YH and NH direct.
 */
namespace Rebex.Exchange
{
	internal class DeleteItemsOperationXmlReader : PA<BNJ>
	{
		private CKR commonReader;


		public DeleteItemsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static DeleteItemsOperationXmlReader GetInstance(string name)
		{
			DeleteItemsOperationXmlReader instance = AA.N<DeleteItemsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new DeleteItemsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, BNJ result)
		{
			// If CH returns true, YH is called once on the reader before any node is examined.
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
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
