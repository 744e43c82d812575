/*
 * Reads XML into a TAJ by walking the reader node by node and forwarding each element or attribute
 * node to one CKR reader, which receives the TAJ as a WNJ. GetInstance returns a reader found
 * through AA.N or builds a new one.
 */
namespace Rebex.Exchange
{
	internal class ConvertIdOperationXmlReader : PA<TAJ>
	{
		private CKR commonReader;


		public ConvertIdOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static ConvertIdOperationXmlReader GetInstance(string name)
		{
			ConvertIdOperationXmlReader instance = AA.N<ConvertIdOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new ConvertIdOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, TAJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
			do
			{
				// Other node kinds, such as text or end tags, are skipped here.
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
