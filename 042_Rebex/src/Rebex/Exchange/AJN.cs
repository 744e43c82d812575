/*
 * Fills a permission entry (DCX) from XML. A do-while loop inspects each node. It parses ReadItems
 * and PermissionLevel itself and passes every other element or attribute, together with the same
 * target, to a JJN reader that fills the permission fields shared with LJN.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class AJN : Rebex.Exchange.EM<Rebex.Exchange.DCX>
	{
		private Rebex.Exchange.JJN baseReader;

		public AJN(string name) : base(name)
		{
			// DCX is passed to JJN.XC, which takes IBX, without a cast, so DCX converts implicitly
			// to IBX.
			baseReader = Rebex.Exchange.JJN.HC((string) null);
		}

		/// <summary>
		/// A new reader is built and passed to BM.V only when BM.A returns null for the name;
		/// otherwise the found instance is returned.
		/// </summary>
		public static Rebex.Exchange.AJN HC(string name)
		{
			Rebex.Exchange.AJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.AJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.AJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.DCX target)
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
									target.I = Rebex.Exchange.PYN.D(readItems);
									target.DN = true;
								}
								break;
							}

						case "PermissionLevel":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string permissionLevel;
									permissionLevel = reader.Value;
									// Unlike ReadItems, no companion flag is set for this value.
									target.TN = Rebex.Exchange.EYN.D(permissionLevel);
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
