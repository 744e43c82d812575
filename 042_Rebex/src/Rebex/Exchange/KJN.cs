/*
 * Fills a contacts folder (TCX) from XML. SharingEffectiveRights is converted by PYN.D, with DN as
 * its flag. PermissionSet is parsed by an RJN reader over its subtree into NN. All other nodes go
 * to the shared XJN folder reader with the same target.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class KJN : Rebex.Exchange.EM<Rebex.Exchange.TCX>
	{
		private Rebex.Exchange.XJN baseReader;
		private Rebex.Exchange.RJN permissionSetReader;

		public KJN(string name) : base(name)
		{
			baseReader = Rebex.Exchange.XJN.HC((string) null);
		}

		public static Rebex.Exchange.KJN HC(string name)
		{
			Rebex.Exchange.KJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.KJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.KJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.TCX target)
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
									// PYN.D is the same conversion AJN applies to ReadItems.
									target.I = Rebex.Exchange.PYN.D(rights);
									target.DN = true;
								}
								break;
							}

						case "PermissionSet":
							{
								permissionSetReader = Rebex.Exchange.RJN.HC("PermissionSet");
								// Same permission-set reader as HJN; calendar folders in OJN use
								// WJN instead.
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
