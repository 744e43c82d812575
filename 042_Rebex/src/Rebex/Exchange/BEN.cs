/*
 * Fills a WNO from XML. Association and Master elements go to their own serializers, whose results
 * are stored in AA and VA. Any other element or attribute node is handed, with the same target, to
 * the EBN serializer.
 */
using System;
using System.Xml;


namespace Rebex.Exchange
{
	internal class BEN : EM<WNO>
	{
		private EBN baseSerializer;
		private BUN associationSerializer;
		private KUN masterSerializer;

		public BEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		/// <summary>
		/// Returns what BM.A holds for the name. Only when that is null is a new BEN built and
		/// passed to BM.V.
		/// </summary>
		public static new BEN HC(string name)
		{
			BEN serializer=BM.A<BEN>(name);
			if(serializer==null)
			{
				serializer=new BEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		public override void XC(XmlReader reader, WNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					case "Association":
						this.associationSerializer=BUN.HC("Association");
						target.AA=this.associationSerializer.XC(reader.ReadSubtree());
						LC(reader, "Association");
						break;
					case "Master":
						this.masterSerializer=KUN.HC("Master");
						target.VA=this.masterSerializer.XC(reader.ReadSubtree());
						LC(reader, "Master");
						break;
					default:
						this.baseSerializer.XC(reader,target);
						break;
					}
				}
				if(this.OC) JC(reader);
			}
			while(VC(reader));
		}
	}
}
