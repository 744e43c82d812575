/*
 * Fills a sync response (EBX) from XML. SyncState is kept as raw text and
 * IncludesLastFolderInRange is converted to bool. A Changes element goes, as a subtree, to an NJN
 * reader that builds the list of folder changes. Every other node is handed to an IM reader, with
 * the target cast to GXX.
 */
using System;
using System.Xml;

namespace Rebex.Exchange
{
	internal class DJN : Rebex.Exchange.EM<Rebex.Exchange.EBX>
	{
		private Rebex.Exchange.IM baseReader;
		private Rebex.Exchange.NJN changesReader;

		public DJN(string name) : base(name)
		{
			baseReader = Rebex.Exchange.IM.HC((string) null);
		}

		public static Rebex.Exchange.DJN HC(string name)
		{
			Rebex.Exchange.DJN instance;
			instance = Rebex.Exchange.BM.A<Rebex.Exchange.DJN>(name);
			if (instance == null)
			{
				instance = new Rebex.Exchange.DJN(name);
				Rebex.Exchange.BM.V(instance);
			}
			return instance;
		}

		public override void XC(XmlReader reader, Rebex.Exchange.EBX target)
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
						case "SyncState":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string syncState;
									syncState = reader.Value;
									target.XX = syncState;
								}
								break;
							}

						case "IncludesLastFolderInRange":
							{
								if (!reader.IsEmptyElement)
								{
									reader.Read();
									string includesLast;
									includesLast = reader.Value;
									// Convert.ToBoolean accepts "true" or "false" in any case. "1"
									// throws FormatException, and so does
									// <IncludesLastFolderInRange></IncludesLastFolderInRange>,
									// because Read lands on the end tag and Value is "".
									target.LX = System.Convert.ToBoolean(includesLast);
									// AX is set only here, together with LX, so it shows whether
									// the element was present with content.
									target.AX = true;
								}
								break;
							}

						case "Changes":
							{
								changesReader = Rebex.Exchange.NJN.HC("Changes");
								// ReadSubtree gives NJN a reader limited to the Changes element
								// and its descendants. Afterwards LC is called on the outer reader
								// with the same name.
								target.JX = changesReader.XC(reader.ReadSubtree());
								LC(reader, "Changes");
								break;
							}

						default:
							{
								baseReader.XC(reader, (Rebex.Exchange.GXX) target);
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
