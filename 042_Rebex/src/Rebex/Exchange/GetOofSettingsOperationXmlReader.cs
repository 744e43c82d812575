/*
 * Reads a YAJ from XML by forwarding each element or attribute node to commonReader, a CKR that
 * receives the YAJ as a WNJ. GetInstance supplies an existing reader or a new one.
 */
namespace Rebex.Exchange
{
	internal class GetOofSettingsOperationXmlReader : PA<YAJ>
	{
		private CKR commonReader;


		public GetOofSettingsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetOofSettingsOperationXmlReader GetInstance(string name)
		{
			GetOofSettingsOperationXmlReader instance = AA.N<GetOofSettingsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetOofSettingsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, YAJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
			// Because this is a do-while, the starting node is inspected before NH is first
			// called.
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
