/*
 * Fills a plain folder (OCX) from XML. PermissionSet is parsed by an RJN reader over its subtree,
 * and UnreadCount becomes an int with XN as its flag. All other nodes go to the XJN reader, which
 * KJN and OJN also use for the shared folder fields.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class HJN : Rebex.Exchange.EM<Rebex.Exchange.OCX>
	{
		private Rebex.Exchange.XJN baseReader;
		private Rebex.Exchange.RJN permissionSetReader;

		public HJN(string name) : base(name)
		{
			baseReader = Rebex.Exchange.XJN.HC((string) null);
		}

		public static Rebex.Exchange.HJN HC(string name)
		{
			Rebex.Exchange.HJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.HJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.HJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.OCX target)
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
						case "PermissionSet":
							{
								// Fetched again by name each time this case is hit; within this
								// class the field is read only right after that assignment.
								permissionSetReader = Rebex.Exchange.RJN.HC("PermissionSet");
								target.NN = permissionSetReader.XC(reader.ReadSubtree());
								LC(reader, "PermissionSet");
								break;
							}

						case "UnreadCount":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string unreadCount;
									unreadCount = reader.Value;
									// "5" gives 5. Empty or non-numeric text throws
									// FormatException, and a number outside the Int32 range throws
									// OverflowException.
									target.TN = System.Convert.ToInt32(unreadCount);
									target.XN = true;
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
