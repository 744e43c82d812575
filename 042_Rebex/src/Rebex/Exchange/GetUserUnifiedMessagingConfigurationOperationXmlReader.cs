/*
 * Maps XML onto an LNJ by stepping through the reader and forwarding every element or attribute
 * node to a CKR reader created with a null argument. The LNJ is passed to that reader as a WNJ.
 */
namespace Rebex.Exchange
{
	internal class GetUserUnifiedMessagingConfigurationOperationXmlReader : PA<LNJ>
	{
		private CKR commonReader;


		public GetUserUnifiedMessagingConfigurationOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetUserUnifiedMessagingConfigurationOperationXmlReader GetInstance(string name)
		{
			// AA.N is checked first; only when it yields null is a new instance constructed and
			// then passed to AA.A.
			GetUserUnifiedMessagingConfigurationOperationXmlReader instance = AA.N<GetUserUnifiedMessagingConfigurationOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetUserUnifiedMessagingConfigurationOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, LNJ result)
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
