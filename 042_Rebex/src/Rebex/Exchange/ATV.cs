using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.QHT"/> object.</para>
	///</summary>
    internal class ATV : RO<QHT>
	{
        /// <summary>
        /// Common attachment fields are delegated to this pooled parser.
        /// </summary>
        private UTV attachmentParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:ATV"/> class.</summary>
		public ATV(string id)
			: base(id)
		{
            attachmentParser = UTV.SB(null);
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:ATV"/>.</summary>
		public static ATV SB(string id)
		{
            // A pooled instance is reused when present; otherwise a new one is created and pooled.
            ATV obj = FO.B<ATV>(id);
			if (obj == null)
			{
				obj = new ATV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.QHT"/> object.</summary>
        public override void JB(XmlReader reader, QHT target)
        {
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
						// The long path name is kept as plain text, and an empty element leaves it
						// null.
						case "AttachLongPathName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.TV = value;
							}
							break;
						default:
                            // All other fields are parsed by the base attachment parser through
                            // the cast target.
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
