/*
 * Fills an ANJ from XML by walking the reader and handing every element or attribute node to
 * commonReader, a CKR that receives the ANJ cast to WNJ. No node is read here directly.
 */
namespace Rebex.Exchange
{
	internal class GetUserRetentionPolicyTagsOperationXmlReader : PA<ANJ>
	{
		private CKR commonReader;


		public GetUserRetentionPolicyTagsOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static GetUserRetentionPolicyTagsOperationXmlReader GetInstance(string name)
		{
			GetUserRetentionPolicyTagsOperationXmlReader instance = AA.N<GetUserRetentionPolicyTagsOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new GetUserRetentionPolicyTagsOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, ANJ result)
		{
			// When CH returns true, YH is called once on the reader before the first node is
			// examined.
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
