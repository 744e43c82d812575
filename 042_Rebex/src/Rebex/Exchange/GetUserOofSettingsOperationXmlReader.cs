/*
 * Fills an NNJ from XML. FH passes element and attribute nodes to a CKR reader and skips other
 * nodes, and GetInstance returns an AA.N result or a freshly constructed reader.
 */
namespace Rebex.Exchange
{
	internal class GetUserOofSettingsOperationXmlReader : PA<NNJ>
	{
		private CKR commonReader;


		public GetUserOofSettingsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetUserOofSettingsOperationXmlReader GetInstance(string name)
		{
			GetUserOofSettingsOperationXmlReader instance = AA.N<GetUserOofSettingsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetUserOofSettingsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, NNJ result)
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
				// DH is consulted after each node; when it is true, YH runs on the reader before
				// NH.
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
