/*
 * Reads an IndividualAttendeeConflictData element into an REX: BusyType text is converted by ZMN.D
 * into J, and every other element or attribute is passed, with the same REX, to an EVN obtained
 * for a null tag name, whose XC assigns nothing to it.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class MVN : EM<REX>
	{
		private EVN conflictDataMap;
		
		public MVN(string tagName) : base(tagName)
		{
			conflictDataMap = EVN.HC(null);
		}
		
		public static MVN HC(string tagName)
		{
			MVN tmp = BM.A<MVN>(tagName);
			if (tmp == null)
			{
				tmp = new MVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, REX value)
		{
			if (WC(reader))
				JC(reader);
			
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string tagName = reader.LocalName;
					switch (tagName)
					{
						case "BusyType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string busyType = reader.Value;
								value.J = ZMN.D(busyType);
							}
							break;
						
						default:
							conflictDataMap.XC(reader, value);
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
