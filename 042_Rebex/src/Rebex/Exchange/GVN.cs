/*
 * Reads the current element into an LEX: a ResponseMessage child is parsed by an IM mapper into D,
 * an OofSettings child by a PVN into N, and the text of AllowExternalOof is converted by WQN.D
 * into T. There is no default case, so other elements are not read into the LEX.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class GVN : EM<LEX>
	{
		private IM responseMessageMap;
		private PVN oofSettingsMap;
		
		public GVN(string tagName) : base(tagName)
		{
		}
		
		public static GVN HC(string tagName)
		{
			GVN tmp = BM.A<GVN>(tagName);
			if (tmp == null)
			{
				tmp = new GVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, LEX value)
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
						case "ResponseMessage":
							responseMessageMap = IM.HC("ResponseMessage");
							value.D = responseMessageMap.XC(reader.ReadSubtree());
							LC(reader, "ResponseMessage");
							break;
						case "OofSettings":
							oofSettingsMap = PVN.HC("OofSettings");
							value.N = oofSettingsMap.XC(reader.ReadSubtree());
							LC(reader, "OofSettings");
							break;
						case "AllowExternalOof":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string allowExternal = reader.Value;
								value.T = WQN.D(allowExternal);
								// O records that AllowExternalOof arrived with text; a
								// self-closing tag leaves both T and O unchanged.
								value.O = true;
							}
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
