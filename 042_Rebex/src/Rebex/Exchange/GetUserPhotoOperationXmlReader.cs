/*
 * Populates a VNJ from XML by passing each element or attribute node to a single CKR reader until
 * NH returns false.
 */
namespace Rebex.Exchange
{
	internal class GetUserPhotoOperationXmlReader : PA<VNJ>
	{
		private CKR commonReader;


		public GetUserPhotoOperationXmlReader(string name) : base(name)
		{
			// CKR.MH is called once per instance with null, and the resulting reader is shared by
			// all FH calls on this object.
			commonReader = CKR.MH(null);
		}

		public static GetUserPhotoOperationXmlReader GetInstance(string name)
		{
			GetUserPhotoOperationXmlReader instance = AA.N<GetUserPhotoOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetUserPhotoOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, VNJ result)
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
				if (this.DH)
				{
					this.YH(reader);
				}
			}
			while (this.NH(reader));
		}
	}
}
