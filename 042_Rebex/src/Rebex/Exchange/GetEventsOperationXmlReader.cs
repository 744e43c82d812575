/*
 * Maps XML onto an ENJ by handing each element and attribute node to a CKR reader, so this class
 * assigns nothing to the ENJ directly.
 */
namespace Rebex.Exchange
{
	internal class GetEventsOperationXmlReader : PA<ENJ>
	{
		private CKR commonReader;


		public GetEventsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetEventsOperationXmlReader GetInstance(string name)
		{
			GetEventsOperationXmlReader instance = AA.N<GetEventsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetEventsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, ENJ result)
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
				// DH is checked once per pass, after the node is handed off, to decide whether YH
				// runs before NH.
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
