/*
 * Fills an ABT object from XML. A MailboxHoldResult element is built by the HYV reader obtained
 * under that name and stored in VE. Any other element or attribute goes to a ZO reader that fills
 * the remaining fields of the same ABT.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class QYV: RO<ABT>
	{
		private ZO baseReader;
		private HYV holdResultReader;
		
		public QYV(string name)
			: base(name)
		{
			baseReader = ZO.SB(null);
		}
		
		public static QYV SB(string name)
		{
			QYV r=FO.B<QYV>(name);
			if (r==null) {
				r=new QYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, ABT obj)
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
