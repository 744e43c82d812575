using System;
using System.Xml;
using System.Collections.Generic;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.WHT"/> object.</para>
	///</summary>
    internal class PTV : RO<WHT>
	{
        /// <summary>
        /// The option parser is fetched from the pool when each VotingOptionData element is seen.
        /// </summary>
        private NTV votingOptionParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:PTV"/> class.</summary>
		public PTV(string id)
			: base(id)
		{
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:PTV"/>.</summary>
		public static PTV SB(string id)
		{
            // A pooled instance is reused when present; otherwise a new one is created and pooled.
            PTV obj = FO.B<PTV>(id);
			if (obj == null)
			{
				obj = new PTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.WHT"/> object.</summary>
        public override void JB(XmlReader reader, WHT target)
		{
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
						case "UserOptions":
							// Options are collected from the UserOptions subtree into a new list,
							// so an empty UserOptions element yields an empty array instead of
							// null.
							System.Xml.XmlReader subtree = reader.ReadSubtree();
							List<DHT> options = new List<DHT>();
							while (HB(subtree))
							{
								// This test reads the node type from the outer reader, not from
								// the subtree.
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (subtree.LocalName)
									{
										case "VotingOptionData":
											votingOptionParser = NTV.SB("VotingOptionData");
											options.Add(votingOptionParser.JB(subtree.ReadSubtree()));
											// QB is given the outer reader, not the subtree.
											QB(reader, "VotingOptionData");
											break;
										default:
											break;
									}
								}
								
								// The subtree reader is advanced on every pass, so unknown child
								// elements are stepped over.
								GB(subtree);							
							}
							
							target.D = options.ToArray();
							break;
						// The voting response is kept as raw text; an empty element leaves it
						// null.
						case "VotingResponse":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.J = value;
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
