/*
 * Maps XML onto a RAJ by handing each element or attribute node to commonReader, a CKR built in
 * the constructor, until NH returns false.
 */
namespace Rebex.Exchange
{
	internal class GetUserAvailabilityOperationXmlReader : PA<RAJ>
	{
		private CKR commonReader;


		public GetUserAvailabilityOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetUserAvailabilityOperationXmlReader GetInstance(string name)
		{
			// When AA.N returns null, a new reader is created and passed to AA.A; otherwise the
			// returned instance is used as is.
			GetUserAvailabilityOperationXmlReader instance = AA.N<GetUserAvailabilityOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetUserAvailabilityOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, RAJ result)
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
				if (this.DH)
				{
					this.YH(reader);
				}
			}
			while (this.NH(reader));
		}
	}
}
