using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.KHT"/> object.</para>
	///</summary>
    internal class MTV : RO<KHT>
	{
        /// <summary>
        /// Fields shared with the base record are parsed by this pooled base parser.
        /// </summary>
        private FTV baseParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:MTV"/> class.</summary>
		public MTV(string id)
			: base(id)
		{
            // The base parser is taken from the pool with a null id, so instances share it.
            baseParser = FTV.SB(null);
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:MTV"/>.</summary>
		public static MTV SB(string id)
		{
            // A pooled instance is reused when available; a new one is created and pooled
            // otherwise.
            MTV obj = FO.B<MTV>(id);
			if (obj == null)
			{
				obj = new MTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.KHT"/> object.</summary>
        public override void JB(XmlReader reader, KHT target)
        {
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
						case "ProposedStart":
							// An empty element leaves the proposed start and its flag untouched,
							// so the flag records whether a value was read.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// XmlConvert.ToDateTime throws FormatException when the text is not
								// a date, which aborts the whole parse.
								target.PW = XmlConvert.ToDateTime(
									value, XmlDateTimeSerializationMode.RoundtripKind);
								target.NW = true;
							}
							break;
						// As with the start, the flag is set only when a value was actually read.
						case "ProposedEnd":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								target.XW = XmlConvert.ToDateTime(
									value, XmlDateTimeSerializationMode.RoundtripKind);
								target.IW = true;
							}
							break;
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
