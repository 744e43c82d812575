/*
 * Reads a ZAJ from XML. One CKR reader, created in the constructor, receives every element or
 * attribute node that FH reaches, and GetInstance returns an AA.N result or a newly built reader.
 */
namespace Rebex.Exchange
{
	internal class GetEmailAddressesOperationXmlReader : PA<ZAJ>
	{
		private CKR commonReader;


		public GetEmailAddressesOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetEmailAddressesOperationXmlReader GetInstance(string name)
		{
			GetEmailAddressesOperationXmlReader instance = AA.N<GetEmailAddressesOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetEmailAddressesOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, ZAJ result)
		{
			// When CH returns true, YH is run on the reader once before the loop begins.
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
