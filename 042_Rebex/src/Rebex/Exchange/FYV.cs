/*
 * Fills a KST object from XML. Mailbox and AdditionalInfo text are copied into D and L, and the
 * Status text is handed to NKE.D, whose result goes into J. Unrecognised names are ignored, and a
 * self-closing element leaves its field as it was.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class FYV: RO<KST>
	{
		public FYV(string name)
			: base(name)
		{ }
		
		public static FYV SB(string name)
		{
			FYV r=FO.B<FYV>(name);
			if (r==null) {
				r=new FYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, KST obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Mailbox":
							
							if (reader.IsEmptyElement) break;
							// Read moves onto the element's first child node, so Value is its
							// text; only that first node is taken.
							reader.Read();
							string mailbox=reader.Value;
							
							obj.D=mailbox;
							
							
							break;
						case "Status":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string Status=reader.Value;
							
							obj.J=NKE.D(Status);
							
							
							break;
						case "AdditionalInfo":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string additionalInfo=reader.Value;
							
							obj.L=additionalInfo;
							
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}
