/*
 * Reads XML into a QNJ by forwarding each element or attribute node to a CKR instance, which sees
 * the QNJ only as a WNJ.
 */
namespace Rebex.Exchange
{
	internal class GetUserOrganizationOperationXmlReader : PA<QNJ>
	{
		private CKR commonReader;


		public GetUserOrganizationOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetUserOrganizationOperationXmlReader GetInstance(string name)
		{
			GetUserOrganizationOperationXmlReader instance = AA.N<GetUserOrganizationOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetUserOrganizationOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, QNJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// The cast throws InvalidCastException if result is not a WNJ at run time; a
					// null result is passed on as null.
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
