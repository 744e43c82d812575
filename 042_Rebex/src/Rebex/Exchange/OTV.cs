/*
 * Reads an XML element into an HHT. Each child element that names an item kind (MeetingRequest,
 * Task, Message, CalendarItem and the others in the switch) is passed as a subtree to its matching
 * parser, and the result is stored in target.WV. Every other element or attribute goes to the UTV
 * parser, which fills the GHT fields of the same target. Item parsers are fetched through SB when
 * their element appears, using the element name as id; only the UTV parser is obtained once, in
 * the constructor.
 */
using System;
using System.Xml;

using Rebex.Mail;
using Rebex.Exchange;

namespace Rebex.Exchange
{
	///<summary>
	///<para>Parses xml into the <see cref="T:Rebex.Exchange.HHT"/> object.</para>
	///</summary>
    internal class OTV : RO<HHT>
	{
        /// <summary>
        /// Set once per OTV instance, so every JB call on this instance uses the same UTV parser
        /// for its fallback fields.
        /// </summary>
        private UTV attachmentParser;
        private PDV meetingRequestParser;
        private IDV taskParser;
        private RDV meetingResponseParser;
        private BDV meetingMessageParser;
        private GTV itemParser;
        private XDV postItemParser;
        private CTV messageParser;
        private GDV contactParser;
        private KWV calendarItemParser;
        private SDV meetingCancellationParser;
		
		///<param name="id">Object id.</param>
		///<summary>Creates a new instance of the <see cref="T:OTV"/> class.</summary>
		public OTV(string id)
			: base(id)
		{
            attachmentParser = UTV.SB(null);
		}
		
		///<param name="id">Object id.</param>
		///<summary>Returns a pooled object (by default) of <see cref="T:OTV"/>.</summary>
		public static OTV SB(string id)
		{
            // When FO.B yields null, a new OTV is built and handed to FO.N before it is returned;
            // otherwise the found instance is reused along with its existing fields.
            OTV obj = FO.B<OTV>(id);
			if (obj == null)
			{
				obj = new OTV(id);
				FO.N(obj);
			}
			return obj;
		}
		
		///<param name="reader">Xml reader.</param>
		///<param name="target">Output parameter.</param>
		///<summary>Parses xml into the <see cref="T:Rebex.Exchange.HHT"/> object.</summary>
        public override void JB(XmlReader reader, HHT target)
        {
			// Move to the initial element.
            if (LB(reader)) GB(reader);
            do
            {
                // Text, whitespace and end-tag nodes skip the switch untouched.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {                    
					switch (reader.LocalName)
					{
                        // Each item case overwrites target.WV, so when several item elements
                        // occur, the last one in the XML wins; for example, a Message followed by
                        // a Task leaves the Task result.
                        case "MeetingRequest":
                            meetingRequestParser = PDV.SB("MeetingRequest");
                            // ReadSubtree confines the nested parser to this element and its
                            // descendants, so it cannot consume sibling elements.
                            target.WV = meetingRequestParser.JB(reader.ReadSubtree());
                            QB(reader, "MeetingRequest");
                            break;
                        case "Task":
                            taskParser = IDV.SB("Task");
                            target.WV = taskParser.JB(reader.ReadSubtree());
                            QB(reader, "Task");
                            break;
                        case "MeetingResponse":
                            meetingResponseParser = RDV.SB("MeetingResponse");
                            target.WV = meetingResponseParser.JB(reader.ReadSubtree());
                            QB(reader, "MeetingResponse");
                            break;
						case "MeetingMessage":
							meetingMessageParser=BDV.SB("MeetingMessage");
							target.WV=meetingMessageParser.JB(reader.ReadSubtree());
							QB(reader,"MeetingMessage");
							break;
						case "Item":
							itemParser=GTV.SB("Item");
							target.WV=itemParser.JB(reader.ReadSubtree());
							QB(reader,"Item");
							break;
						case "PostItem":
							postItemParser=XDV.SB("PostItem");
							target.WV=postItemParser.JB(reader.ReadSubtree());
							QB(reader,"PostItem");
							break;
						case "Message":
							messageParser=CTV.SB("Message");
							target.WV=messageParser.JB(reader.ReadSubtree());
							QB(reader,"Message");
							break;
						case "Contact":
							contactParser=GDV.SB("Contact");
							target.WV=contactParser.JB(reader.ReadSubtree());
							QB(reader,"Contact");
							break;
						case "CalendarItem":
							calendarItemParser=KWV.SB("CalendarItem");
							target.WV=calendarItemParser.JB(reader.ReadSubtree());
							QB(reader,"CalendarItem");
							break;
						case "MeetingCancellation":
							meetingCancellationParser=SDV.SB("MeetingCancellation");
							target.WV=meetingCancellationParser.JB(reader.ReadSubtree());
							QB(reader,"MeetingCancellation");
							break;
						default:
                            // The cast lets the shared attachment parser fill the GHT fields of
                            // this same target, so elements such as Name or Size land on the HHT
                            // without separate cases here.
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
