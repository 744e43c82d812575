/*
 * Fills a calendar folder (YBX) from XML. SharingEffectiveRights is converted by BYN.D, with DN as
 * its flag. PermissionSet is read by a WJN reader, which handles CalendarPermissions. Every other
 * node goes to the shared XJN folder reader.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class OJN : Rebex.Exchange.EM<Rebex.Exchange.YBX>
	{
		private Rebex.Exchange.XJN baseReader;
		private Rebex.Exchange.WJN permissionSetReader;

		public OJN(string name) : base(name)
		{
			baseReader = Rebex.Exchange.XJN.HC((string) null);
		}

		public static Rebex.Exchange.OJN HC(string name)
		{
			Rebex.Exchange.OJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.OJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.OJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.YBX target)
		{
			if (WC(reader))
			{
				JC(reader);
			}
			bool hasMore;
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SharingEffectiveRights":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string rights;
									rights = reader.Value;
									// BYN.D is the conversion LJN applies to calendar ReadItems,
									// while KJN uses PYN.D for this same element name.
									target.I = Rebex.Exchange.BYN.D(rights);
									target.DN = true;
								}
								break;
							}

						case "PermissionSet":
							{
								permissionSetReader = Rebex.Exchange.WJN.HC("PermissionSet");
								// WJN receives a reader confined to PermissionSet, then LC is
								// called with the same name on the outer reader.
								target.NN = permissionSetReader.XC(reader.ReadSubtree());
								LC(reader, "PermissionSet");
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
				hasMore = VC(reader);
			}
			while (hasMore);
		}
	}
}
