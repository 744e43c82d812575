/*
 * Fills a YST object from XML. Query text goes into D. Each MailboxSearchScope child of
 * MailboxSearchScopes is built into an LST by the IYV reader obtained under that name, and the
 * list becomes the J array. Other names are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class XYV: RO<YST>
	{
		private IYV searchScopeReader;
		
		public XYV(string name)
			: base(name)
		{ }
		
		public static XYV SB(string name)
		{
			XYV r=FO.B<XYV>(name);
			if (r==null) {
				r=new XYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, YST obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Query":
							
							// <Query></Query> sets D to an empty string, whereas <Query/> leaves D
							// unchanged.
							if (reader.IsEmptyElement) break;
							reader.Read();
							string query=reader.Value;
							
							obj.D=query;
							
							
							break;
						case "MailboxSearchScopes":
							
							System.Xml.XmlReader MailboxSearchScopes_r=reader.ReadSubtree();
							List<LST> MailboxSearchScopes_list=new List<LST>();
							while(HB(MailboxSearchScopes_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (MailboxSearchScopes_r.LocalName) {
									case "MailboxSearchScope":
										
										// The reader is fetched through IYV.SB for every child. SB
										// returns the instance FO.B gives back, or builds a new
										// one when that is null.
										searchScopeReader=IYV.SB("MailboxSearchScope");
										MailboxSearchScopes_list.Add(searchScopeReader.JB(MailboxSearchScopes_r.ReadSubtree()));
										QB(reader, "MailboxSearchScope");
										
										break;
								}
								GB(MailboxSearchScopes_r);
							}
							obj.J=MailboxSearchScopes_list.ToArray();
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}
