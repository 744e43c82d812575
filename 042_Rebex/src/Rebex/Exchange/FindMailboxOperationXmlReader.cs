/*
 * Populates a GNJ from XML. The FH loop passes each element or attribute node to a CKR reader,
 * which receives the GNJ as a WNJ, and the loop stops when NH returns false.
 */
namespace Rebex.Exchange
{
	internal class FindMailboxOperationXmlReader : PA<GNJ>
	{
		private CKR commonReader;


		public FindMailboxOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static FindMailboxOperationXmlReader GetInstance(string name)
		{
			// A new reader is built and handed to AA.A only when AA.N returns null.
			FindMailboxOperationXmlReader instance = AA.N<FindMailboxOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new FindMailboxOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, GNJ result)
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
