/*
 * Fills a DST object from XML. A SearchMailboxesResult element is built into its own object by the
 * NYV reader obtained under that name and stored in TE. Every other element or attribute is passed
 * to a ZO reader that fills the rest of the same DST.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class PYV: RO<DST>
	{
		private ZO baseReader;
		private NYV searchResultReader;
		
		public PYV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}
		
		public static PYV SB(string name)
		{
			PYV r=FO.B<PYV>(name);
			if (r==null) {
				r=new PYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, DST obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "SearchMailboxesResult":
							
							searchResultReader=NYV.SB("SearchMailboxesResult");
							obj.TE=searchResultReader.JB(reader.ReadSubtree());
							QB(reader, "SearchMailboxesResult");
							
							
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
