/*
 * Fills a ZBT object from XML. Mailbox and ErrorMessage text go straight into D and L, and
 * ItemCount is parsed into J as a 64-bit integer. Other names are ignored, and a self-closing
 * element leaves its field unchanged.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class CYV: RO<ZBT>
	{
		public CYV(string name)
			: base(name)
		{ }
		
		public static CYV SB(string name)
		{
			CYV r=FO.B<CYV>(name);
			if (r==null) {
				r=new CYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, ZBT obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Mailbox":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string mailbox=reader.Value;
							
							obj.D=mailbox;
							
							
							break;
						case "ItemCount":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string itemCount=reader.Value;
							
							// Parses with the current culture, so "1250" gives 1250. An
							// <ItemCount></ItemCount> pair yields an empty Value and a
							// FormatException that is not caught here.
							obj.J=Convert.ToInt64(itemCount);
							
							
							break;
						case "ErrorMessage":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string errorMessage=reader.Value;
							
							obj.L=errorMessage;
							
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}
