/*
 * Turns item, message and response-object values into XML on a System.Xml.XmlWriter, with one
 * serializer class for each value shape. Each class gets its instances from a static factory. The
 * factory asks cilai.uohqr for an instance under the key namespace + "/" + element name, and when
 * the result is null it builds a new one and passes it to cilai.mmgtf. A derived shape reuses its
 * base shape's writer, fetched with a null element name, so the chain huvsg, tsuxq, snacb, atcrt,
 * ogkaj, iiiwf, vbybz writes the base fields first and then adds its own. Each level writes its
 * own wrapper element only when its uhbjz is set. Child values are written by fetching the
 * matching serializer by element name just before each use. The order of the write calls is the
 * order of the elements in the output.
 */
using System;
using System.Security;

using System.Xml;

namespace alvodor {
    /// <summary>
    /// Writes the common item fields of an svmgk value. iiiwf uses it, under a null element name,
    /// as the first part of every message it writes. ResponseObjects entries written here can lead
    /// back into this class through the huvsg chain, so the output nests.
    /// </summary>
    internal class vbybz: nchqh<svmgk> {
        
        /// <summary>
        /// The constructor sets none of the serializer fields below. jsriw assigns each one just
        /// before it uses it, so a field only holds the serializer fetched last, and no write
        /// depends on what an earlier call left there.
        /// </summary>
        private rgbss mimeContentSerializer;
        
        /// <summary>
        /// Used for both ItemId and ConversationId. It is fetched again under the right element
        /// name before each of them.
        /// </summary>
        private iiudt itemIdSerializer;
        
        private objhy parentFolderIdSerializer;
        
        /// <summary>
        /// Shared by Body, UniqueBody, NormalizedBody and TextBody. Only the element name passed to
        /// vhvyo.kwimt tells these apart in the output.
        /// </summary>
        private vhvyo bodySerializer;
        
        private kifet itemAttachmentSerializer;
        
        private xiqtf fileAttachmentSerializer;
        
        private tdsut headerSerializer;
        
        private cjwuf postReplySerializer;
        
        private vyjgb acceptSharingSerializer;
        
        private dwqrm replyToSerializer;
        
        private hdlfr addToCalendarSerializer;
        
        private bxwnw suppressReadReceiptSerializer;
        
        private tervc proposeNewTimeSerializer;
        
        private ebtqm forwardSerializer;
        
        private fkoox tentativelyAcceptSerializer;
        
        private huvsg acceptSerializer;
        
        private gncgj removeSerializer;
        
        private yzdef replyAllSerializer;
        
        private lhavy cancelCalendarSerializer;
        
        private fhjqn declineSerializer;
        
        private fgpih extendedPropertySerializer;
        
        private jnzvc effectiveRightsSerializer;
        
        private tyvnw flagSerializer;
        
        private larqx entityExtractionSerializer;
        
        /// <summary>
        /// Shared by PolicyTag and ArchiveTag, which use the same bdnuw shape under different
        /// element names.
        /// </summary>
        private bdnuw retentionTagSerializer;
        
        private wsrtn rightsManagementSerializer;
        
        /// <summary>
        /// Returns the instance found under the key namespace + "/" + element name, or builds one
        /// and registers it through cilai.mmgtf when cilai.uohqr returns null. For example, name
        /// "ItemId" with namespace "ns" gives the key "ns/ItemId". A null name adds nothing in C#
        /// string concatenation, so its key is "ns/".
        /// </summary>
        public static vbybz fronc(string elementName, string elementNamespace) {
            vbybz returnValue = cilai.uohqr<vbybz>
                ((elementNamespace + ("/" + elementName)));
            if ((returnValue == null)) {
                returnValue = new vbybz(elementName, elementNamespace);
                cilai.mmgtf(returnValue);
            }
            return returnValue;
        }
        
        /// <summary>
        /// Only passes the name and namespace on to nchqh. No child serializer is prepared here,
        /// because jsriw fetches each one when it needs it.
        /// </summary>
        public vbybz(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
        }
        
        /// <summary>
        /// Writes the fields of value in a fixed order, wrapped in an element only when uhbjz is
        /// set; that element uses namespace tjnea and the prefix ugqqb.kaynr gives for it. A
        /// reference-typed child is skipped when null. A value-typed field is skipped unless its
        /// companion boolean is true. Plain string fields go to nvzew.ahnxp with no check here.
        /// </summary>
        public override void jsriw(System.Xml.XmlWriter writer, svmgk value) {
            // With uhbjz null no wrapper is opened, and the matching check at the end skips the
            // close. The fields then land directly in whatever element the caller has open. The
            // two checks must stay in step, or the writer's start and end elements stop matching.
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            if ((value.yfhig != null)) {
                this.mimeContentSerializer = rgbss.jbbbs("MimeContent", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.mimeContentSerializer.jsriw(writer, value.yfhig);
            }
            if ((value.jmnuq != null)) {
                this.itemIdSerializer = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.jsriw(writer, value.jmnuq);
            }
            if ((value.fezff != null)) {
                this.parentFolderIdSerializer = objhy.vinwc("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/" +
                        "types");
                this.parentFolderIdSerializer.jsriw(writer, value.fezff);
            }
            // ItemClass and Subject are handed over with no presence check. Whether a null string
            // produces any output is decided inside nvzew.ahnxp.
            nvzew.ahnxp(writer, value.guisn, "ItemClass", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.vbnby, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            // pvjuj is the presence flag for the enum yojae. When it is false no Sensitivity
            // element is written, whatever yojae holds. The enum is boxed as System.Enum for the
            // shared enum writer.
            if (value.pvjuj) {
                nvzew.cnbca(writer, ((System.Enum)(value.yojae)), "Sensitivity", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if ((value.usnro != null)) {
                this.bodySerializer = vhvyo.kwimt("Body", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.bodySerializer.jsriw(writer, value.usnro);
            }
            if ((value.srlbn != null)) {
                // The Attachments wrapper is written whenever the list object exists, so an empty
                // list still produces an empty Attachments element.
                writer.WriteStartElement("t", "Attachments", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (nzpsk __item in value.srlbn) {
                    // The dispatch compares exact runtime types. An entry whose type is a subclass
                    // of sufwq or nsakp, or any other nzpsk, matches neither branch and gets no
                    // element.
                    if ((__item.GetType() == typeof(sufwq))) {
                        this.itemAttachmentSerializer = kifet.jqdzl("ItemAttachment", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.itemAttachmentSerializer.jsriw(writer, ((sufwq)(__item)));
                    }
                    if ((__item.GetType() == typeof(nsakp))) {
                        this.fileAttachmentSerializer = xiqtf.debbd("FileAttachment", "http://schemas.microsoft.com/exchange/services/2006/t" +
                                "ypes");
                        this.fileAttachmentSerializer.jsriw(writer, ((nsakp)(__item)));
                    }
                }
                writer.WriteEndElement();
            }
            // fusso gates DateTimeReceived, and Size below is gated by hpkpi. Every date, number
            // and boolean further down follows the same flag-then-value pattern.
            if (value.fusso) {
                nvzew.alceg(writer, value.bpxnt, "DateTimeReceived", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.hpkpi) {
                nvzew.xyxyo(writer, value.vkloy, "Size", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if ((value.gipwn != null)) {
                // Each category string becomes its own String child inside one Categories element,
                // in the order the collection enumerates them.
                writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string __item in value.gipwn) {
                    nvzew.ahnxp(writer, __item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (value.cwpjd) {
                nvzew.cnbca(writer, ((System.Enum)(value.zqswj)), "Importance", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.gpupm, "InReplyTo", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.uxrax) {
                nvzew.faipr(writer, value.cctsg, "IsSubmitted", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.fesla) {
                nvzew.faipr(writer, value.qzlwj, "IsDraft", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.rzarc) {
                nvzew.faipr(writer, value.rivis, "IsFromMe", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.qrfnw) {
                nvzew.faipr(writer, value.pfqen, "IsResend", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.fqkkc) {
                nvzew.faipr(writer, value.bpgjb, "IsUnmodified", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if ((value.tqkzw != null)) {
                writer.WriteStartElement("t", "InternetMessageHeaders", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (iyxye __item in value.tqkzw) {
                    // Writes one InternetMessageHeader element per header. The serializer is
                    // fetched again on every pass of the loop with the same name and namespace, so
                    // every pass uses the same key.
                    this.headerSerializer = tdsut.pfmzb("InternetMessageHeader", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.headerSerializer.jsriw(writer, __item);
                }
                writer.WriteEndElement();
            }
            if (value.ausef) {
                nvzew.alceg(writer, value.xdfdb, "DateTimeSent", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ohepq) {
                nvzew.alceg(writer, value.vdraz, "DateTimeCreated", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if ((value.fdbob != null)) {
                // Each entry is checked against thirteen exact runtime types in turn. Since an
                // object has only one runtime type, at most one branch matches. An entry of any
                // other type produces nothing inside ResponseObjects.
                writer.WriteStartElement("t", "ResponseObjects", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (xxeud __item in value.fdbob) {
                    if ((__item.GetType() == typeof(kwzkk))) {
                        this.postReplySerializer = cjwuf.apvbn("PostReplyItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.postReplySerializer.jsriw(writer, ((kwzkk)(__item)));
                    }
                    if ((__item.GetType() == typeof(cjrpw))) {
                        this.acceptSharingSerializer = vyjgb.zsulm("AcceptSharingInvitation", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.acceptSharingSerializer.jsriw(writer, ((cjrpw)(__item)));
                    }
                    if ((__item.GetType() == typeof(damln))) {
                        this.replyToSerializer = dwqrm.habvi("ReplyToItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.replyToSerializer.jsriw(writer, ((damln)(__item)));
                    }
                    if ((__item.GetType() == typeof(obfrj))) {
                        this.addToCalendarSerializer = hdlfr.cnexa("AddItemToMyCalendar", "http://schemas.microsoft.com/exchange/services/2006/t" +
                                "ypes");
                        this.addToCalendarSerializer.jsriw(writer, ((obfrj)(__item)));
                    }
                    if ((__item.GetType() == typeof(uqzpq))) {
                        this.suppressReadReceiptSerializer = bxwnw.upaur("SuppressReadReceipt", "http://schemas.microsoft.com/exchange/services/2006/types");
                        this.suppressReadReceiptSerializer.jsriw(writer, ((uqzpq)(__item)));
                    }
                    if ((__item.GetType() == typeof(njfth))) {
                        this.proposeNewTimeSerializer = tervc.trmic("ProposeNewTime", "http://schemas.microsoft.com/exchange/services/2006/" +
                                "types");
                        this.proposeNewTimeSerializer.jsriw(writer, ((njfth)(__item)));
                    }
                    if ((__item.GetType() == typeof(fexhs))) {
                        this.forwardSerializer = ebtqm.qzbxj("ForwardItem", "http://schemas.microsoft.com/exchange/services/2006/ty" +
                                "pes");
                        this.forwardSerializer.jsriw(writer, ((fexhs)(__item)));
                    }
                    if ((__item.GetType() == typeof(ltefc))) {
                        this.tentativelyAcceptSerializer = fkoox.lquvh("TentativelyAcceptItem", "http://schemas.microsoft.com/exchange/services/2" +
                                "006/types");
                        this.tentativelyAcceptSerializer.jsriw(writer, ((ltefc)(__item)));
                    }
                    // AcceptItem goes through huvsg, whose chain of base serializers ends in a
                    // vbybz. The item fields of the accept object are therefore written again,
                    // nested inside this element.
                    if ((__item.GetType() == typeof(qcrjf))) {
                        this.acceptSerializer = huvsg.euozc("AcceptItem", "http://schemas.microsoft.com/exchange/services/2006/typ" +
                                "es");
                        this.acceptSerializer.jsriw(writer, ((qcrjf)(__item)));
                    }
                    if ((__item.GetType() == typeof(grmtg))) {
                        this.removeSerializer = gncgj.xhgeq("RemoveItem", "http://schemas.microsoft.com/exchange/services/2006/type" +
                                "s");
                        this.removeSerializer.jsriw(writer, ((grmtg)(__item)));
                    }
                    if ((__item.GetType() == typeof(mazhy))) {
                        this.replyAllSerializer = yzdef.eocwl("ReplyAllToItem", "http://schemas.microsoft.com/exchange/services/2006" +
                                "/types");
                        this.replyAllSerializer.jsriw(writer, ((mazhy)(__item)));
                    }
                    if ((__item.GetType() == typeof(fdplx))) {
                        this.cancelCalendarSerializer = lhavy.fxyuc("CancelCalendarItem", "http://schemas.microsoft.com/exchange/services/200" +
                                "6/types");
                        this.cancelCalendarSerializer.jsriw(writer, ((fdplx)(__item)));
                    }
                    if ((__item.GetType() == typeof(eshtx))) {
                        this.declineSerializer = fhjqn.bzeox("DeclineItem", "http://schemas.microsoft.com/exchange/services/2006/ty" +
                                "pes");
                        this.declineSerializer.jsriw(writer, ((eshtx)(__item)));
                    }
                }
                writer.WriteEndElement();
            }
            if (value.ujfht) {
                nvzew.alceg(writer, value.xmiug, "ReminderDueBy", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.pgwdt) {
                nvzew.faipr(writer, value.ezdpf, "ReminderIsSet", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.otvee) {
                nvzew.alceg(writer, value.trcwf, "ReminderNextTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // ReminderMinutesBeforeStart, DisplayCc and DisplayTo go through the same ahnxp helper
            // as the string fields. They have no presence flag, unlike ReminderDueBy and
            // ReminderIsSet above.
            nvzew.ahnxp(writer, value.brgah, "ReminderMinutesBeforeStart", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.dsdee, "DisplayCc", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.gdntc, "DisplayTo", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.xejqd) {
                nvzew.faipr(writer, value.znynj, "HasAttachments", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if ((value.qxkca != null)) {
                // Unlike the other lists, extended properties get no enclosing element. Each one
                // is written as a separate ExtendedProperty element at this level. Only entries
                // whose runtime type is exactly smwix are written.
                foreach (smwix __item in value.qxkca) {
                    if ((__item.GetType() == typeof(smwix))) {
                        this.extendedPropertySerializer = fgpih.mfric("ExtendedProperty", "http://schemas.microsoft.com/exchange/services/20" +
                                "06/types");
                        this.extendedPropertySerializer.jsriw(writer, __item);
                    }
                }
            }
            nvzew.ahnxp(writer, value.ruofr, "Culture", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if ((value.jicwy != null)) {
                this.effectiveRightsSerializer = jnzvc.qjlrs("EffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/t" +
                        "ypes");
                this.effectiveRightsSerializer.jsriw(writer, value.jicwy);
            }
            nvzew.ahnxp(writer, value.twcxa, "LastModifiedName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if (value.dmpxg) {
                nvzew.alceg(writer, value.xhilx, "LastModifiedTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ktvnp) {
                nvzew.faipr(writer, value.qnkoc, "IsAssociated", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.kmzwp, "WebClientReadFormQueryString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.fqavw, "WebClientEditFormQueryString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if ((value.cxnnq != null)) {
                // ConversationId reuses the iiudt shape that ItemId uses, under a different
                // element name.
                this.itemIdSerializer = iiudt.zoecq("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.itemIdSerializer.jsriw(writer, value.cxnnq);
            }
            if ((value.uolrg != null)) {
                this.bodySerializer = vhvyo.kwimt("UniqueBody", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.bodySerializer.jsriw(writer, value.uolrg);
            }
            if ((value.qojau != null)) {
                this.flagSerializer = tyvnw.uausi("Flag", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.flagSerializer.jsriw(writer, value.qojau);
            }
            // StoreEntryId and InstanceKey go through nvzew.zyaqt. Like the ahnxp calls, these are
            // made with no presence check.
            nvzew.zyaqt(writer, value.udkmk, "StoreEntryId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.zyaqt(writer, value.hujmd, "InstanceKey", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if ((value.fcdpt != null)) {
                this.bodySerializer = vhvyo.kwimt("NormalizedBody", "http://schemas.microsoft.com/exchange/services/2006/" +
                        "types");
                this.bodySerializer.jsriw(writer, value.fcdpt);
            }
            if ((value.fmucr != null)) {
                this.entityExtractionSerializer = larqx.iwydf("EntityExtractionResult", "http://schemas.microsoft.com/exchange/services/2006/" +
                        "types");
                this.entityExtractionSerializer.jsriw(writer, value.fmucr);
            }
            if ((value.uiwtq != null)) {
                // PolicyTag and ArchiveTag each have their own null check. Either one, both or
                // neither can appear.
                this.retentionTagSerializer = bdnuw.yxcgw("PolicyTag", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.retentionTagSerializer.jsriw(writer, value.uiwtq);
            }
            if ((value.kxfvw != null)) {
                this.retentionTagSerializer = bdnuw.yxcgw("ArchiveTag", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.retentionTagSerializer.jsriw(writer, value.kxfvw);
            }
            if (value.mizzz) {
                nvzew.alceg(writer, value.kdjea, "RetentionDate", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.hwgkw, "Preview", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if ((value.zjdjl != null)) {
                this.rightsManagementSerializer = wsrtn.nuvqo("RightsManagementLicenseData", "http://schemas.microsoft.com/exchange/serv" +
                        "ices/2006/types");
                this.rightsManagementSerializer.jsriw(writer, value.zjdjl);
            }
            if (value.xenov) {
                // NextPredictedAction and GroupingAction follow the enum pattern used for
                // Sensitivity. The enum is boxed only when its flag is true.
                nvzew.cnbca(writer, ((System.Enum)(value.klanf)), "NextPredictedAction", "http://schemas.microsoft.com/exchange/services/2006/types" +
                        "", bitfo.rnoyk);
            }
            if (value.uplqv) {
                nvzew.cnbca(writer, ((System.Enum)(value.kejde)), "GroupingAction", "http://schemas.microsoft.com/exchange/services/2006/typ" +
                        "es", bitfo.rnoyk);
            }
            if ((value.xxwru != null)) {
                // Each reason enum is boxed as System.Enum and written as its own
                // PredictedActionReason child. A non-null empty list still writes the empty
                // wrapper.
                writer.WriteStartElement("t", "PredictedActionReasons", "http://schemas.microsoft.com/exchange/servic" +
                        "es/2006/types");
                foreach (nohpf __item in value.xxwru) {
                    nvzew.cnbca(writer, ((System.Enum)(__item)), "PredictedActionReason", "http://schemas.microsoft.com/exchange/services/2006" +
                            "/types", bitfo.rnoyk);
                }
                writer.WriteEndElement();
            }
            if (value.nhltc) {
                nvzew.faipr(writer, value.qhwhm, "IsClutter", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.ipwqc) {
                nvzew.faipr(writer, value.ztvgy, "BlockStatus", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.wrycj) {
                nvzew.faipr(writer, value.ysife, "HasBlockedImages", "http://schemas.microsoft.com/exchange/services/200" +
                        "6/types", bitfo.rnoyk);
            }
            if ((value.zrqzy != null)) {
                this.bodySerializer = vhvyo.kwimt("TextBody", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.bodySerializer.jsriw(writer, value.zrqzy);
            }
            if (value.hobfr) {
                nvzew.cnbca(writer, ((System.Enum)(value.nbysw)), "IconIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // Closes the wrapper opened at the start, under the same condition. Every child
            // element opened in between has already been closed.
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes an xirjv message. It first writes all item fields through a vbybz, then the message
    /// fields: recipients, receipt flags, conversation data and approval, voting and reminder data.
    /// </summary>
    internal class iiiwf: nchqh<xirjv> {
        
        private vbybz itemSerializer;
        
        private lnjgf singleRecipientSerializer;
        
        private awaij mailboxSerializer;
        
        private jujwd approvalRequestSerializer;
        
        private gtizl votingInformationSerializer;
        
        private qshva reminderMessageSerializer;
        
        public static iiiwf wosed(string elementName, string elementNamespace) {
            iiiwf returnValue = cilai.uohqr<iiiwf>
                ((elementNamespace + ("/" + elementName)));
            if ((returnValue == null)) {
                returnValue = new iiiwf(elementName, elementNamespace);
                cilai.mmgtf(returnValue);
            }
            return returnValue;
        }
        
        public iiiwf(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
            // The base item serializer is fetched once, at construction, with a null element name
            // and this instance's namespace. For namespace "ns" its lookup key is "ns/".
            this.itemSerializer = vbybz.fronc(null, elementNamespace);
        }
        
        public override void jsriw(System.Xml.XmlWriter writer, xirjv value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // Passing value straight to the svmgk writer means an xirjv must also be usable as an
            // svmgk. The item fields come first in the output because this call comes first.
            this.itemSerializer.jsriw(writer, value);
            if ((value.qvkmf != null)) {
                // Sender, From, ReceivedBy and ReceivedRepresenting all use the lnjgf shape,
                // fetched under their own element names. Each is skipped when its value is null.
                this.singleRecipientSerializer = lnjgf.dgrtc("Sender", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.singleRecipientSerializer.jsriw(writer, value.qvkmf);
            }
            if ((value.wufpi != null)) {
                // ToRecipients, CcRecipients, BccRecipients and ReplyTo each get a wrapper with
                // one Mailbox child per entry. A non-null empty list still produces its empty
                // wrapper.
                writer.WriteStartElement("t", "ToRecipients", "http://schemas.microsoft.com/exchange/services/2006/t" +
                        "ypes");
                foreach (scuaw __item in value.wufpi) {
                    this.mailboxSerializer = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.mailboxSerializer.jsriw(writer, __item);
                }
                writer.WriteEndElement();
            }
            if ((value.gtjhh != null)) {
                writer.WriteStartElement("t", "CcRecipients", "http://schemas.microsoft.com/exchange/services/2006/t" +
                        "ypes");
                foreach (scuaw __item in value.gtjhh) {
                    this.mailboxSerializer = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.mailboxSerializer.jsriw(writer, __item);
                }
                writer.WriteEndElement();
            }
            if ((value.vttmu != null)) {
                writer.WriteStartElement("t", "BccRecipients", "http://schemas.microsoft.com/exchange/services/2006/" +
                        "types");
                foreach (scuaw __item in value.vttmu) {
                    this.mailboxSerializer = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.mailboxSerializer.jsriw(writer, __item);
                }
                writer.WriteEndElement();
            }
            if (value.fakvi) {
                // The receipt flags, IsRead and IsResponseRequested follow the flag-then-value
                // pattern. fakvi, zlhjv, gvjok and rrubs decide whether each element is written.
                nvzew.faipr(writer, value.ihbae, "IsReadReceiptRequested", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.zlhjv) {
                nvzew.faipr(writer, value.cjunv, "IsDeliveryReceiptRequested", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            // ConversationIndex goes through zyaqt, as StoreEntryId does in vbybz.
            // ConversationTopic, InternetMessageId and References are written with no presence
            // check.
            nvzew.zyaqt(writer, value.tscsl, "ConversationIndex", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            nvzew.ahnxp(writer, value.ukxvz, "ConversationTopic", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if ((value.ubsnj != null)) {
                this.singleRecipientSerializer = lnjgf.dgrtc("From", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.singleRecipientSerializer.jsriw(writer, value.ubsnj);
            }
            nvzew.ahnxp(writer, value.grutz, "InternetMessageId", "http://schemas.microsoft.com/exchange/services/2006/" +
                    "types", bitfo.rnoyk);
            if (value.gvjok) {
                nvzew.faipr(writer, value.nrsfe, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.rrubs) {
                nvzew.faipr(writer, value.jaaof, "IsResponseRequested", "http://schemas.microsoft.com/exchange/services/" +
                        "2006/types", bitfo.rnoyk);
            }
            nvzew.ahnxp(writer, value.xbhvu, "References", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            if ((value.hpfei != null)) {
                writer.WriteStartElement("t", "ReplyTo", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (scuaw __item in value.hpfei) {
                    this.mailboxSerializer = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.mailboxSerializer.jsriw(writer, __item);
                }
                writer.WriteEndElement();
            }
            if ((value.inijp != null)) {
                this.singleRecipientSerializer = lnjgf.dgrtc("ReceivedBy", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.singleRecipientSerializer.jsriw(writer, value.inijp);
            }
            if ((value.oinhl != null)) {
                this.singleRecipientSerializer = lnjgf.dgrtc("ReceivedRepresenting", "http://schemas.microsoft.com/exchange/services/2006/" +
                        "types");
                this.singleRecipientSerializer.jsriw(writer, value.oinhl);
            }
            if ((value.psaed != null)) {
                // ApprovalRequestData, VotingInformation and ReminderMessageData are each written
                // only when their object is non-null, in this fixed order at the end of the
                // message.
                this.approvalRequestSerializer = jujwd.zmzyh("ApprovalRequestData", "http://schemas.microsoft.com/exchange/services/2006/" +
                        "types");
                this.approvalRequestSerializer.jsriw(writer, value.psaed);
            }
            if ((value.kbdqs != null)) {
                this.votingInformationSerializer = gtizl.zropm("VotingInformation", "http://schemas.microsoft.com/exchange/services/2006/" +
                        "types");
                this.votingInformationSerializer.jsriw(writer, value.kbdqs);
            }
            if ((value.wrjdp != null)) {
                this.reminderMessageSerializer = qshva.huugi("ReminderMessageData", "http://schemas.microsoft.com/exchange/services/2006" +
                        "/types");
                this.reminderMessageSerializer.jsriw(writer, value.wrjdp);
            }
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a ruhsb value as a full message followed by ReferenceItemId. Its writer, gbuwd, is a
    /// plain method rather than an nchqh override, and atcrt is what calls it.
    /// </summary>
    internal class ogkaj: cqnpr {
        
        private iiiwf messageSerializer;
        
        private iiudt referenceItemIdSerializer;
        
        public static ogkaj zrfou(string elementName, string elementNamespace) {
            ogkaj returnValue = cilai.uohqr<ogkaj>
                ((elementNamespace + ("/" + elementName)));
            if ((returnValue == null)) {
                returnValue = new ogkaj(elementName, elementNamespace);
                cilai.mmgtf(returnValue);
            }
            return returnValue;
        }
        
        public ogkaj(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
            // The message serializer is fetched once, at construction, with a null element name.
            // Building it in turn fetches the vbybz that iiiwf needs.
            this.messageSerializer = iiiwf.wosed(null, elementNamespace);
        }
        
        /// <summary>
        /// The ruhsb value is passed to the xirjv writer as is. ReferenceItemId must come after all
        /// message fields, because output order follows call order.
        /// </summary>
        public void gbuwd(System.Xml.XmlWriter writer, ruhsb value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.messageSerializer.jsriw(writer, value);
            if ((value.zrxlw != null)) {
                // ReferenceItemId reuses the iiudt shape that ItemId uses, fetched under its own
                // name.
                this.referenceItemIdSerializer = iiudt.zoecq("ReferenceItemId", "http://schemas.microsoft.com/exchange/services/2006/" +
                        "types");
                this.referenceItemIdSerializer.jsriw(writer, value.zrxlw);
            }
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes an xxeud response object. It writes the ogkaj output, then ObjectName, inside an
    /// optional wrapper element.
    /// </summary>
    internal class atcrt: cqnpr {
        
        private ogkaj baseSerializer;
        
        public static atcrt jzkxz(string elementName, string elementNamespace) {
            atcrt returnValue = cilai.uohqr<atcrt>
                ((elementNamespace + ("/" + elementName)));
            if ((returnValue == null)) {
                returnValue = new atcrt(elementName, elementNamespace);
                cilai.mmgtf(returnValue);
            }
            return returnValue;
        }
        
        public atcrt(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
            // The ogkaj chain is fetched with a null element name at construction. This writer
            // then depends on that one instance for everything except ObjectName.
            this.baseSerializer = ogkaj.zrfou(null, elementNamespace);
        }
        
        public void nddzx(System.Xml.XmlWriter writer, xxeud value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.baseSerializer.gbuwd(writer, value);
            // ObjectName is the only field in these classes written with bitfo.uspwn instead of
            // bitfo.rnoyk. What that argument changes is decided inside nvzew.ahnxp.
            nvzew.ahnxp(writer, value.pdthn, "ObjectName", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Adapts atcrt's plain nddzx method to the nchqh&lt;srjcv&gt; jsriw form. The only thing it
    /// adds is an optional wrapper element.
    /// </summary>
    internal class snacb: nchqh<srjcv> {
        
        private atcrt responseObjectSerializer;
        
        public static snacb rnilf(string elementName, string elementNamespace) {
            snacb returnValue = cilai.uohqr<snacb>
                ((elementNamespace + ("/" + elementName)));
            if ((returnValue == null)) {
                returnValue = new snacb(elementName, elementNamespace);
                cilai.mmgtf(returnValue);
            }
            return returnValue;
        }
        
        public snacb(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
            this.responseObjectSerializer = atcrt.jzkxz(null, elementNamespace);
        }
        
        public override void jsriw(System.Xml.XmlWriter writer, srjcv value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.responseObjectSerializer.nddzx(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes the response-object fields through snacb, then ProposedStart and ProposedEnd. Each of
    /// the two is gated by its own flag, haqld and enntj, so either can be written without the
    /// other.
    /// </summary>
    internal class tsuxq: nchqh<mrhec> {
        
        private snacb baseSerializer;
        
        public static tsuxq yfaay(string elementName, string elementNamespace) {
            tsuxq returnValue = cilai.uohqr<tsuxq>
                ((elementNamespace + ("/" + elementName)));
            if ((returnValue == null)) {
                returnValue = new tsuxq(elementName, elementNamespace);
                cilai.mmgtf(returnValue);
            }
            return returnValue;
        }
        
        public tsuxq(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
            this.baseSerializer = snacb.rnilf(null, elementNamespace);
        }
        
        public override void jsriw(System.Xml.XmlWriter writer, mrhec value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.baseSerializer.jsriw(writer, value);
            if (value.haqld) {
                nvzew.alceg(writer, value.ixune, "ProposedStart", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if (value.enntj) {
                nvzew.alceg(writer, value.cdxpa, "ProposedEnd", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk);
            }
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes AcceptItem entries. It adds no fields of its own, so the output is item fields,
    /// message fields, ReferenceItemId, ObjectName and then the proposed times, in that order.
    /// </summary>
    internal class huvsg: nchqh<qcrjf> {
        
        private tsuxq baseSerializer;
        
        public static huvsg euozc(string elementName, string elementNamespace) {
            huvsg returnValue = cilai.uohqr<huvsg>
                ((elementNamespace + ("/" + elementName)));
            if ((returnValue == null)) {
                returnValue = new huvsg(elementName, elementNamespace);
                cilai.mmgtf(returnValue);
            }
            return returnValue;
        }
        
        public huvsg(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
            // Constructing a huvsg fetches a tsuxq, whose constructor fetches an snacb, and so on
            // down to vbybz. Any level the lookup does not return is built at that point.
            this.baseSerializer = tsuxq.yfaay(null, elementNamespace);
        }
        
        public override void jsriw(System.Xml.XmlWriter writer, qcrjf value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            this.baseSerializer.jsriw(writer, value);
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes a single-recipient value as at most one Mailbox child. It is used for Sender, From,
    /// ReceivedBy and ReceivedRepresenting.
    /// </summary>
    internal class lnjgf: nchqh<tcadn> {
        
        private awaij mailboxSerializer;
        
        public static lnjgf dgrtc(string elementName, string elementNamespace) {
            lnjgf returnValue = cilai.uohqr<lnjgf>
                ((elementNamespace + ("/" + elementName)));
            if ((returnValue == null)) {
                returnValue = new lnjgf(elementName, elementNamespace);
                cilai.mmgtf(returnValue);
            }
            return returnValue;
        }
        
        public lnjgf(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
        }
        
        public override void jsriw(System.Xml.XmlWriter writer, tcadn value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // Only a non-null rrzfx whose runtime type is exactly scuaw is written. In any other
            // case the wrapper, when uhbjz is set, is left empty.
            if (((value.rrzfx != null) 
                        && (value.rrzfx.GetType() == typeof(scuaw)))) {
                this.mailboxSerializer = awaij.umwlp("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.mailboxSerializer.jsriw(writer, value.rrzfx);
            }
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <summary>
    /// Writes approval decision data. It holds no child serializers, and every field goes through
    /// the nvzew helpers.
    /// </summary>
    internal class jujwd: nchqh<urigl> {
        
        public static jujwd zmzyh(string elementName, string elementNamespace) {
            jujwd returnValue = cilai.uohqr<jujwd>
                ((elementNamespace + ("/" + elementName)));
            if ((returnValue == null)) {
                returnValue = new jujwd(elementName, elementNamespace);
                cilai.mmgtf(returnValue);
            }
            return returnValue;
        }
        
        public jujwd(string elementName, string elementNamespace) : 
                base(elementName, elementNamespace) {
        }
        
        public override void jsriw(System.Xml.XmlWriter writer, urigl value) {
            if ((this.uhbjz != null)) {
                writer.WriteStartElement(ugqqb.kaynr(this.tjnea), this.uhbjz, this.tjnea);
            }
            // IsUndecidedApprovalRequest is written only when xeegs is true, and ApprovalDecision
            // only when akfsw is true.
            if (value.xeegs) {
                nvzew.faipr(writer, value.yngxj, "IsUndecidedApprovalRequest", "http://schemas.microsoft.com/exchange/serv" +
                        "ices/2006/types", bitfo.rnoyk);
            }
            if (value.akfsw) {
                // ApprovalDecision goes through nvzew.xyxyo, the same helper vbybz uses for Size.
                nvzew.xyxyo(writer, value.jaxuc, "ApprovalDecision", "http://schemas.microsoft.com/exchange/services/2006" +
                        "/types", bitfo.rnoyk);
            }
            // ApprovalDecisionMaker has no presence flag, so it is handed to ahnxp on every call.
            // ApprovalDecisionTime below is gated by gmnah.
            nvzew.ahnxp(writer, value.wggva, "ApprovalDecisionMaker", "http://schemas.microsoft.com/exchange/services/20" +
                    "06/types", bitfo.rnoyk);
            if (value.gmnah) {
                nvzew.alceg(writer, value.bffkg, "ApprovalDecisionTime", "http://schemas.microsoft.com/exchange/services/" +
                        "2006/types", bitfo.rnoyk);
            }
            if ((this.uhbjz != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
