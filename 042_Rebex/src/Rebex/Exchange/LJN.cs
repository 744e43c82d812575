/*
 * Calendar counterpart of AJN that fills an SBX permission entry. ReadItems is converted with
 * BYN.D and flagged by DN. CalendarPermissionLevel goes through CYN.D into NN without a flag.
 * Every other node goes to the shared JJN reader, so SBX converts implicitly to IBX.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class LJN : Rebex.Exchange.EM<Rebex.Exchange.SBX>
	{
		private Rebex.Exchange.JJN baseReader;

		public LJN(string name) : base(name)
		{
			baseReader = Rebex.Exchange.JJN.HC((string) null);
		}

		public static Rebex.Exchange.LJN HC(string name)
		{
			Rebex.Exchange.LJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.LJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.LJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.SBX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ReadItems":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string readItems;
									readItems = reader.Value;
									// BYN.D is used here, not the PYN.D of AJN, so calendar and
									// ordinary ReadItems values go through different conversions.
									target.I = Rebex.Exchange.BYN.D(readItems);
									target.DN = true;
								}
								break;
							}

						case "CalendarPermissionLevel":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string permissionLevel;
									permissionLevel = reader.Value;
									target.NN = Rebex.Exchange.CYN.D(permissionLevel);
								}
								break;
							}

						default:
							{
								baseReader.XC(reader, target);
								break;
							}
					}
				}
				if (OC)
				{
					JC(reader);
				}
			}
			while (VC(reader));
		}
	}
}
