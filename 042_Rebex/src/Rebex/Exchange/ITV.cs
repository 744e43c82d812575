using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.LHT"/> object.</para>
	///</summary>
    internal class ITV : RO<LHT>
	{
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:ITV"/> class.</summary>
		public ITV(string id)
			: base(id)
		{
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:ITV"/>.</summary>
		public static ITV SB(string id)
		{
            // A pooled instance is reused when present; otherwise a new one is created and pooled.
            ITV obj = FO.B<ITV>(id);
			if (obj == null)
			{
				obj = new ITV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.LHT"/> object.</summary>
        public override void JB(XmlReader reader, LHT target)
		{
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
						// BodyType and IsTruncated are read as content, unlike the other fields,
						// which step into a child text node.
						case "BodyType":
                            string value = reader.ReadContentAsString();
                            target.D = LOV.D(value);
							break;
						case "IsTruncated":
                            // ReadContentAsBoolean follows XML Schema rules, so "true", "false",
                            // "1" and "0" are accepted.
                            target.J = reader.ReadContentAsBoolean();
							target.L = true;
							break;
						default:
							break;
					}
				}
				
				// A text node at this level is the body itself, and when more than one text node
				// is seen, the last one is kept.
				if (reader.NodeType == XmlNodeType.Text)
				{
					target.C = reader.Value;
				}
				
                if (YB)
                    GB(reader);				
            } while (FB(reader));  
		}
	}
}
