/*
 * Reads XML into a CAJ by handing element and attribute nodes to a CKR reader until NH returns
 * false.
 */
namespace Rebex.Exchange
{
	internal class UpdateItemsOperationXmlReader : PA<CAJ>
	{
		private CKR commonReader;


		public UpdateItemsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static UpdateItemsOperationXmlReader GetInstance(string name)
		{
			UpdateItemsOperationXmlReader instance = AA.N<UpdateItemsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new UpdateItemsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, CAJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// The explicit cast throws InvalidCastException if result is not a WNJ at run
					// time.
					commonReader.FH(reader, (WNJ) result);
				}
				if (this.DH)
				{
					this.YH(reader);
				}
			}
			while (this.NH(reader));
		}
	}
}
