/*
 * Populates an XNJ from XML. The FH loop hands each element or attribute node to a CKR instance,
 * with the XNJ cast to WNJ.
 */
namespace Rebex.Exchange
{
	internal class SendRequestOperationXmlReader : PA<XNJ>
	{
		private CKR commonReader;


		public SendRequestOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static SendRequestOperationXmlReader GetInstance(string name)
		{
			SendRequestOperationXmlReader instance = AA.N<SendRequestOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new SendRequestOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, XNJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
			do
			{
				// Other node kinds, such as text, whitespace or end tags, are not forwarded.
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
