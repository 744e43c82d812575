/*
 * Reads an XML element into a midxa. Rules and InternalDomains children are each walked with a
 * subtree reader: Rule entries are parsed by rfdwc into sajla, and Domain entries by ptcng into
 * egfdu. RefreshInterval is read as an int. Any other name falls to the caoqm serializer
 * registered under a null name, and the loop stops when kqgdt returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml;
namespace gnyis
{
	internal class fkzbx : zfvls<midxa>
	{
		private caoqm baseSerializer;
		private rfdwc ruleSerializer;
		private ptcng domainSerializer;
		public static fkzbx isaak(string name)
		{
			fkzbx instance = ldtsy.mchvn<fkzbx>(name);
			if (instance == null)
			{
				instance = new fkzbx(name);
				ldtsy.pqxye(instance);
			}
			return instance;
		}
		public fkzbx(string name)
			: base(name)
		{
			baseSerializer = caoqm.zjpvj(null);
		}
		public override void sblzi(XmlReader reader, midxa target)
		{
			if (qlyhz(reader))
			{
				dspjo(reader);
			}
			while (true)
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Rules":
					{
						XmlReader rulesReader = reader.ReadSubtree();
						List<gmbxt> rules = new List<gmbxt>();
						while (ugqqb(rulesReader))
						{
							if (reader.NodeType == XmlNodeType.Element && rulesReader.LocalName == "Rule")
							{
								ruleSerializer = rfdwc.ekmyl("Rule");
								rules.Add(ruleSerializer.vynbh(rulesReader.ReadSubtree()));
								fpeku(reader, "Rule");
							}
							dspjo(rulesReader);
						}
						// Each Rules element assigns a new array, replacing rather than extending
						// earlier rules; a Rules element with no Rule entries gives an empty
						// array.
						target.sajla = rules.ToArray();
						break;
					}
					case "InternalDomains":
					{
						XmlReader domainsReader = reader.ReadSubtree();
						List<ycdqf> domains = new List<ycdqf>();
						while (ugqqb(domainsReader))
						{
							if (reader.NodeType == XmlNodeType.Element && domainsReader.LocalName == "Domain")
							{
								domainSerializer = ptcng.qoeez("Domain");
								domains.Add(domainSerializer.vynbh(domainsReader.ReadSubtree()));
								fpeku(reader, "Domain");
							}
							dspjo(domainsReader);
						}
						// Works the same way as Rules: the last InternalDomains element read
						// determines egfdu.
						target.egfdu = domains.ToArray();
						break;
					}
					case "RefreshInterval":
						// ReadContentAsInt throws a FormatException on text that is not an
						// integer, such as 1.5.
						target.tnlha = reader.ReadContentAsInt();
						break;
					// Names not listed above go to caoqm, so they are parsed there instead of
					// being dropped.
					default:
						baseSerializer.sblzi(reader, target);
						break;
					}
				}
				if (rvymr)
				{
					dspjo(reader);
				}
				if (!kqgdt(reader))
				{
					break;
				}
			}
		}
	}
}
