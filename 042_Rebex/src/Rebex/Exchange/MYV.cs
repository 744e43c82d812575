/*
 * Fills a VST object from XML. A MailboxHoldResult element is built by the HYV reader obtained
 * under that name and stored in VE. Every other element or attribute is passed to a ZO reader that
 * fills the rest of the same object.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class MYV: RO<VST>
	{
		private ZO baseReader;
		private HYV holdResultReader;
		
		public MYV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}
		
		public static MYV SB(string name)
		{
			MYV r=FO.B<MYV>(name);
			if (r==null) {
				r=new MYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, VST obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "MailboxHoldResult":
							
							holdResultReader=HYV.SB("MailboxHoldResult");
							obj.VE=holdResultReader.JB(reader.ReadSubtree());
							QB(reader, "MailboxHoldResult");
							
							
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
