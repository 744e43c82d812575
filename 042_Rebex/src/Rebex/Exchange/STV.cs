using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.EHT"/> object.</para>
	///</summary>
    internal class STV : RO<EHT>
	{
        /// <summary>
        /// This parser is fetched from the pool each time a Mailbox element appears, not in the
        /// constructor.
        /// </summary>
        private KEV mailboxParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:STV"/> class.</summary>
		public STV(string id)
			: base(id)
		{
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:STV"/>.</summary>
		public static STV SB(string id)
		{
            // A pooled instance is reused when present; otherwise a new one is created and pooled.
            STV obj = FO.B<STV>(id);
			if (obj == null)
			{
				obj = new STV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.EHT"/> object.</summary>
        public override void JB(XmlReader reader, EHT target)
		{
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
						case "Mailbox":
							// The sub-parser reads only the Mailbox subtree, and QB then moves the
							// outer reader past that element.
							mailboxParser = KEV.SB("Mailbox");
							target.D = mailboxParser.JB(reader.ReadSubtree());
							QB(reader, "Mailbox");
							break;
						// Elements other than Mailbox are ignored.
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
