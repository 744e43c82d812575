/*
 * Reads XML into a ZNJ by handing element and attribute nodes to a CKR instance and skipping every
 * other node kind.
 */
namespace Rebex.Exchange
{
	internal class GetPersonaOperationXmlReader : PA<ZNJ>
	{
		private CKR commonReader;


		public GetPersonaOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetPersonaOperationXmlReader GetInstance(string name)
		{
			GetPersonaOperationXmlReader instance = AA.N<GetPersonaOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetPersonaOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, ZNJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					commonReader.FH(reader, (WNJ) result);
				}
				// After each node, a true DH causes YH to be called before the loop condition NH
				// is evaluated.
				if (this.DH)
				{
					this.YH(reader);
				}
			}
			while (this.NH(reader));
		}
	}
}
