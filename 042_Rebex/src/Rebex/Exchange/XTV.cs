using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.JHT"/> object.</para>
	///</summary>
    internal class XTV : RO<JHT>
	{
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:XTV"/> class.</summary>
		public XTV(string id)
			: base(id)
		{
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:XTV"/>.</summary>
		public static XTV SB(string id)
		{
            // A pooled instance is reused when present; otherwise a new one is created and pooled.
            XTV obj = FO.B<XTV>(id);
			if (obj == null)
			{
				obj = new XTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.JHT"/> object.</summary>
        public override void JB(XmlReader reader, JHT target)
		{
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
						// Text fields stay null on empty elements, while times also set a flag
						// that tells whether they were given.
						case "ReminderText":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.D = value;
							}
							break;
						case "Location":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.J = value;
							}
							break;
						case "StartTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime throws FormatException on text that is not a
								// date, which stops the parse.
								target.L = Convert.ToDateTime(value);
								target.C = true;
							}
							break;
						// The end time has its own flag, so a start time can be present without
						// one.
						case "EndTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.Q = Convert.ToDateTime(value);
								target.M = true;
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
