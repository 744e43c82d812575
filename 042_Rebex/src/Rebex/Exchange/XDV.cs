/*
 * Fills a YMT object from XML. JB switches on each element's local name and decodes
 * ConversationIndex from base64 into bytes. It stores topic, message id and references as strings,
 * parses IsRead and PostedTime with companion flags, and hands From and Sender to the STV parser
 * type over subtree readers. Names not listed go to the GTV parser in L, with the same reader and
 * target.
 */
using System; 
using System.Xml; 
using Rebex.Exchange.Contracts;

namespace Rebex.Exchange
{
	internal class XDV : RO<YMT> 
	{ 
		private GTV L;
		private STV RT;

		#region Constructor
		public XDV(string XName) : base(XName)
		{ 
			this.L = GTV.SB(null); 
		} 
		
		
		public static XDV SB(string XName)
		{ 
			XDV returnValue = (XDV)FO.B<XDV>(XName);
			if (returnValue == null) 
			{ 
				returnValue = new XDV(XName); 
				FO.N(returnValue); 
			}
			return returnValue;
		} 
		#endregion

		public override void JB(XmlReader XR, YMT JO) 
		{ 
			if (LB(XR)) GB(XR);
			do 
			{
				if (XR.NodeType == XmlNodeType.Element || XR.NodeType == XmlNodeType.Attribute)
				{
					switch(XR.LocalName)
					{
						case "ConversationIndex":
                            // Convert.FromBase64String below throws FormatException on text that
                            // is not valid base64, such as a length that is not a multiple of four
                            // once whitespace is removed.
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string ConversationIndex = XR.Value; 
							// base64binary
							JO.VW = Convert.FromBase64String(ConversationIndex);
							break;
						case "ConversationTopic":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string ConversationTopic = XR.Value; 
							JO.EW = ConversationTopic;
							break;
						case "From":
							// From and Sender share the RT field, and each case fetches the STV
							// for its own name before parsing.
							RT =  STV.SB("From"); 
							JO.TW = RT.JB(XR.ReadSubtree()); 
							QB(XR, "From"); 
							break;
						case "InternetMessageId":
                            if (!XR.IsEmptyElement)
                            {
								XR.Read(); 
								string InternetMessageId = XR.Value; 
								JO.WW = InternetMessageId;
                            }
							break;
						case "IsRead":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string IsRead = XR.Value; 
							JO.DW = Convert.ToBoolean(IsRead);
							JO.JW = true;
							break;
						case "PostedTime":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string PostedTime = XR.Value; 
							JO.DC = Convert.ToDateTime(PostedTime);
							JO.JC = true;
							break;
						case "References":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string References = XR.Value; 
							JO.GW = References;
							break;
						case "Sender":
							RT =  STV.SB("Sender"); 
							JO.NT = RT.JB(XR.ReadSubtree()); 
							QB(XR, "Sender"); 
							break;
						default:
							L.JB(XR, JO);
                            break;
					}
				}
				if (YB) GB(XR);
			} while (FB(XR));
		}

	} 
}
