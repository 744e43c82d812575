/*
 * Reads a JAJ from XML by forwarding every element or attribute node to a CKR reader that receives
 * the JAJ as a WNJ; text and end-tag nodes are skipped.
 */
namespace Rebex.Exchange
{
	internal class GetStreamingEventsOperationXmlReader : PA<JAJ>
	{
		private CKR commonReader;


		public GetStreamingEventsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetStreamingEventsOperationXmlReader GetInstance(string name)
		{
			GetStreamingEventsOperationXmlReader instance = AA.N<GetStreamingEventsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetStreamingEventsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, JAJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
			do
			{
				// Attribute nodes are accepted as well as elements, so a reader positioned on an
				// attribute is also passed on.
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
