using System;
using System.Xml;

using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.AQT"/> object.</para>
	///</summary>
	internal class HTV : MO
	{
        /// <summary>
        /// Shared fields of the record are parsed by this base parser, which handles any element
        /// this class does not name.
        /// </summary>
        private QTV baseParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:HTV"/> class.</summary>
		public HTV(string id)
			: base(id)
		{
            // The base parser is fetched from the pool with a null id, so every instance reuses
            // the same pooled base parser.
            baseParser = QTV.SB(null);
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:HTV"/>.</summary>
		public static HTV SB(string id)
		{
            // A pooled parser is reused when one exists for this id; otherwise a new one is
            // created and returned to the pool for later calls.
            HTV obj = FO.B<HTV>(id);
			if (obj == null)
			{
				obj = new HTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.AQT"/> object.</summary>
		public void JB(XmlReader reader, AQT target)
		{
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
                    switch (reader.LocalName)
                    {
						// Only ObjectName is handled here; every other element or attribute falls
						// through to the base parser.
						case "ObjectName":
							target.RW = reader.ReadContentAsString();
							break;
						
						default:
                            baseParser.JB(reader, target);
							break;
					}
				}
				
                // The reader is advanced only when the flag says the current node was not already
                // consumed by a handler.
                if (YB)
                    GB(reader);				
            } while (FB(reader));  
		}
	}
}
