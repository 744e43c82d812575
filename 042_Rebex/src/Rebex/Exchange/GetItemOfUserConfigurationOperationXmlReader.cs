/*
 * Populates a JNJ from XML. FH walks the nodes, hands each element or attribute to a CKR instance
 * created with a null argument, and ends when NH returns false.
 */
namespace Rebex.Exchange
{
	internal class GetItemOfUserConfigurationOperationXmlReader : PA<JNJ>
	{
		private CKR commonReader;


		public GetItemOfUserConfigurationOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetItemOfUserConfigurationOperationXmlReader GetInstance(string name)
		{
			GetItemOfUserConfigurationOperationXmlReader instance = AA.N<GetItemOfUserConfigurationOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetItemOfUserConfigurationOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, JNJ result)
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
					// The cast to WNJ throws InvalidCastException if the object passed in is not a
					// WNJ at run time; null goes through unchanged.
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
