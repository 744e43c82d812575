using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.THT"/> object.</para>
	///</summary>
    internal class RTV : RO<THT>
	{
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:RTV"/> class.</summary>
		public RTV(string id)
			: base(id)
		{
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:RTV"/>.</summary>
		public static RTV SB(string id)
		{
            // A pooled instance is reused when present; otherwise a new one is created and pooled.
            RTV obj = FO.B<RTV>(id);
			if (obj == null)
			{
				obj = new RTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.THT"/> object.</summary>
        public override void JB(XmlReader reader, THT target)
		{
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
						// Each typed field has a companion flag that is set only when a non-empty
						// element was converted, so an absent value can be told from a default
						// one.
						case "IsUndecidedApprovalRequest":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only "True" or "False" in any letter
								// case; other text throws FormatException.
								target.D = Convert.ToBoolean(value);
								target.J = true;
							}
							break;
						case "ApprovalDecision":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToInt32 throws on non-numeric text or values outside the
								// Int32 range.
								target.L = Convert.ToInt32(value);
								target.C = true;
							}
							break;
						// The decision maker is a plain string with no flag; it stays null when
						// the element is empty.
						case "ApprovalDecisionMaker":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.Q = value;
							}
							break;
						case "ApprovalDecisionTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.M = XmlConvert.ToDateTime(
									value, XmlDateTimeSerializationMode.RoundtripKind);
								target.B = true;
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
