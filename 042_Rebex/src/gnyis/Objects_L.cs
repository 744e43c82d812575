/*
 * Reads XML item records into objects through a chain of readers that all use the same loop. ddgab
 * fills a dudxb from item-level elements, qsbmg handles message-level elements of a dzodi and
 * passes any other element name to a ddgab, nggml handles ReferenceItemId and passes the rest to a
 * qsbmg, and wqgof handles ObjectName and passes the rest to an nggml. Each method hands its own
 * target object to the reader below it, so each target type must be usable as the next: bvtto as
 * gxtgd, gxtgd as dzodi, dzodi as dudxb. Every reader instance comes from a static method that
 * looks it up by name in ldtsy. Only when that lookup returns null does it build a new one and
 * pass it to ldtsy.pqxye. A nested element is parsed by calling vynbh on a sub-reader fetched the
 * same way, over reader.ReadSubtree(), and fpeku is then called with the element's name.
 */
using gnyis;
namespace gnyis
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Maps item element names onto fields of a dudxb. A scalar element is read from its first
    /// child node and converted. A complex element is handed to a reader of the matching type, and
    /// a list element is collected into an array. A value-typed field gets a companion flag set to
    /// true once it is read. String, array and object fields have no flag and are left untouched
    /// when their element is empty or absent.
    /// </summary>
    class ddgab : zfvls<dudxb>
    {
        /// <summary>
        /// Each reader field below is reassigned inside sblzi whenever its element turns up and is
        /// used only within that same case. A field therefore holds whichever instance was fetched
        /// last.
        /// </summary>
        private lpsqr mimeContentSerializer;
        private pdglg itemIdSerializer;
        private gicny folderIdSerializer;
        private qwjoo bodySerializer;
        private kbyzd itemAttachmentSerializer;
        private zpaup fileAttachmentSerializer;
        private bywry headerSerializer;
        private wxopo postReplySerializer;
        private lnkoo acceptSharingSerializer;
        private ebmxg replySerializer;
        private kihca addToCalendarSerializer;
        private wetwh suppressReadReceiptSerializer;
        private snxas proposeNewTimeSerializer;
        private cuevc forwardSerializer;
        private xzyik tentativeAcceptSerializer;
        private injwa acceptSerializer;
        private qscal removeSerializer;
        private kijpq replyAllSerializer;
        private bcdrr cancelCalendarSerializer;
        private rxaga declineSerializer;
        private hwfqm extendedPropertySerializer;
        private omanq effectiveRightsSerializer;
        private ovtgv flagSerializer;
        private jprvy entityExtractionSerializer;
        private kgkky retentionTagSerializer;
        private trleu rightsManagementSerializer;

        /// <summary>
        /// Looks the reader up in ldtsy under name. Only on a null result is a new one built with
        /// that name, passed to ldtsy.pqxye and returned.
        /// </summary>
        public static ddgab mgszp(string name)
        {
            var value = ldtsy.mchvn<ddgab>(name); if (value == null) { value = new ddgab(name); ldtsy.pqxye(value); }
            return value;
        }

        public ddgab(string name) : base(name)
        {
        }

        /// <summary>
        /// Walks the reader's current level node by node, filling item for each recognised name and
        /// ignoring any other name. Both element and attribute nodes are tested. A scalar is
        /// handled the same way each time: if the element is not empty, one Read moves onto its
        /// first child and that node's Value is converted. An empty Size element, for example,
        /// leaves agycd and arhpj as they were. Errors thrown by Convert are not caught and
        /// propagate out of sblzi.
        /// </summary>
        public override void sblzi(System.Xml.XmlReader reader, dudxb item)
        {
            // The do-while examines the current node before kqgdt is first called, so qlyhz and
            // dspjo decide which node the loop starts on.
            if (qlyhz(reader)) dspjo(reader);
            // The list is seeded from any array already on item, so each call appends to the
            // extended properties earlier calls collected; every other repeated element overwrites
            // instead. If none are found and item.zryna was null, the write-back at the end still
            // leaves an empty array, not null.
            var extendedProperties = (item.zryna == null) ? (new List<rfldw>()) : (new List<rfldw>(item.zryna));
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // For a complex child, vynbh parses the element's subtree with a reader
                        // fetched under the same name. fpeku is then called on the outer reader
                        // with that name, after the subtree has been consumed.
                        case "MimeContent": mimeContentSerializer = lpsqr.aoyht("MimeContent"); item.mulmq = mimeContentSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "MimeContent"); break;
                        case "ItemId": itemIdSerializer = pdglg.gkopz("ItemId"); item.blpvq = itemIdSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "ItemId"); break;
                        case "ParentFolderId": folderIdSerializer = gicny.dsfsd("ParentFolderId"); item.dplbn = folderIdSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "ParentFolderId"); break;
                        // A string field stores the first child node's Value as it is, with no
                        // trimming and no flag.
                        case "ItemClass": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.livmf = text; } break;
                        case "Subject": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.fbhnj = text; } break;
                        // The enum value goes through kiuic.sdane, and uedpt records that lttwk
                        // was actually read, since an enum field has no null to mark absence.
                        case "Sensitivity": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.lttwk = kiuic.sdane(text); item.uedpt = true; } break;
                        // The qwjoo reader type serves Body, UniqueBody, NormalizedBody and
                        // TextBody, each fetched under its own element name and written to its own
                        // field.
                        case "Body": bodySerializer = qwjoo.tlitr("Body"); item.wjfen = bodySerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "Body"); break;
                        // Each ItemAttachment or FileAttachment child becomes one entry, cast to
                        // pwowd, in document order; any other child is skipped. The node-type test
                        // uses the outer reader while the name test uses subtree, which is read
                        // from that same reader. A later Attachments element replaces the whole
                        // array rather than adding to it.
                        case "Attachments":
                            {
                                var subtree = reader.ReadSubtree();
                            var attachments = new List<pwowd>();
                            while (ugqqb(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "ItemAttachment": itemAttachmentSerializer = kbyzd.kefso("ItemAttachment"); attachments.Add((pwowd)itemAttachmentSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "ItemAttachment"); break;
                                        case "FileAttachment": fileAttachmentSerializer = zpaup.hzovb("FileAttachment"); attachments.Add((pwowd)fileAttachmentSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "FileAttachment"); break;
                                    }
                                }
                                dspjo(subtree);
                            }
                            // An Attachments element with no recognised children still yields an
                            // empty array.
                            item.ikubl = attachments.ToArray();
                            }
                            break;
                        // Convert.ToDateTime parses with the current culture, so the accepted text
                        // and the result depend on the thread's culture settings. abujc marks
                        // ylija as read.
                        case "DateTimeReceived": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.ylija = Convert.ToDateTime(text); item.abujc = true; } break;
                        // Size accepts only text that fits a 32-bit int. A value of 3000000000
                        // throws OverflowException and leaves arhpj unset.
                        case "Size": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.agycd = Convert.ToInt32(text); item.arhpj = true; } break;
                        // Only String children contribute. For each one, a single Read moves onto
                        // its text and that Value is added, so String children with texts a and b
                        // give the array a, b in that order.
                        case "Categories":
                            {
                                var subtree = reader.ReadSubtree();
                            var categories = new List<string>();
                            while (ugqqb(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "String")
                                {
                                    subtree.Read();
                                    var text = subtree.Value;
                                    categories.Add(text);
                                }
                                dspjo(subtree);
                            }
                            item.hwboo = categories.ToArray();
                            }
                            break;
                        // Importance text is converted through fwdux.jpzsl, and yyjhv marks vbjyp
                        // as read.
                        case "Importance": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.vbjyp = fwdux.jpzsl(text); item.yyjhv = true; } break;
                        case "InReplyTo": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.jrexe = text; } break;
                        // Convert.ToBoolean accepts true or false in any letter case, ignoring
                        // surrounding white space. Text such as 1 or yes throws FormatException
                        // before vpgbp is set.
                        case "IsSubmitted": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.rghgz = Convert.ToBoolean(text); item.vpgbp = true; } break;
                        case "IsDraft": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.tvxpu = Convert.ToBoolean(text); item.lvbul = true; } break;
                        case "IsFromMe": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.vovlt = Convert.ToBoolean(text); item.ogpap = true; } break;
                        case "IsResend": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.xxolc = Convert.ToBoolean(text); item.hcxas = true; } break;
                        case "IsUnmodified": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.thoox = Convert.ToBoolean(text); item.jjtpg = true; } break;
                        // Each InternetMessageHeader child is parsed by a bywry reader and kept in
                        // order; any other child is ignored. The array replaces any earlier one.
                        case "InternetMessageHeaders":
                            {
                                var subtree = reader.ReadSubtree();
                            var headers = new List<cxbzz>();
                            while (ugqqb(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "InternetMessageHeader")
                                {
                                    headerSerializer = bywry.prwjt("InternetMessageHeader");
                                    headers.Add(headerSerializer.vynbh(subtree.ReadSubtree()));
                                    fpeku(reader, "InternetMessageHeader");
                                }
                                dspjo(subtree);
                            }
                            item.lifin = headers.ToArray();
                            }
                            break;
                        case "DateTimeSent": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.nvdxq = Convert.ToDateTime(text); item.chzzz = true; } break;
                        case "DateTimeCreated": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.rfnmw = Convert.ToDateTime(text); item.aypab = true; } break;
                        // Thirteen child names are recognised here, each with its own reader type.
                        // Each result is cast to bvtto and kept in document order, and unknown
                        // children are skipped.
                        case "ResponseObjects":
                            {
                                var subtree = reader.ReadSubtree();
                            var responseObjects = new List<bvtto>();
                            while (ugqqb(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (subtree.LocalName)
                                    {
                                        case "PostReplyItem": postReplySerializer = wxopo.aosiz("PostReplyItem"); responseObjects.Add((bvtto)postReplySerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "PostReplyItem"); break;
                                        case "AcceptSharingInvitation": acceptSharingSerializer = lnkoo.pfthg("AcceptSharingInvitation"); responseObjects.Add((bvtto)acceptSharingSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "AcceptSharingInvitation"); break;
                                        case "ReplyToItem": replySerializer = ebmxg.vrqkg("ReplyToItem"); responseObjects.Add((bvtto)replySerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "ReplyToItem"); break;
                                        case "AddItemToMyCalendar": addToCalendarSerializer = kihca.cgpro("AddItemToMyCalendar"); responseObjects.Add((bvtto)addToCalendarSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "AddItemToMyCalendar"); break;
                                        case "SuppressReadReceipt": suppressReadReceiptSerializer = wetwh.aodhz("SuppressReadReceipt"); responseObjects.Add((bvtto)suppressReadReceiptSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "SuppressReadReceipt"); break;
                                        case "ProposeNewTime": proposeNewTimeSerializer = snxas.ydfgx("ProposeNewTime"); responseObjects.Add((bvtto)proposeNewTimeSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "ProposeNewTime"); break;
                                        case "ForwardItem": forwardSerializer = cuevc.itouk("ForwardItem"); responseObjects.Add((bvtto)forwardSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "ForwardItem"); break;
                                        case "TentativelyAcceptItem": tentativeAcceptSerializer = xzyik.qnhap("TentativelyAcceptItem"); responseObjects.Add((bvtto)tentativeAcceptSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "TentativelyAcceptItem"); break;
                                        case "AcceptItem": acceptSerializer = injwa.whkpw("AcceptItem"); responseObjects.Add((bvtto)acceptSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "AcceptItem"); break;
                                        case "RemoveItem": removeSerializer = qscal.wpqcm("RemoveItem"); responseObjects.Add((bvtto)removeSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "RemoveItem"); break;
                                        case "ReplyAllToItem": replyAllSerializer = kijpq.oixls("ReplyAllToItem"); responseObjects.Add((bvtto)replyAllSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "ReplyAllToItem"); break;
                                        case "CancelCalendarItem": cancelCalendarSerializer = bcdrr.vksws("CancelCalendarItem"); responseObjects.Add((bvtto)cancelCalendarSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "CancelCalendarItem"); break;
                                        case "DeclineItem": declineSerializer = rxaga.hqjbr("DeclineItem"); responseObjects.Add((bvtto)declineSerializer.vynbh(subtree.ReadSubtree())); fpeku(reader, "DeclineItem"); break;
                                    }
                                }
                                dspjo(subtree);
                            }
                            // A later ResponseObjects element replaces this array rather than
                            // extending it.
                            item.utvxk = responseObjects.ToArray();
                            }
                            break;
                        case "ReminderDueBy": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.kbckh = Convert.ToDateTime(text); item.mukyf = true; } break;
                        case "ReminderIsSet": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.dttpe = Convert.ToBoolean(text); item.ivubl = true; } break;
                        case "ReminderNextTime": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.ggywz = Convert.ToDateTime(text); item.gkspz = true; } break;
                        // ReminderMinutesBeforeStart is kept as text, not converted to a number,
                        // and has no flag.
                        case "ReminderMinutesBeforeStart": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.gebhx = text; } break;
                        case "DisplayCc": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.xbxis = text; } break;
                        case "DisplayTo": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.tgghf = text; } break;
                        case "HasAttachments": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.zdwyh = Convert.ToBoolean(text); item.nogrf = true; } break;
                        // ExtendedProperty may appear many times at this level. Each occurrence
                        // goes into the list seeded above rather than straight onto item.
                        case "ExtendedProperty": extendedPropertySerializer = hwfqm.okfpf("ExtendedProperty"); extendedProperties.Add(extendedPropertySerializer.vynbh(reader.ReadSubtree())); fpeku(reader, "ExtendedProperty"); break;
                        case "Culture": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.bavim = text; } break;
                        // EffectiveRights is parsed whole by an omanq reader into ehgbk.
                        case "EffectiveRights": effectiveRightsSerializer = omanq.wxxfi("EffectiveRights"); item.ehgbk = effectiveRightsSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "EffectiveRights"); break;
                        case "LastModifiedName": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.xibti = text; } break;
                        case "LastModifiedTime": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.crjqb = Convert.ToDateTime(text); item.kzqew = true; } break;
                        case "IsAssociated": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.goisg = Convert.ToBoolean(text); item.smmwm = true; } break;
                        case "WebClientReadFormQueryString": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.vgtkl = text; } break;
                        case "WebClientEditFormQueryString": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.dnirl = text; } break;
                        // ConversationId reuses the pdglg reader type used for ItemId, fetched
                        // under its own name.
                        case "ConversationId": itemIdSerializer = pdglg.gkopz("ConversationId"); item.tvadt = itemIdSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "ConversationId"); break;
                        case "UniqueBody": bodySerializer = qwjoo.tlitr("UniqueBody"); item.gytvh = bodySerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "UniqueBody"); break;
                        case "Flag": flagSerializer = ovtgv.ceyzz("Flag"); item.kfwgz = flagSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "Flag"); break;
                        // Base64 text is decoded into a byte array, and malformed text throws
                        // FormatException. No flag is kept for this field.
                        case "StoreEntryId": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.fesuv = Convert.FromBase64String(text); } break;
                        case "InstanceKey": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.cwlgl = Convert.FromBase64String(text); } break;
                        case "NormalizedBody": bodySerializer = qwjoo.tlitr("NormalizedBody"); item.xedrd = bodySerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "NormalizedBody"); break;
                        case "EntityExtractionResult": entityExtractionSerializer = jprvy.lebzv("EntityExtractionResult"); item.xkdua = entityExtractionSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "EntityExtractionResult"); break;
                        // PolicyTag and ArchiveTag share the kgkky reader type and differ only in
                        // the name passed and the field written.
                        case "PolicyTag": retentionTagSerializer = kgkky.yxsym("PolicyTag"); item.zwmhe = retentionTagSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "PolicyTag"); break;
                        case "ArchiveTag": retentionTagSerializer = kgkky.yxsym("ArchiveTag"); item.omryg = retentionTagSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "ArchiveTag"); break;
                        case "RetentionDate": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.fyjro = Convert.ToDateTime(text); item.aqdab = true; } break;
                        case "Preview": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.vgcue = text; } break;
                        case "RightsManagementLicenseData": rightsManagementSerializer = trleu.qpbde("RightsManagementLicenseData"); item.kqjta = rightsManagementSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "RightsManagementLicenseData"); break;
                        // NextPredictedAction and GroupingAction both convert through hzppr.hurcj,
                        // each into its own field with its own flag.
                        case "NextPredictedAction": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.szqsp = hzppr.hurcj(text); item.qeqwz = true; } break;
                        case "GroupingAction": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.uqtiq = hzppr.hurcj(text); item.bzkvg = true; } break;
                        // The text of each PredictedActionReason child is converted with
                        // prikz.ppkbf and collected in order; any other child is ignored.
                        case "PredictedActionReasons":
                            {
                                var subtree = reader.ReadSubtree();
                            var reasons = new List<sgiia>();
                            while (ugqqb(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "PredictedActionReason")
                                {
                                    subtree.Read();
                                    var text = subtree.Value;
                                    reasons.Add(prikz.ppkbf(text));
                                }
                                dspjo(subtree);
                            }
                            item.xlmmk = reasons.ToArray();
                            }
                            break;
                        case "IsClutter": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.xigct = Convert.ToBoolean(text); item.yiipm = true; } break;
                        case "BlockStatus": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.higux = Convert.ToBoolean(text); item.tvrur = true; } break;
                        case "HasBlockedImages": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.xfyrm = Convert.ToBoolean(text); item.nansw = true; } break;
                        case "TextBody": bodySerializer = qwjoo.tlitr("TextBody"); item.gvgzx = bodySerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "TextBody"); break;
                        // IconIndex is converted through dwpez.vzyvc, and aboym marks ncwky as
                        // read.
                        case "IconIndex": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  item.ncwky = dwpez.vzyvc(text); item.aboym = true; } break;
                    }
                }
                // After every node, matched or not, the inherited rvymr decides whether dspjo is
                // applied before kqgdt is asked for the next node. Every reader in this file ends
                // its loop body this way.
                if (rvymr) dspjo(reader);
            }
            while (kqgdt(reader));
            // Extended properties are written back only after the loop, so they appear on item
            // once the whole level has been read. The field is set even when none were found.
            item.zryna = extendedProperties.ToArray();
        }
    }

    /// <summary>
    /// Fills a dzodi with message-level fields: single mailboxes such as Sender, recipient lists,
    /// and message flags. Any element name it does not recognise is passed, with the same reader
    /// and target, to the ddgab obtained in the constructor, so the item fields of a dzodi are
    /// filled as well.
    /// </summary>
    class qsbmg : zfvls<dzodi>
    {
        /// <summary>
        /// Fetched once in the constructor, unlike the per-element readers below, which are fetched
        /// again on each use.
        /// </summary>
        private ddgab itemSerializer;
        private vnlgl senderSerializer;
        private fdtya mailboxSerializer;
        private hfusl approvalRequestSerializer;
        private spelb votingInformationSerializer;
        private rhwzl reminderMessageSerializer;

        /// <summary>
        /// Uses the same lookup-then-create pattern as ddgab.mgszp, keyed by name in ldtsy.
        /// </summary>
        public static qsbmg tottu(string name)
        {
            var value = ldtsy.mchvn<qsbmg>(name); if (value == null) { value = new qsbmg(name); ldtsy.pqxye(value); }
            return value;
        }

        public qsbmg(string name) : base(name)
        {
            // Every qsbmg asks for its ddgab with a null name rather than its own name.
            itemSerializer = ddgab.mgszp(null);
        }

        /// <summary>
        /// Uses the same loop shape and scalar rules as ddgab.sblzi: an empty element leaves its
        /// field unchanged, and a boolean sets a companion flag only after converting without
        /// error.
        /// </summary>
        public override void sblzi(System.Xml.XmlReader reader, dzodi message)
        {
            if (qlyhz(reader)) dspjo(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Sender, From, ReceivedBy and ReceivedRepresenting all use the vnlgl
                        // reader type, each fetched under its own element name and written to its
                        // own field.
                        case "Sender": senderSerializer = vnlgl.rribo("Sender"); message.qvgyx = senderSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "Sender"); break;
                        // Only Mailbox children count, and each is parsed by an fdtya reader and
                        // kept in order. ToRecipients, CcRecipients, BccRecipients and ReplyTo
                        // follow this same shape. Each writes its own array field and replaces any
                        // earlier array.
                        case "ToRecipients":
                            {
                                var subtree = reader.ReadSubtree();
                            var recipients = new List<yblud>();
                            while (ugqqb(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "Mailbox")
                                {
                                    mailboxSerializer = fdtya.csgpj("Mailbox");
                                    recipients.Add(mailboxSerializer.vynbh(subtree.ReadSubtree()));
                                    fpeku(reader, "Mailbox");
                                }
                                dspjo(subtree);
                            }
                            message.tdslh = recipients.ToArray();
                            }
                            break;
                        case "CcRecipients":
                            {
                                var subtree = reader.ReadSubtree();
                            var recipients = new List<yblud>();
                            while (ugqqb(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "Mailbox")
                                {
                                    mailboxSerializer = fdtya.csgpj("Mailbox");
                                    recipients.Add(mailboxSerializer.vynbh(subtree.ReadSubtree()));
                                    fpeku(reader, "Mailbox");
                                }
                                dspjo(subtree);
                            }
                            message.ibxbg = recipients.ToArray();
                            }
                            break;
                        case "BccRecipients":
                            {
                                var subtree = reader.ReadSubtree();
                            var recipients = new List<yblud>();
                            while (ugqqb(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "Mailbox")
                                {
                                    mailboxSerializer = fdtya.csgpj("Mailbox");
                                    recipients.Add(mailboxSerializer.vynbh(subtree.ReadSubtree()));
                                    fpeku(reader, "Mailbox");
                                }
                                dspjo(subtree);
                            }
                            message.ubdrs = recipients.ToArray();
                            }
                            break;
                        case "IsReadReceiptRequested": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  message.mczux = Convert.ToBoolean(text); message.gnaoy = true; } break;
                        case "IsDeliveryReceiptRequested": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  message.fdlkr = Convert.ToBoolean(text); message.zodgc = true; } break;
                        // ConversationIndex is decoded from base64 into bytes, and malformed text
                        // throws FormatException.
                        case "ConversationIndex": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  message.bkjdk = Convert.FromBase64String(text); } break;
                        case "ConversationTopic": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  message.ahrbm = text; } break;
                        case "From": senderSerializer = vnlgl.rribo("From"); message.bawsu = senderSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "From"); break;
                        case "InternetMessageId": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  message.tsbwn = text; } break;
                        case "IsRead": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  message.nemkx = Convert.ToBoolean(text); message.gkzcq = true; } break;
                        case "IsResponseRequested": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  message.culxe = Convert.ToBoolean(text); message.kwqqq = true; } break;
                        case "References": if (!reader.IsEmptyElement) { reader.Read(); var text = reader.Value;  message.skqih = text; } break;
                        case "ReplyTo":
                            {
                                var subtree = reader.ReadSubtree();
                            var recipients = new List<yblud>();
                            while (ugqqb(subtree))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element && subtree.LocalName == "Mailbox")
                                {
                                    mailboxSerializer = fdtya.csgpj("Mailbox");
                                    recipients.Add(mailboxSerializer.vynbh(subtree.ReadSubtree()));
                                    fpeku(reader, "Mailbox");
                                }
                                dspjo(subtree);
                            }
                            message.gdpao = recipients.ToArray();
                            }
                            break;
                        case "ReceivedBy": senderSerializer = vnlgl.rribo("ReceivedBy"); message.psqff = senderSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "ReceivedBy"); break;
                        case "ReceivedRepresenting": senderSerializer = vnlgl.rribo("ReceivedRepresenting"); message.qrrjh = senderSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "ReceivedRepresenting"); break;
                        case "ApprovalRequestData": approvalRequestSerializer = hfusl.peuvh("ApprovalRequestData"); message.dywpx = approvalRequestSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "ApprovalRequestData"); break;
                        case "VotingInformation": votingInformationSerializer = spelb.iwwui("VotingInformation"); message.fgptj = votingInformationSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "VotingInformation"); break;
                        case "ReminderMessageData": reminderMessageSerializer = rhwzl.yyubn("ReminderMessageData"); message.kglvq = reminderMessageSerializer.vynbh(reader.ReadSubtree()); fpeku(reader, "ReminderMessageData"); break;
                        // Unrecognised names go to the item reader with this same reader and
                        // message. That call runs ddgab.sblzi in full, including its own loop and
                        // its final write-back of zryna, which is seeded from message.zryna.
                        default:
                            itemSerializer.sblzi(reader, message);
                            break;
                    }
                }
                if (rvymr) dspjo(reader);
            }
            while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Adds one field, ReferenceItemId, on top of the message reader. That element is parsed by a
    /// pdglg reader into response.jyqfr, and every other element is passed to a qsbmg. Unlike the
    /// two readers above, this class derives from xirwb and offers uvmmh instead of overriding
    /// sblzi.
    /// </summary>
    class nggml : xirwb
    {
        private qsbmg messageSerializer;
        private pdglg referenceItemIdSerializer;

        /// <summary>
        /// Uses the same lookup-then-create pattern as the other factories, keyed by name in ldtsy.
        /// </summary>
        public static nggml qyvym(string name)
        {
            var value = ldtsy.mchvn<nggml>(name); if (value == null) { value = new nggml(name); ldtsy.pqxye(value); }
            return value;
        }

        public nggml(string name) : base(name)
        {
            // Asks for the message reader with a null name, just as qsbmg does for its item
            // reader.
            messageSerializer = qsbmg.tottu(null);
        }

        /// <summary>
        /// The gxtgd passed in must be usable as a dzodi, since every element other than
        /// ReferenceItemId is handed to qsbmg.sblzi with it.
        /// </summary>
        public void uvmmh(System.Xml.XmlReader reader, gxtgd response)
        {
            if (qlyhz(reader)) dspjo(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "ReferenceItemId")
                    {
                        referenceItemIdSerializer = pdglg.gkopz("ReferenceItemId");
                        response.jyqfr = referenceItemIdSerializer.vynbh(reader.ReadSubtree());
                        fpeku(reader, "ReferenceItemId");
                    }
                    else
                    {
                        messageSerializer.sblzi(reader, response);
                    }
                }
                if (rvymr) dspjo(reader);
            }
            while (kqgdt(reader));
        }
    }

    /// <summary>
    /// Top of the chain for response objects. An ObjectName node is read straight into
    /// response.xhcmt, and everything else goes through nggml, then qsbmg, then ddgab. A bvtto can
    /// therefore carry reference, message and item fields.
    /// </summary>
    class wqgof : xirwb
    {
        private nggml referenceResponseSerializer;

        public static wqgof bltqr(string name)
        {
            var value = ldtsy.mchvn<wqgof>(name); if (value == null) { value = new wqgof(name); ldtsy.pqxye(value); }
            return value;
        }

        public wqgof(string name) : base(name)
        {
            // Asks for the nggml with a null name, matching the pattern of the other constructors.
            referenceResponseSerializer = nggml.qyvym(null);
        }

        /// <summary>
        /// Every node other than ObjectName is forwarded with the same response, which must
        /// therefore be usable as a gxtgd.
        /// </summary>
        public void ezhuq(System.Xml.XmlReader reader, bvtto response)
        {
            if (qlyhz(reader)) dspjo(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // ReadContentAsString takes the text content of the current node. This suits
                    // ObjectName arriving as an attribute, since attribute nodes pass the type
                    // check above.
                    if (reader.LocalName == "ObjectName") response.xhcmt = reader.ReadContentAsString();
                    else referenceResponseSerializer.uvmmh(reader, response);
                }
                if (rvymr) dspjo(reader);
            }
            while (kqgdt(reader));
        }
    }
}
