/*
 * Fills a UBT object from XML. Each NonIndexableItemStatistic child of a
 * NonIndexableItemStatistics element is built into a ZBT by the CYV reader obtained under that
 * name, and the list becomes KE. Any other element or attribute is passed to a ZO reader that
 * fills the rest of the same object. Readers are obtained per name through SB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class GYV: RO<UBT>
	{
		private ZO baseReader;
		private CYV statisticReader;
		
		public GYV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}
		
		public static GYV SB(string name)
		{
			GYV r=FO.B<GYV>(name);
			if (r==null) {
				r=new GYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, UBT obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "NonIndexableItemStatistics":
							
							// ReadSubtree gives a reader bounded by this element, so the inner
							// loop cannot run past its end tag.
							System.Xml.XmlReader NonIndexableItemStatistics_r=reader.ReadSubtree();
							List<ZBT> NonIndexableItemStatistics_list=new List<ZBT>();
							while(HB(NonIndexableItemStatistics_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (NonIndexableItemStatistics_r.LocalName) {
									case "NonIndexableItemStatistic":
										
										statisticReader=CYV.SB("NonIndexableItemStatistic");
										NonIndexableItemStatistics_list.Add(statisticReader.JB(NonIndexableItemStatistics_r.ReadSubtree()));
										QB(reader, "NonIndexableItemStatistic");
										
										break;
								}
								GB(NonIndexableItemStatistics_r);
							}
							obj.KE=NonIndexableItemStatistics_list.ToArray();
							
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
