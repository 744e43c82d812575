/*
 * Builds up an INJ from XML by forwarding element and attribute nodes to commonReader, a CKR
 * created per instance. GetInstance checks AA.N before it constructs a new reader.
 */
namespace Rebex.Exchange
{
	internal class ExpandDistributionGroupOperationXmlReader : PA<INJ>
	{
		private CKR commonReader;


		public ExpandDistributionGroupOperationXmlReader(string name) : base(name)
		{
			// CKR.MH is called with null here, and the same CKR object then serves every FH call
			// on this instance.
			commonReader = CKR.MH(null);
		}

		public static ExpandDistributionGroupOperationXmlReader GetInstance(string name)
		{
			ExpandDistributionGroupOperationXmlReader instance = AA.N<ExpandDistributionGroupOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new ExpandDistributionGroupOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, INJ result)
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
