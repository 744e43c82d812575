/*
 * Fills an RNJ from XML by passing each element or attribute node the reader reaches to a CKR
 * instance, with the RNJ cast to WNJ, until NH returns false.
 */
namespace Rebex.Exchange
{
	internal class GetDirectoryOperationXmlReader : PA<RNJ>
	{
		private CKR commonReader;


		public GetDirectoryOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetDirectoryOperationXmlReader GetInstance(string name)
		{
			GetDirectoryOperationXmlReader instance = AA.N<GetDirectoryOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetDirectoryOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, RNJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				// Nodes other than elements and attributes, such as text or end tags, are not
				// forwarded.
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
