/*
 * Fills a JNO from XML: OZ parses PersonaId into KA, NQ parses EmailAddress into IW, and any other
 * element or attribute node is handed with the same target to the EBN serializer.
 */
using System;
using System.Xml;


namespace Rebex.Exchange
{
	internal class CEN : EM<JNO>
	{
		private EBN baseSerializer;
		private OZ personaIdSerializer;
		private NQ emailAddressSerializer;

		public CEN(string name) : base(name)
		{
			this.baseSerializer=EBN.HC(null);
		}

		public static new CEN HC(string name)
		{
			CEN serializer=BM.A<CEN>(name);
			if(serializer==null)
			{
				serializer=new CEN(name);
				BM.V(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// The loop body runs at least once and repeats while VC is true. After ReadSubtree hands a
		/// child element to its serializer, LC is called on the outer reader with that element's
		/// name.
		/// </summary>
		public override void XC(XmlReader reader, JNO target)
		{
			if(WC(reader)) JC(reader);
			do
			{
				if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute)
				{
					switch(reader.LocalName)
					{
					case "PersonaId":
						this.personaIdSerializer=OZ.HC("PersonaId");
						target.KA=this.personaIdSerializer.XC(reader.ReadSubtree());
						LC(reader, "PersonaId");
						break;
					case "EmailAddress":
						this.emailAddressSerializer=NQ.HC("EmailAddress");
						target.IW=this.emailAddressSerializer.XC(reader.ReadSubtree());
						LC(reader, "EmailAddress");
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
