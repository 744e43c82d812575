/*
 * Fills an EST object from XML. A DiscoverySearchConfigurations element is walked child by child.
 * Each DiscoverySearchConfiguration child is built into a TST by the SYV reader obtained under
 * that name, and the results become the EE array. Any other element or attribute goes to a ZO
 * reader, which fills the remaining fields of the same object. Instances are obtained per name
 * through SB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class BYV: RO<EST>
	{
		private ZO baseReader;
		private SYV configurationReader;
		
		public BYV(string name)
			: base(name)
		{
			// ZO.SB(null) is called once per instance, so every unmatched name in JB goes to this
			// one reader.
			baseReader = ZO.SB(null);
		}
		
		public static BYV SB(string name)
		{
			BYV r=FO.B<BYV>(name);
			if (r==null) {
				r=new BYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, EST obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "DiscoverySearchConfigurations":
							
							System.Xml.XmlReader DiscoverySearchConfigurations_r=reader.ReadSubtree();
							List<TST> DiscoverySearchConfigurations_list=new List<TST>();
							while(HB(DiscoverySearchConfigurations_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (DiscoverySearchConfigurations_r.LocalName) {
									case "DiscoverySearchConfiguration":
										
										configurationReader=SYV.SB("DiscoverySearchConfiguration");
										DiscoverySearchConfigurations_list.Add(configurationReader.JB(DiscoverySearchConfigurations_r.ReadSubtree()));
										QB(reader, "DiscoverySearchConfiguration");
										
										break;
								}
								GB(DiscoverySearchConfigurations_r);
							}
							obj.EE=DiscoverySearchConfigurations_list.ToArray();
							
							break;
						default:
							
							baseReader.JB(reader, obj);
							
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}
