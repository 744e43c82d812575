/*
 * Fills a WST object from XML with seven scalar fields. Guid, PrimarySmtpAddress,
 * ExternalEmailAddress, DisplayName and ReferenceId text go into D, J, C, Q and B as strings.
 * IsExternalMailbox and IsMembershipGroup are parsed as booleans into L and M. Unlisted names are
 * ignored, and a self-closing element leaves its field as it was.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class PELLELOR: RO<WST>
	{
		public PELLELOR(string name)
			: base(name)
		{ }
		
		public static PELLELOR SB(string name)
		{
			PELLELOR r=FO.B<PELLELOR>(name);
			if (r==null) {
				r=new PELLELOR(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, WST obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "Guid":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string guid=reader.Value;
							
							// Guid is kept as the raw text; no format check is made, so any string
							// is accepted.
							obj.D=guid;
							
							
							break;
						case "PrimarySmtpAddress":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string primarySmtpAddress=reader.Value;
							
							obj.J=primarySmtpAddress;
							
							
							break;
						case "IsExternalMailbox":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string isExternalMailbox=reader.Value;
							
							// Convert.ToBoolean trims and ignores case, so " True " gives true,
							// while "1" or "0" throws FormatException out of JB.
							obj.L=Convert.ToBoolean(isExternalMailbox);
							
							
							break;
						case "ExternalEmailAddress":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string externalEmailAddress=reader.Value;
							
							obj.C=externalEmailAddress;
							
							
							break;
						case "DisplayName":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string displayName=reader.Value;
							
							obj.Q=displayName;
							
							
							break;
						case "IsMembershipGroup":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string isMembershipGroup=reader.Value;
							
							obj.M=Convert.ToBoolean(isMembershipGroup);
							
							
							break;
						case "ReferenceId":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string referenceId=reader.Value;
							
							obj.B=referenceId;
							
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}
