/*
 * Fills an OBT object from XML. HoldId and Query text go into D and J. Each MailboxHoldStatus
 * child of MailboxHoldStatuses is built into a KST by the FYV reader obtained under that name, and
 * the list is stored in L. Names not listed are ignored, and unlike the readers with a default
 * branch, nothing is handed on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class HYV: RO<OBT>
	{
		private FYV holdStatusReader;
		
		public HYV(string name)
			: base(name)
		{ }
		
		public static HYV SB(string name)
		{
			HYV r=FO.B<HYV>(name);
			if (r==null) {
				r=new HYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, OBT obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "HoldId":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string HoldId=reader.Value;
							
							obj.D=HoldId;
							
							
							break;
						case "Query":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string Query=reader.Value;
							
							obj.J=Query;
							
							
							break;
						case "MailboxHoldStatuses":
							
							System.Xml.XmlReader MailboxHoldStatuses_r=reader.ReadSubtree();
							List<KST> MailboxHoldStatuses_list=new List<KST>();
							while(HB(MailboxHoldStatuses_r)) {
								if (reader.NodeType==XmlNodeType.Element) switch (MailboxHoldStatuses_r.LocalName) {
									case "MailboxHoldStatus":
										
										holdStatusReader=FYV.SB("MailboxHoldStatus");
										MailboxHoldStatuses_list.Add(holdStatusReader.JB(MailboxHoldStatuses_r.ReadSubtree()));
										QB(reader, "MailboxHoldStatus");
										
										break;
								}
								GB(MailboxHoldStatuses_r);
							}
							// L gets an array even when no MailboxHoldStatus child matched, so a
							// present but empty element gives a zero-length array rather than
							// null.
							obj.L=MailboxHoldStatuses_list.ToArray();
							
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}
