/*
 * Fills a YNJ from XML. FH visits the reader's nodes in order and hands elements and attributes to
 * one CKR reader built with a null argument, and GetInstance returns an existing instance or a new
 * one.
 */
namespace Rebex.Exchange
{
	internal class DisconnectPhoneCallOperationXmlReader : PA<YNJ>
	{
		private CKR commonReader;


		public DisconnectPhoneCallOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static DisconnectPhoneCallOperationXmlReader GetInstance(string name)
		{
			DisconnectPhoneCallOperationXmlReader instance = AA.N<DisconnectPhoneCallOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new DisconnectPhoneCallOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, YNJ result)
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
				// When DH is true after a node is handled, YH is applied before NH is asked
				// whether to continue.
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
