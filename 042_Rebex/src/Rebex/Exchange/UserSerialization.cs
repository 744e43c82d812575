/*
 * Writes a DMY-based type with an optional MailTips child, and the nested types below it, as XML.
 * IPD writes the base fields inline and passes value.PX to WPD, and WPD writes a RecipientAddress
 * through FEY, an OutOfOffice through GPD and a series of scalar fields. GPD in turn writes
 * ReplyBody through LPD and Duration through BPD, so one MailTips element can run four levels
 * deep. Each nested child is fetched through its YT under a fixed name, and a null reference
 * leaves that child out.
 */
namespace Rebex.Exchange {
    using System;
    using System.Xml;
    using System.Xml.Serialization;
    
    
    internal class IPD : VTY<NKP> {
        
        private DMY baseSerializer;
        
        private WPD mailTipsSerializer;
        
        public IPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // The null element name makes the base fields appear directly inside this element,
            // ahead of MailTips.
            this.baseSerializer = DMY.YT(null, xmlNamespace);
        }
        
        public static IPD YT(string elementName, string xmlNamespace) {
            IPD serializer = CW.I<IPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new IPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, NKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            this.baseSerializer.ZT(writer, ((GND)(value)));
            // A null PX leaves out MailTips, and the element holds only the base fields.
            if ((value.PX != null)) {
                this.mailTipsSerializer = WPD.YT("MailTips", "http://schemas.microsoft.com/exchange/services/2006/messages");
                this.mailTipsSerializer.ZT(writer, value.PX);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    internal class WPD : VTY<UKP> {
        
        private FEY recipientAddressSerializer;
        
        private GPD outOfOfficeSerializer;
        
        public WPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static WPD YT(string elementName, string xmlNamespace) {
            WPD serializer = CW.I<WPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new WPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// Output order is fixed: RecipientAddress, PendingMailTips, OutOfOffice, MailboxFull,
        /// CustomMailTip, then the six flagged values from TotalMemberCount to Scope.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, UKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            if ((value.Z != null)) {
                this.recipientAddressSerializer = FEY.YT("RecipientAddress", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.recipientAddressSerializer.ZT(writer, value.Z);
            }
            // PendingMailTips has no presence flag, so it is written on every call, even when
            // RecipientAddress has been left out.
            ValueWriter.D(writer, ((System.Enum)(value.D)), "PendingMailTips", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if ((value.J != null)) {
                this.outOfOfficeSerializer = GPD.YT("OutOfOffice", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.outOfOfficeSerializer.ZT(writer, value.J);
            }
            if (value.I) {
                ValueWriter.D(writer, value.C, "MailboxFull", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            // CustomMailTip is not flagged and is always written, between MailboxFull and
            // TotalMemberCount.
            ValueWriter.D(writer, value.W, "CustomMailTip", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if (value.B) {
                ValueWriter.D(writer, value.L, "TotalMemberCount", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.M) {
                ValueWriter.D(writer, value.T, "ExternalMemberCount", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.Q) {
                ValueWriter.D(writer, value.A, "MaxMessageSize", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.U) {
                ValueWriter.D(writer, value.N, "DeliveryRestricted", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.O) {
                ValueWriter.D(writer, value.V, "IsModerated", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.ZY) {
                ValueWriter.D(writer, value.R, "InvalidRecipient", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if (value.DY) {
                ValueWriter.D(writer, value.YY, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    internal class GPD : VTY<VKP> {
        
        private LPD replyBodySerializer;
        
        private BPD durationSerializer;
        
        public GPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static GPD YT(string elementName, string xmlNamespace) {
            GPD serializer = CW.I<GPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new GPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        /// <summary>
        /// GPD has no base serializer; each child is written only when its reference is not null,
        /// so a value with both null produces an empty OutOfOffice element.
        /// </summary>
        public override void ZT(System.Xml.XmlWriter writer, VKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            if ((value.Z != null)) {
                this.replyBodySerializer = LPD.YT("ReplyBody", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.replyBodySerializer.ZT(writer, value.Z);
            }
            if ((value.D != null)) {
                this.durationSerializer = BPD.YT("Duration", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.durationSerializer.ZT(writer, value.D);
            }
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    internal class LPD : VTY<SKP> {
        
        public LPD(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        public static LPD YT(string elementName, string xmlNamespace) {
            LPD serializer = CW.I<LPD>(xmlNamespace + "/" + elementName);
            if ((serializer == null)) {
                serializer = new LPD(elementName, xmlNamespace);
                CW.W(serializer);
            }
            return serializer;
        }
        
        public override void ZT(System.Xml.XmlWriter writer, SKP value) {
            if ((this.ElementName != null)) {
                writer.WriteStartElement(RTY.Q(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            }
            // lang is written first and Message second, each with no null test. The two calls
            // differ only in the last argument, STY.D for lang and STY.Z for Message.
            ValueWriter.D(writer, value.D, "lang", "http://schemas.microsoft.com/exchange/services/2006/types", STY.D);
            ValueWriter.D(writer, value.Z, "Message", "http://schemas.microsoft.com/exchange/services/2006/types", STY.Z);
            if ((this.ElementName != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
