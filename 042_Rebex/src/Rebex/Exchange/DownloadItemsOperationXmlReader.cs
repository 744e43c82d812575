/*
 * Reads XML into a WAJ by handing each element or attribute node to a CKR reader, passing the WAJ
 * as a WNJ; other node types are skipped.
 */
namespace Rebex.Exchange
{
	internal class DownloadItemsOperationXmlReader : PA<WAJ>
	{
		private CKR commonReader;


		public DownloadItemsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static DownloadItemsOperationXmlReader GetInstance(string name)
		{
			DownloadItemsOperationXmlReader instance = AA.N<DownloadItemsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new DownloadItemsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, WAJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			do
			{
				// NH is evaluated directly as the loop condition, so the loop stops the first time
				// it returns false.
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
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
