using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.OQT"/> object.</para>
	///</summary>
    internal class FTV : RO<OQT>
	{
        /// <summary>
        /// This parser adds no fields of its own, so every element is passed on to the base parser.
        /// </summary>
        private HTV baseParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:FTV"/> class.</summary>
		public FTV(string id)
			: base(id)
		{
            // The base parser comes from the pool with a null id and is shared by every instance
            // built here.
            baseParser = HTV.SB(null);
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:FTV"/>.</summary>
		public static FTV SB(string id)
		{
            // A pooled instance is reused when present; otherwise a new one is made and pooled.
            FTV obj = FO.B<FTV>(id);
			if (obj == null)
			{
				obj = new FTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.OQT"/> object.</summary>
        public override void JB(XmlReader reader, OQT target)
		{
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
                    switch (reader.LocalName)
                    {
						// No element names are handled locally, so the whole record is filled by
						// the base parser.
						default:
                            baseParser.JB(reader, target);
							break;
					}
				}
				
                if (YB)
                    GB(reader);				
            } while (FB(reader));  
		}
	}
}
