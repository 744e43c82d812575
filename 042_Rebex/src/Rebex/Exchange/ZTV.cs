using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.CHT"/> object.</para>
	///</summary>
    internal class ZTV : RO<CHT>
	{
        /// <summary>
        /// Common attachment fields are read by this pooled attachment parser into the same target.
        /// </summary>
        private UTV attachmentParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:ZTV"/> class.</summary>
		public ZTV(string id)
			: base(id)
		{
            attachmentParser = UTV.SB(null);
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:ZTV"/>.</summary>
		public static ZTV SB(string id)
		{
            // A pooled instance is reused when present; otherwise a new one is created and pooled.
            ZTV obj = FO.B<ZTV>(id);
			if (obj == null)
			{
				obj = new ZTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.CHT"/> object.</summary>
        public override void JB(XmlReader reader, CHT target)
        {
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
					switch (reader.LocalName)
					{
						case "IsContactPhoto":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.KV = Convert.ToBoolean(value);
								target.VV = true;
							}
							break;
						// Content holds Base64 text, and malformed input makes FromBase64String
						// throw FormatException; an empty element leaves the content null.
						case "Content":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.EV = Convert.FromBase64String(value);
							}
							break;
						default:
                            // Fields this class does not name are parsed into the target as its
                            // base attachment type.
                            attachmentParser.JB(reader, (GHT)target);
							break;
					}
				}
				
                if (YB)
                    GB(reader);				
            } while (FB(reader));  
		}
	}
}
