/*
 * Fills a gnyis.beypc from XML. sblzi walks the reader's nodes and checks the local name of each
 * element or attribute. SearchId is stored as a string, two flag elements are parsed with
 * Convert.ToBoolean, and any other name is passed to fallbackReader. GetInstance returns the
 * reader that mchvn finds for a name, or constructs one and hands it to pqxye. The constructor
 * creates fallbackReader once, so every sblzi call on an instance shares it.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace Rebex.Net.Examples
{
	/// <summary>
	/// Reads the discovery search configuration query settings.
	/// </summary>
	/// <exclude />
	internal class DiscoverySearchConfigurationReader : global::gnyis.zfvls<global::gnyis.beypc>
	{
		private global::gnyis.znoru fallbackReader;

		public static DiscoverySearchConfigurationReader GetInstance(string name)
		{
			DiscoverySearchConfigurationReader instance = global::gnyis.ldtsy.mchvn<DiscoverySearchConfigurationReader>(name);
			if (instance == null)
			{
				instance = new DiscoverySearchConfigurationReader(name);
				global::gnyis.ldtsy.pqxye(instance);
			}
			return instance;
		}

		public DiscoverySearchConfigurationReader(string name) : base(name)
		{
			fallbackReader = global::gnyis.znoru.zyxdh(null);
		}

		public override void sblzi(XmlReader reader, global::gnyis.beypc target)
		{
			if (qlyhz(reader)) dspjo(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "SearchId":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string searchId = reader.Value;
								target.rjmtc = searchId;
							}
							break;
						}
						case "ExpandGroupMembership":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								// Convert.ToBoolean accepts "True" or "False" in any letter case
								// and throws FormatException for text such as "1". sjttf is set
								// only after the conversion succeeds.
								target.ssiam = Convert.ToBoolean(text);
								target.sjttf = true;
							}
							break;
						}
						case "InPlaceHoldConfigurationOnly":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string text = reader.Value;
								target.pjpfu = Convert.ToBoolean(text);
								target.xsskc = true;
							}
							break;
						}
						default:
						{
							fallbackReader.caxkj(reader, target);
							break;
						}
					}
				}
				if (rvymr) dspjo(reader);
			} while (kqgdt(reader));
		}
	}
}
