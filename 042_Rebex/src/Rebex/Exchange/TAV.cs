/*
 * Reads an NJW by passing every element or attribute node to the EAV instance SB(null) returns, so
 * NJW targets get the fields EAV fills. EAV.JB takes a PJW, so NJW must convert to PJW.
 */
namespace Rebex.Exchange
{
	internal class TAV : RO<NJW>
	{
		private EAV baseReader;

		public TAV(string elementName)
			: base(elementName)
		{
			this.baseReader = EAV.SB(null);
		}

		public static TAV SB(string elementName)
		{
			TAV instance = FO.B<TAV>(elementName);
			if (instance == null)
			{
				instance = new TAV(elementName);
				FO.N(instance);
			}
			return instance;
		}

		public override void JB(System.Xml.XmlReader reader, NJW target)
		{
			if (this.LB(reader))
			{
				this.GB(reader);
			}
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					this.baseReader.JB(reader, target);
				}
				if (this.YB)
				{
					this.GB(reader);
				}
			}
			while (this.FB(reader));
		}
	}
}
