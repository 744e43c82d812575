/*
 * Reads an MNJ from XML. Each element or attribute node that FH reaches goes to a shared CKR
 * reader, and GetInstance returns an existing instance from AA.N or a new one.
 */
namespace Rebex.Exchange
{
	internal class GetUserSettingsOperationXmlReader : PA<MNJ>
	{
		private CKR commonReader;


		public GetUserSettingsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetUserSettingsOperationXmlReader GetInstance(string name)
		{
			GetUserSettingsOperationXmlReader instance = AA.N<GetUserSettingsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetUserSettingsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, MNJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
			// The do-while checks the starting node before NH is ever called.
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
