/*
 * Fills a CNJ from XML by handing every element or attribute node to commonReader, a CKR created
 * with a null argument. That reader sees the CNJ only through its WNJ type.
 */
namespace Rebex.Exchange
{
	internal class GetPhoneCallInformationOperationXmlReader : PA<CNJ>
	{
		private CKR commonReader;


		public GetPhoneCallInformationOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetPhoneCallInformationOperationXmlReader GetInstance(string name)
		{
			GetPhoneCallInformationOperationXmlReader instance = AA.N<GetPhoneCallInformationOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetPhoneCallInformationOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, CNJ result)
		{
			// If CH returns true, YH is called once before the loop examines any node.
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
