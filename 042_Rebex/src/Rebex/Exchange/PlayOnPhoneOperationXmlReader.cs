/*
 * Reads a UNJ from XML by forwarding element and attribute nodes to one CKR reader and skipping
 * the rest, stopping when NH returns false.
 */
namespace Rebex.Exchange
{
	internal class PlayOnPhoneOperationXmlReader : PA<UNJ>
	{
		private CKR commonReader;


		public PlayOnPhoneOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static PlayOnPhoneOperationXmlReader GetInstance(string name)
		{
			// A new reader is built and given to AA.A only when AA.N returns null.
			PlayOnPhoneOperationXmlReader instance = AA.N<PlayOnPhoneOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new PlayOnPhoneOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, UNJ result)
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
