/*
 * Reads an OofSettings element into an AEX: OofState and ExternalAudience text are converted by
 * OQN.D and WQN.D into D and N, Duration is parsed by a KAN mapper into T, and InternalReply and
 * ExternalReply are parsed by VAN mappers into O and J.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class PVN : EM<AEX>
	{
		private KAN durationMap;
		private VAN replyMap;
		
		public PVN(string tagName) : base(tagName)
		{
		}
		
		public static PVN HC(string tagName)
		{
			PVN tmp = BM.A<PVN>(tagName);
			if (tmp == null)
			{
				tmp = new PVN(tagName);
				BM.V(tmp);
			}
			return tmp;
		}
		
		public override void XC(XmlReader reader, AEX value)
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
						case "OofState":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string oofState = reader.Value;
								value.D = OQN.D(oofState);
							}
							break;
						case "ExternalAudience":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string audience = reader.Value;
								value.N = WQN.D(audience);
							}
							break;
						case "Duration":
							durationMap = KAN.HC("Duration");
							value.T = durationMap.XC(reader.ReadSubtree());
							LC(reader, "Duration");
							break;
						case "InternalReply":
							// replyMap is shared by both reply kinds, but it is fetched again by
							// tag name right before each use, so each reply is read by the mapper
							// for its own tag.
							replyMap = VAN.HC("InternalReply");
							value.O = replyMap.XC(reader.ReadSubtree());
							LC(reader, "InternalReply");
							break;
						case "ExternalReply":
							replyMap = VAN.HC("ExternalReply");
							value.J = replyMap.XC(reader.ReadSubtree());
							LC(reader, "ExternalReply");
							break;
					}
				}
				if (OC)
					JC(reader);
			} while (VC(reader));
		}
	}
}
