using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.GHT"/> object.</para>
	///</summary>
    internal class UTV : RO<GHT>
	{
        private LKV attachmentIdParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:UTV"/> class.</summary>
		public UTV(string id)
			: base(id)
		{
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:UTV"/>.</summary>
		public static UTV SB(string id)
		{
            UTV obj = FO.B<UTV>(id);
			if (obj == null)
			{
				obj = new UTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.GHT"/> object.</summary>
        public override void JB(XmlReader reader, GHT target)
        {
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
						case "AttachmentId":
							// A fresh LKV is fetched for each AttachmentId, using the element name
							// as id.
							attachmentIdParser = LKV.SB("AttachmentId");
							target.D= attachmentIdParser.JB(reader.ReadSubtree());							
							QB(reader,"AttachmentId");
							break;
						case "Name":
							// An empty element such as <Name/> has no child node, so the field
							// stays unchanged; otherwise Read moves onto the child node, whose
							// Value is taken.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.J= value;
							}
							break;
						case "ContentType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.L= value;
							}
							break;
						case "ContentId":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.C= value;
							}
							break;
						case "ContentLocation":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.Q= value;
							}
							break;
						case "Size":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToInt32 throws FormatException for non-numeric text and
								// OverflowException beyond the Int32 range; for example, "2048"
								// sets M to 2048 and B to true, while a missing Size leaves B
								// untouched.
								target.M= Convert.ToInt32(value);
								target.B=true;
							}
							break;
						case "LastModifiedTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Parsed with current-culture rules; text it cannot read throws
								// FormatException and ends the parse.
								target.N= Convert.ToDateTime(value);
								target.I=true;
							}
							break;
						case "IsInline":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only "true" or "false" in any case, so
								// "1" or "0" throws FormatException.
								target.U= Convert.ToBoolean(value);
								target.O=true;
							}
							break;
						default:
							break;
					}
				}
				
                if (YB)
                    GB(reader);				
            } while (FB(reader));  
		}
	}
}
