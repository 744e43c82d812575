/*
 * Fills an IBT object from XML. Mailbox and ErrorMessage text go into D and L, ErrorCode is parsed
 * as a 32-bit integer into J, and IsArchive is parsed as a boolean into C. Other names are
 * ignored.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class LYV: RO<IBT>
	{
		public LYV(string name)
			: base(name)
		{ }
		
		public static LYV SB(string name)
		{
			LYV r=FO.B<LYV>(name);
			if (r==null) {
				r=new LYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, IBT obj)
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
						case "ErrorCode":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string errorCode=reader.Value;
							
							// Convert.ToInt32 throws OverflowException past the Int32 range, so
							// "2147483648" fails, while "-5" gives -5.
							obj.J=Convert.ToInt32(errorCode);
							
							
							break;
						case "ErrorMessage":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string errorMessage=reader.Value;
							
							obj.L=errorMessage;
							
							
							break;
						case "IsArchive":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string isArchive=reader.Value;
							
							// Convert.ToBoolean accepts "true" or "false" in any letter case; "1"
							// throws FormatException.
							obj.C=Convert.ToBoolean(isArchive);
							
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}
