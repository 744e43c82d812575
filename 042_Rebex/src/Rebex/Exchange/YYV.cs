/*
 * Fills an XBT object from XML. ItemId is built by the TKV reader obtained under that name into D,
 * and ErrorCode goes through PKE.D into J. Text fields go into L, M and U, IsPartiallyIndexed and
 * IsPermanentFailure become booleans in C and Q, AttemptCount becomes an integer in B, and
 * LastAttemptTime becomes a date in N. Unlisted names are ignored.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Net;

namespace Rebex.Exchange
{
	internal class YYV: RO<XBT>
	{
		private TKV itemIdReader;
		
		public YYV(string name)
			: base(name)
		{ }
		
		public static YYV SB(string name)
		{
			YYV r=FO.B<YYV>(name);
			if (r==null) {
				r=new YYV(name);
				FO.N(r);
			}
			return r;
		}
		
		public override void JB(System.Xml.XmlReader reader, XBT obj)
		{
			if (LB(reader)) GB(reader);
			
			do {
				if (reader.NodeType==XmlNodeType.Element || reader.NodeType==XmlNodeType.Attribute) {
					switch (reader.LocalName) {
						case "ItemId":
							
							// Unlike the scalar cases, ItemId has no IsEmptyElement check, so a
							// self-closing ItemId is still passed to TKV.
							itemIdReader=TKV.SB("ItemId");
							obj.D=itemIdReader.JB(reader.ReadSubtree());
							QB(reader, "ItemId");
							
							
							break;
						case "ErrorCode":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string ErrorCode=reader.Value;
							
							obj.J=PKE.D(ErrorCode);
							
							
							break;
						case "ErrorDescription":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string errorDescription=reader.Value;
							
							obj.L=errorDescription;
							
							
							break;
						case "IsPartiallyIndexed":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string isPartiallyIndexed=reader.Value;
							
							obj.C=Convert.ToBoolean(isPartiallyIndexed);
							
							
							break;
						case "IsPermanentFailure":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string isPermanentFailure=reader.Value;
							
							obj.Q=Convert.ToBoolean(isPermanentFailure);
							
							
							break;
						case "SortValue":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string sortValue=reader.Value;
							
							obj.M=sortValue;
							
							
							break;
						case "AttemptCount":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string attemptCount=reader.Value;
							
							obj.B=Convert.ToInt32(attemptCount);
							
							
							break;
						case "LastAttemptTime":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string lastAttemptTime=reader.Value;
							
							// Convert.ToDateTime parses with the current culture, so the same text
							// can give different values, or fail, under different cultures.
							obj.N=Convert.ToDateTime(lastAttemptTime);
							obj.I=true;
							
							
							break;
						case "AdditionalInfo":
							
							if (reader.IsEmptyElement) break;
							reader.Read();
							string additionalInfo=reader.Value;
							
							obj.U=additionalInfo;
							
							break;
					}
				}
				if (YB) GB(reader);
			} while (FB(reader));
		}
	}
}
