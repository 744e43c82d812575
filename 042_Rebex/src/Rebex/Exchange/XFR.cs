/*
 * Reads a PMJ by matching eleven item element kinds, from Task to MeetingResponse. Each kind is
 * parsed from its own subtree by its serializer and stored in target.J; when several appear, the
 * last one read is kept. Any other element or attribute goes to the VFR fallback, which forwards
 * to IFR. A field URI next to the item is therefore read onto the same target object.
 */
using System;
using System.Xml;
using Rebex.Net;
namespace Rebex.Exchange {
    internal class XFR:PA<PMJ>{
        private VFR baseSerializer;
        private UO taskSerializer;
        private GO postItemSerializer;
        private CP itemSerializer;
        private HO meetingCancellationSerializer;
        private YP messageSerializer;
        private EP calendarItemSerializer;
        private YO contactSerializer;
        private KU distributionListSerializer;
        private MO meetingMessageSerializer;
        private BO meetingRequestSerializer;
        private PO meetingResponseSerializer;
        /// <summary>
        /// The fallback is fetched once with a null element name and reused for every unmatched
        /// node.
        /// </summary>
        public XFR(string elementName):base(elementName){baseSerializer=VFR.MH(null);}
        public static XFR MH(string elementName){XFR serializer=AA.N<XFR>(elementName);if(serializer==null){serializer=new XFR(elementName);AA.A(serializer);}return serializer;}
        /// <summary>
        /// Results go into target.J without a cast, so J takes whatever each serializer's FH
        /// returns. UFR reaches this class for AppendToItemField and casts the whole PMJ to HMJ.
        /// </summary>
        public override void FH(XmlReader reader,PMJ target){if(this.CH(reader)){this.YH(reader);}for(;;){if(reader.NodeType==XmlNodeType.Element||reader.NodeType==XmlNodeType.Attribute){switch(reader.LocalName){case "Task":{taskSerializer=UO.MH("Task");target.J=taskSerializer.FH(reader.ReadSubtree());this.ZH(reader,"Task");break;}case "PostItem":{postItemSerializer=GO.MH("PostItem");target.J=postItemSerializer.FH(reader.ReadSubtree());this.ZH(reader,"PostItem");break;}case "Item":{itemSerializer=CP.MH("Item");target.J=itemSerializer.FH(reader.ReadSubtree());this.ZH(reader,"Item");break;}case "MeetingCancellation":{meetingCancellationSerializer=HO.MH("MeetingCancellation");target.J=meetingCancellationSerializer.FH(reader.ReadSubtree());this.ZH(reader,"MeetingCancellation");break;}case "Message":{messageSerializer=YP.MH("Message");target.J=messageSerializer.FH(reader.ReadSubtree());this.ZH(reader,"Message");break;}case "CalendarItem":{calendarItemSerializer=EP.MH("CalendarItem");target.J=calendarItemSerializer.FH(reader.ReadSubtree());this.ZH(reader,"CalendarItem");break;}case "Contact":{contactSerializer=YO.MH("Contact");target.J=contactSerializer.FH(reader.ReadSubtree());this.ZH(reader,"Contact");break;}case "DistributionList":{distributionListSerializer=KU.MH("DistributionList");target.J=distributionListSerializer.FH(reader.ReadSubtree());this.ZH(reader,"DistributionList");break;}case "MeetingMessage":{meetingMessageSerializer=MO.MH("MeetingMessage");target.J=meetingMessageSerializer.FH(reader.ReadSubtree());this.ZH(reader,"MeetingMessage");break;}case "MeetingRequest":{meetingRequestSerializer=BO.MH("MeetingRequest");target.J=meetingRequestSerializer.FH(reader.ReadSubtree());this.ZH(reader,"MeetingRequest");break;}case "MeetingResponse":{meetingResponseSerializer=PO.MH("MeetingResponse");target.J=meetingResponseSerializer.FH(reader.ReadSubtree());this.ZH(reader,"MeetingResponse");break;}default:{baseSerializer.FH(reader,target);break;}}}if(this.DH){this.YH(reader);}if(!this.NH(reader))break;}}
    }
}
