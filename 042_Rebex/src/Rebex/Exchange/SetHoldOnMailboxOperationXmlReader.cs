/*
 * Maps XML onto an FNJ by forwarding every element or attribute node to a CKR reader created once
 * per instance. GetInstance returns an AA.N result or a new instance.
 */
namespace Rebex.Exchange
{
	internal class SetHoldOnMailboxOperationXmlReader : PA<FNJ>
	{
		private CKR commonReader;


		public SetHoldOnMailboxOperationXmlReader(string name) : base(name)
		{
			commonReader = CKR.MH(null);
		}

		public static SetHoldOnMailboxOperationXmlReader GetInstance(string name)
		{
			SetHoldOnMailboxOperationXmlReader instance = AA.N<SetHoldOnMailboxOperationXmlReader>(name);
			if (instance == null)
			{
				instance = new SetHoldOnMailboxOperationXmlReader(name);
				AA.A(instance);
			}
			return instance;
		}

		public override void FH(System.Xml.XmlReader reader, FNJ result)
		{
			if (this.CH(reader))
			{
				this.YH(reader);
			}
			bool hasMore;
			// The loop body runs before NH is first called, so the node at entry is always
			// inspected.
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
