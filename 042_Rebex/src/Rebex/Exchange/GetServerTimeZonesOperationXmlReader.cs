/*
 * Populates an SNJ from XML. FH steps through the reader and passes each element or attribute node
 * to one CKR reader, while GetInstance looks up an instance with AA.N before creating one.
 */
namespace Rebex.Exchange
{
	internal class GetServerTimeZonesOperationXmlReader : PA<SNJ>
	{
		private CKR commonReader;


		public GetServerTimeZonesOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetServerTimeZonesOperationXmlReader GetInstance(string name)
		{
			GetServerTimeZonesOperationXmlReader instance = AA.N<GetServerTimeZonesOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetServerTimeZonesOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, SNJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
			// The loop body runs at least once, so the node under the reader at entry is always
			// checked.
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
