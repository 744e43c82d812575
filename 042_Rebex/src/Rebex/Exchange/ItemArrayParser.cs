/*
 * Collects the item elements of a container into the D array of an XQT, choosing a parser for each
 * child by its local name across 22 item kinds. These range from Message and CalendarItem to
 * response items such as AcceptItem and ForwardItem. Each recognised child is parsed on its own
 * subtree reader by the parser its SB factory returns, the result is appended, and QB is called
 * with the same name on the outer reader. Items already in D are kept, new ones follow them, and
 * the array is written back once the loop ends. Unrecognised names have no case and are not added.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    internal class ItemArrayParser : RO<XQT>
    {
        /// <summary>
        /// One field per item kind, each set from its SB factory when that element is met. Nothing
        /// in this class depends on a field's earlier value, so each one just holds the last parser
        /// used for that kind.
        /// </summary>
        private CJV postReplyItemParser;
        private ODV acceptSharingInvitationParser;
        private BTV acceptItemParser;
        private WJV cancelCalendarItemParser;
        private JJV replyAllToItemParser;
        private LJV declineItemParser;
        private TYV distributionListParser;
        private DJV forwardItemParser;
        private GTV itemParser;
        private SDV meetingCancellationParser;
        private BDV meetingMessageParser;
        private PDV meetingRequestParser;
        private RDV meetingResponseParser;
        private CTV messageParser;
        private XDV postItemParser;
        private HJV removeItemParser;
        private FJV tentativelyAcceptItemParser;
        private KWV calendarItemParser;
        private GDV contactParser;
        private KJV suppressReadReceiptParser;
        private IDV taskParser;
        private YJV replyToItemParser;
        /// <summary>
        /// The constructor keeps nothing beyond the element name; every child parser is fetched
        /// inside JB when its element appears.
        /// </summary>
        public ItemArrayParser(string elementName) : 
                base(elementName)
        {
        }
        
        /// <summary>
        /// Returns the parser FO.B yields for elementName; only when that is null is a new one
        /// created and passed to FO.N. ConversationNodeParser calls it with the name Items.
        /// </summary>
        public static ItemArrayParser GetInstance(string elementName)
        {
            ItemArrayParser parser = FO.B<ItemArrayParser>(elementName);
            if ((parser == null))
            {
                parser = new ItemArrayParser(elementName);
                FO.N(parser);
            }
            return parser;
        }
        
        public override void JB(System.Xml.XmlReader reader, XQT target)
        {
            if (this.LB(reader))
            {
                this.GB(reader);
            }
            System.Collections.Generic.List<IQT> items;
            // The list starts from the current D, so repeated calls on one target accumulate. With
            // two items already in D and three children parsed, D ends with five, the old two
            // first.
            if ((target.D == null))
            {
                items = new System.Collections.Generic.List<IQT>();
            }
            else
            {
                items = new System.Collections.Generic.List<IQT>(target.D);
            }
            bool more;
            do
            {
                // Element and attribute nodes reach the switch; other node types only pass through
                // the YB/GB and FB steps.
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // A direct switch on LocalName means a child name outside the 22 cases is
                    // dropped without error.
                    switch (reader.LocalName)
                    {
                        // Each case does the same three steps: get the parser for the name, parse
                        // the subtree and append the result, then call QB. The case label, the SB
                        // argument and the QB argument are always the same string.
                        case "PostReplyItem":
                            this.postReplyItemParser = CJV.SB("PostReplyItem");
                            items.Add(this.postReplyItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "PostReplyItem");
                            break;
                        case "AcceptSharingInvitation":
                            this.acceptSharingInvitationParser = ODV.SB("AcceptSharingInvitation");
                            items.Add(this.acceptSharingInvitationParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "AcceptSharingInvitation");
                            break;
                        case "AcceptItem":
                            this.acceptItemParser = BTV.SB("AcceptItem");
                            items.Add(this.acceptItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "AcceptItem");
                            break;
                        case "CancelCalendarItem":
                            this.cancelCalendarItemParser = WJV.SB("CancelCalendarItem");
                            items.Add(this.cancelCalendarItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "CancelCalendarItem");
                            break;
                        case "ReplyAllToItem":
                            this.replyAllToItemParser = JJV.SB("ReplyAllToItem");
                            items.Add(this.replyAllToItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "ReplyAllToItem");
                            break;
                        case "DeclineItem":
                            this.declineItemParser = LJV.SB("DeclineItem");
                            items.Add(this.declineItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "DeclineItem");
                            break;
                        case "DistributionList":
                            this.distributionListParser = TYV.SB("DistributionList");
                            items.Add(this.distributionListParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "DistributionList");
                            break;
                        case "ForwardItem":
                            this.forwardItemParser = DJV.SB("ForwardItem");
                            items.Add(this.forwardItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "ForwardItem");
                            break;
                        case "Item":
                            this.itemParser = GTV.SB("Item");
                            items.Add(this.itemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "Item");
                            break;
                        case "MeetingCancellation":
                            this.meetingCancellationParser = SDV.SB("MeetingCancellation");
                            items.Add(this.meetingCancellationParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "MeetingCancellation");
                            break;
                        case "MeetingMessage":
                            this.meetingMessageParser = BDV.SB("MeetingMessage");
                            items.Add(this.meetingMessageParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "MeetingMessage");
                            break;
                        case "MeetingRequest":
                            this.meetingRequestParser = PDV.SB("MeetingRequest");
                            items.Add(this.meetingRequestParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "MeetingRequest");
                            break;
                        case "MeetingResponse":
                            this.meetingResponseParser = RDV.SB("MeetingResponse");
                            items.Add(this.meetingResponseParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "MeetingResponse");
                            break;
                        case "Message":
                            this.messageParser = CTV.SB("Message");
                            items.Add(this.messageParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "Message");
                            break;
                        case "PostItem":
                            this.postItemParser = XDV.SB("PostItem");
                            items.Add(this.postItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "PostItem");
                            break;
                        case "RemoveItem":
                            this.removeItemParser = HJV.SB("RemoveItem");
                            items.Add(this.removeItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "RemoveItem");
                            break;
                        case "TentativelyAcceptItem":
                            this.tentativelyAcceptItemParser = FJV.SB("TentativelyAcceptItem");
                            items.Add(this.tentativelyAcceptItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "TentativelyAcceptItem");
                            break;
                        // Calendar, contact and task entries are handled the same way as messages,
                        // each by its own parser type.
                        case "CalendarItem":
                            this.calendarItemParser = KWV.SB("CalendarItem");
                            items.Add(this.calendarItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "CalendarItem");
                            break;
                        case "Contact":
                            this.contactParser = GDV.SB("Contact");
                            items.Add(this.contactParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "Contact");
                            break;
                        case "SuppressReadReceipt":
                            this.suppressReadReceiptParser = KJV.SB("SuppressReadReceipt");
                            items.Add(this.suppressReadReceiptParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "SuppressReadReceipt");
                            break;
                        case "Task":
                            this.taskParser = IDV.SB("Task");
                            items.Add(this.taskParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "Task");
                            break;
                        case "ReplyToItem":
                            this.replyToItemParser = YJV.SB("ReplyToItem");
                            items.Add(this.replyToItemParser.JB(reader.ReadSubtree()));
                            this.QB(reader, "ReplyToItem");
                            break;
                    }
                }
                if (this.YB)
                {
                    this.GB(reader);
                }
                more = this.FB(reader);
            }
            while (more);
            // D is written only after the loop. If a child parser throws, D keeps its earlier
            // contents, and the items parsed so far in this call are lost.
            target.D = items.ToArray();
        }
    }
}
