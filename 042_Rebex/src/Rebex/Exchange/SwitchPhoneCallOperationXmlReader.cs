/*
 * Fills a DNJ from XML by stepping through the reader and passing each element or attribute node
 * to commonReader, which receives the DNJ as a WNJ.
 */
namespace Rebex.Exchange
{
	internal class SwitchPhoneCallOperationXmlReader : PA<DNJ>
	{
		private CKR commonReader;


		public SwitchPhoneCallOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static SwitchPhoneCallOperationXmlReader GetInstance(string name)
		{
			SwitchPhoneCallOperationXmlReader instance = AA.N<SwitchPhoneCallOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new SwitchPhoneCallOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, DNJ result)
		{
			// If CH returns true, YH runs on the reader once before the loop starts.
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
