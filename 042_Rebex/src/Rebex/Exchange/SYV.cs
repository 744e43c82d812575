/*
 * Fills a TST object from XML. SearchId, SearchQuery, InPlaceHoldIdentity, ManagedByOrganization
 * and Language text go into D, J, C, Q and M. Each SearchableMailbox child of SearchableMailboxes
 * is built into a WST by the PELLELOR reader obtained under that name, and the list is stored in
 * L. Unlisted names are ignored. Instances are obtained per name through SB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class SYV: RO<TST>
	{
		private PELLELOR mailboxReader;
		
		public SYV(string name)
			: base(name)
		{ }
		
		public static SYV SB(string name)
		{
			SYV r=FO.B<SYV>(name);
			if (r==null) {
				r=new SYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, TST obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "SearchId":
							
							// A self-closing <SearchId/> skips the assignment, so D keeps its
							// previous value rather than becoming empty.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string SearchId=reader.Value;
							
							obj.D=SearchId;
							
							
							break;
						case "SearchQuery":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string SearchQuery=reader.Value;
							
							obj.J=SearchQuery;
							
							
							break;
						case "SearchableMailboxes":
							
							System.Xml.XmlReader SearchableMailboxes_r=reader.ReadSubtree();
							List<WST> SearchableMailboxes_list=new List<WST>();
							while(HB(SearchableMailboxes_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (SearchableMailboxes_r.LocalName) {
									case "SearchableMailbox":
										
										mailboxReader=PELLELOR.SB("SearchableMailbox");
										SearchableMailboxes_list.Add(mailboxReader.JB(SearchableMailboxes_r.ReadSubtree()));
										QB(reader, "SearchableMailbox");
										
										break;
								}
								GB(SearchableMailboxes_r);
							}
							// L always gets an array once SearchableMailboxes is seen, zero-length
							// if no SearchableMailbox child matched. If the element is absent, L
							// keeps its prior value.
							obj.L=SearchableMailboxes_list.ToArray();
							
							break;
						case "InPlaceHoldIdentity":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string inPlaceHoldIdentity=reader.Value;
							
							obj.C=inPlaceHoldIdentity;
							
							
							break;
						case "ManagedByOrganization":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string managedByOrganization=reader.Value;
							
							obj.Q=managedByOrganization;
							
							
							break;
						case "Language":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string language=reader.Value;
							
							obj.M=language;
							
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}
