/*
 * Fills an HNJ from XML by handing every element or attribute node to commonReader, a CKR built in
 * the constructor, and stepping past all other node kinds.
 */
namespace Rebex.Exchange
{
	internal class GetUserUnreadMessageCountOperationXmlReader : PA<HNJ>
	{
		private CKR commonReader;


		public GetUserUnreadMessageCountOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetUserUnreadMessageCountOperationXmlReader GetInstance(string name)
		{
			GetUserUnreadMessageCountOperationXmlReader instance = AA.N<GetUserUnreadMessageCountOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetUserUnreadMessageCountOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, HNJ result)
		{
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
				// When DH is true after a node is handled, YH is called before NH decides whether
				// the loop goes on.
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
