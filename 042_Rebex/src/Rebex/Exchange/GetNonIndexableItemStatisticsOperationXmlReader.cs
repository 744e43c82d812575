/*
 * Fills a DAJ from XML through a single CKR reader. Every element or attribute node reached in FH
 * is passed to it, and all other node kinds are stepped over.
 */
namespace Rebex.Exchange
{
	internal class GetNonIndexableItemStatisticsOperationXmlReader : PA<DAJ>
	{
		private CKR commonReader;


		public GetNonIndexableItemStatisticsOperationXmlReader(string name) : base(name)
		{
			// The CKR is made once here and reused for every node and every later FH call on this
			// instance.
			commonReader = CKR.MH(null);
		}

		public static GetNonIndexableItemStatisticsOperationXmlReader GetInstance(string name)
		{
			GetNonIndexableItemStatisticsOperationXmlReader instance = AA.N<GetNonIndexableItemStatisticsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetNonIndexableItemStatisticsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, DAJ result)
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
