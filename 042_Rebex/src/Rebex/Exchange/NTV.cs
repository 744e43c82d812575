using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.DHT"/> object.</para>
	///</summary>
    internal class NTV : RO<DHT>
	{
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:NTV"/> class.</summary>
		public NTV(string id)
			: base(id)
		{
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:NTV"/>.</summary>
		public static NTV SB(string id)
		{
            // A pooled instance is reused when present; otherwise a new one is created and pooled.
            NTV obj = FO.B<NTV>(id);
			if (obj == null)
			{
				obj = new NTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.DHT"/> object.</summary>
        public override void JB(XmlReader reader, DHT target)
		{
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
						// An empty DisplayName element leaves the name null.
						case "DisplayName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.D = value;
							}
							break;
						// The send prompt text is mapped by BOV.D, and the flag is set only when a
						// non-empty value was read.
						case "SendPrompt":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.J = BOV.D(value);
								target.L = true;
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
