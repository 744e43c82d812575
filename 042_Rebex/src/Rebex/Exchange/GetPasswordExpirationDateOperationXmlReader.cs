/*
 * Maps XML onto a TNJ. The loop in FH passes every element and attribute node to a CKR reader and
 * keeps going while NH returns true.
 */
namespace Rebex.Exchange
{
	internal class GetPasswordExpirationDateOperationXmlReader : PA<TNJ>
	{
		private CKR commonReader;


		public GetPasswordExpirationDateOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetPasswordExpirationDateOperationXmlReader GetInstance(string name)
		{
			// AA.N is asked first; a new instance is built and passed to AA.A only when it returns
			// null.
			GetPasswordExpirationDateOperationXmlReader instance = AA.N<GetPasswordExpirationDateOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetPasswordExpirationDateOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, TNJ result)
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
