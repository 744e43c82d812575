/*
 * Reads a KAJ result from XML through a single CKR reader. FH steps through the nodes and passes
 * elements and attributes to it, while GetInstance supplies an instance found through AA.N or a
 * freshly built one.
 */
namespace Rebex.Exchange
{
	internal class DeleteAttachmentOperationXmlReader : PA<KAJ>
	{
		private CKR commonReader;


		public DeleteAttachmentOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static DeleteAttachmentOperationXmlReader GetInstance(string name)
		{
			DeleteAttachmentOperationXmlReader instance = AA.N<DeleteAttachmentOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new DeleteAttachmentOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, KAJ result)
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
					// The explicit cast throws InvalidCastException at run time if result is not a
					// WNJ; a null result is passed on as null.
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
