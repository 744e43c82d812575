/*
 * Reads a SAJ from XML by stepping through the reader and forwarding every element or attribute
 * node to a shared CKR instance; text, whitespace and end-tag nodes are not forwarded.
 */
namespace Rebex.Exchange
{
	internal class GetAppManifestsOperationXmlReader : PA<SAJ>
	{
		private CKR commonReader;


		public GetAppManifestsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetAppManifestsOperationXmlReader GetInstance(string name)
		{
			GetAppManifestsOperationXmlReader instance = AA.N<GetAppManifestsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetAppManifestsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, SAJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
			// The first pass runs before NH is called, so the node at the starting position is
			// always considered.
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
