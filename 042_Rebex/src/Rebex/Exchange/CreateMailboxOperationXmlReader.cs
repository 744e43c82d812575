/*
 * Populates an ONJ from XML. Each element or attribute node met while stepping through the reader
 * goes to the shared CKR instance, which receives the ONJ cast to WNJ.
 */
namespace Rebex.Exchange
{
	internal class CreateMailboxOperationXmlReader : PA<ONJ>
	{
		private CKR commonReader;


		public CreateMailboxOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static CreateMailboxOperationXmlReader GetInstance(string name)
		{
			// A new instance is constructed and passed to AA.A only when AA.N returns null for
			// this name.
			CreateMailboxOperationXmlReader instance = AA.N<CreateMailboxOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new CreateMailboxOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, ONJ result)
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
