using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.VHT"/> object.</para>
	///</summary>
    internal class BTV : RO<VHT>
	{
        /// <summary>
        /// Every field comes from the base parser; the target is passed on as its base type.
        /// </summary>
        private MTV baseParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:BTV"/> class.</summary>
		public BTV(string id)
			: base(id)
		{
            // The base parser is shared from the pool under a null id.
            baseParser = MTV.SB(null);
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:BTV"/>.</summary>
		public static BTV SB(string id)
		{
            // A pooled instance is reused when available; otherwise a new one is created and
            // pooled.
            BTV obj = FO.B<BTV>(id);
			if (obj == null)
			{
				obj = new BTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.VHT"/> object.</summary>
        public override void JB(XmlReader reader, VHT target)
		{
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
                    switch (reader.LocalName)
                    {
						default:
                            // The cast makes the call match the base parser's target type; no
                            // field is read here.
                            baseParser.JB(reader, (KHT)target);
							break;
					}
				}
				
                if (YB)
                    GB(reader);				
            } while (FB(reader));  
		}
	}
}
