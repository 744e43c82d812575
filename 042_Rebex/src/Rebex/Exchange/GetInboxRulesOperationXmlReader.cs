/*
 * Reads XML into a KNJ by stepping through the reader and forwarding element or attribute nodes to
 * commonReader, which gets the KNJ as a WNJ.
 */
namespace Rebex.Exchange
{
	internal class GetInboxRulesOperationXmlReader : PA<KNJ>
	{
		private CKR commonReader;


		public GetInboxRulesOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetInboxRulesOperationXmlReader GetInstance(string name)
		{
			// A reader is constructed and passed to AA.A only if AA.N gives back null for the
			// name.
			GetInboxRulesOperationXmlReader instance = AA.N<GetInboxRulesOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetInboxRulesOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, KNJ result)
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
