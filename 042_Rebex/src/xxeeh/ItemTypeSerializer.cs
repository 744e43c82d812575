/*
 * Writes an item object (urqow) as XML. GetInstance hands out one cached serializer per namespace
 * and element name, and mrrhq walks the item's members in a fixed order, writing one child element
 * for each member that is present. Reference members are written only when non-null, while value
 * members are written only when a companion boolean on the item is true. Nested structures are
 * handed to other serializers, each fetched by a static factory call with an element name and the
 * shared types namespace and stored in a field before use. Attachments, categories, headers,
 * response objects and predicted-action reasons get a "t"-prefixed wrapper element, while extended
 * properties are written one after another with no wrapper.
 */
namespace xxeeh
{
    using System.Xml;

    /// <summary>
    /// Serializer for urqow values; mrrhq overrides the base class's write method and is the only
    /// place the item's members are read.
    /// </summary>
    internal class ItemTypeSerializer : sqdeb<urqow>
    {
        /// <summary>
        /// Every child element written by mrrhq, including those written by nested serializers, is
        /// placed in this namespace. The optional enclosing element is the exception: it uses the
        /// instance's xtwsz instead.
        /// </summary>
        private const string TypesNamespace = "http://schemas.microsoft.com/exchange/services/2006/types";

        /// <summary>
        /// These fields are assigned inside mrrhq just before each use and read only on the next
        /// line. Several are reused for different element names: itemIdSerializer for ItemId and
        /// ConversationId, bodySerializer for Body, UniqueBody, NormalizedBody and TextBody, and
        /// retentionTagSerializer for PolicyTag and ArchiveTag. So a field only ever holds the last
        /// serializer fetched.
        /// </summary>
        private ilzsd mimeContentSerializer;
        private rnnuv itemIdSerializer;
        private mhbms parentFolderIdSerializer;
        private jbovt bodySerializer;
        private bkbot itemAttachmentSerializer;
        private trhyz fileAttachmentSerializer;
        private dmgri internetMessageHeaderSerializer;
        private rifpm postReplyItemSerializer;
        private odvwd acceptSharingInvitationSerializer;
        private ostrb replyToItemSerializer;
        private xznjp addItemToMyCalendarSerializer;
        private ffeqq suppressReadReceiptSerializer;
        private elgml proposeNewTimeSerializer;
        private brvfu forwardItemSerializer;
        private zeirc tentativelyAcceptItemSerializer;
        private gddag acceptItemSerializer;
        private jergb removeItemSerializer;
        private pfcdo replyAllToItemSerializer;
        private dfgmv cancelCalendarItemSerializer;
        private tpsnm declineItemSerializer;
        private ogoet extendedPropertySerializer;
        private mklpn effectiveRightsSerializer;
        private skfzl flagSerializer;
        private wgzxf entityExtractionResultSerializer;
        private xpome retentionTagSerializer;
        private gnyht rightsManagementLicenseDataSerializer;

        /// <summary>
        /// Returns the serializer registered for this element name and namespace, creating and
        /// registering one on the first request. Later calls with the same pair get that same
        /// instance back.
        /// </summary>
        public static ItemTypeSerializer GetInstance(string elementName, string xmlNamespace)
        {
            // The lookup key joins namespace and name with a slash. For example, namespace "ns"
            // and element "Item" give the key "ns/Item", so two names differing only in namespace
            // get separate instances.
            ItemTypeSerializer serializer = zisuh.wrqqn<ItemTypeSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ItemTypeSerializer(elementName, xmlNamespace);
                // Registering the new instance is what makes the next lookup with the same key hit
                // the cache instead of constructing again.
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public ItemTypeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Writes the item's members as elements in exactly the order of the statements below, so
        /// moving a block changes the element order in the output. The item is read without a null
        /// check, so a null item throws NullReferenceException at the first member access.
        /// </summary>
        public override void mrrhq(XmlWriter writer, urqow item)
        {
            // When zimpc is null, no enclosing element is written and the children go straight
            // into whatever element the writer currently has open. The matching check at the end
            // must stay in step with this one so that start and end elements balance.
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // Nested objects are delegated: each block fetches a child serializer for the given
            // element name and lets it write that element and its content.
            if (item.xbyjm != null)
            {
                mimeContentSerializer = ilzsd.ckjth("MimeContent", TypesNamespace);
                mimeContentSerializer.mrrhq(writer, item.xbyjm);
            }
            if (item.xehoz != null)
            {
                itemIdSerializer = rnnuv.wlalw("ItemId", TypesNamespace);
                itemIdSerializer.mrrhq(writer, item.xehoz);
            }
            if (item.vtmkh != null)
            {
                parentFolderIdSerializer = mhbms.dizoi("ParentFolderId", TypesNamespace);
                parentFolderIdSerializer.mrrhq(writer, item.vtmkh);
            }
            // String members like ItemClass and Subject are passed to ylrii.zvqnb without a null
            // check here, unlike the object members around them.
            ylrii.zvqnb(writer, item.jovhm, "ItemClass", TypesNamespace, psgpe.yshws);
            ylrii.zvqnb(writer, item.xdcas, "Subject", TypesNamespace, psgpe.yshws);
            // Value members such as Sensitivity are paired with a boolean on the item. The element
            // is written only when that boolean is true, whatever the value itself holds.
            if (item.bimaj)
            {
                ylrii.rjvsn(writer, item.kyxat, "Sensitivity", TypesNamespace, psgpe.yshws);
            }
            if (item.qcaoy != null)
            {
                bodySerializer = jbovt.aytfx("Body", TypesNamespace);
                bodySerializer.mrrhq(writer, item.qcaoy);
            }
            // The Attachments wrapper is written whenever the array is non-null, so an empty array
            // still produces an empty Attachments element.
            if (item.okoli != null)
            {
                writer.WriteStartElement("t", "Attachments", TypesNamespace);
                gbfly[] attachments = item.okoli;
                for (int index = 0; index < attachments.Length; index++)
                {
                    gbfly attachment = attachments[index];
                    // These are exact runtime-type comparisons, not is-checks. An attachment whose
                    // type is neither wxxaq nor iqkxu, including a subclass of either, writes
                    // nothing inside the wrapper.
                    if (attachment.GetType() == typeof(wxxaq))
                    {
                        itemAttachmentSerializer = bkbot.vjtuy("ItemAttachment", TypesNamespace);
                        itemAttachmentSerializer.mrrhq(writer, (wxxaq)attachment);
                    }
                    if (attachment.GetType() == typeof(iqkxu))
                    {
                        fileAttachmentSerializer = trhyz.zktig("FileAttachment", TypesNamespace);
                        fileAttachmentSerializer.mrrhq(writer, (iqkxu)attachment);
                    }
                }
                writer.WriteEndElement();
            }
            if (item.nbymr)
            {
                ylrii.jupmx(writer, item.yplkf, "DateTimeReceived", TypesNamespace, psgpe.yshws);
            }
            if (item.mknhi)
            {
                ylrii.kivny(writer, item.chcps, "Size", TypesNamespace, psgpe.yshws);
            }
            // Each array entry becomes its own String element inside Categories. A non-null empty
            // array gives an empty Categories element.
            if (item.dabes != null)
            {
                writer.WriteStartElement("t", "Categories", TypesNamespace);
                string[] categories = item.dabes;
                for (int index = 0; index < categories.Length; index++)
                {
                    ylrii.zvqnb(writer, categories[index], "String", TypesNamespace, psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            if (item.aufwc)
            {
                ylrii.rjvsn(writer, item.jvscy, "Importance", TypesNamespace, psgpe.yshws);
            }
            ylrii.zvqnb(writer, item.gyyow, "InReplyTo", TypesNamespace, psgpe.yshws);
            if (item.icegm)
            {
                ylrii.qazrt(writer, item.vpwem, "IsSubmitted", TypesNamespace, psgpe.yshws);
            }
            if (item.hbuil)
            {
                ylrii.qazrt(writer, item.cfjuw, "IsDraft", TypesNamespace, psgpe.yshws);
            }
            if (item.ierar)
            {
                ylrii.qazrt(writer, item.tgroj, "IsFromMe", TypesNamespace, psgpe.yshws);
            }
            if (item.htcoi)
            {
                ylrii.qazrt(writer, item.itvuy, "IsResend", TypesNamespace, psgpe.yshws);
            }
            if (item.cksfx)
            {
                ylrii.qazrt(writer, item.vchap, "IsUnmodified", TypesNamespace, psgpe.yshws);
            }
            // The header serializer is fetched again for every entry of the array rather than once
            // before the loop; each entry yields one InternetMessageHeader element.
            if (item.gvlqv != null)
            {
                writer.WriteStartElement("t", "InternetMessageHeaders", TypesNamespace);
                kizug[] headers = item.gvlqv;
                for (int index = 0; index < headers.Length; index++)
                {
                    internetMessageHeaderSerializer = dmgri.uyxuu("InternetMessageHeader", TypesNamespace);
                    internetMessageHeaderSerializer.mrrhq(writer, headers[index]);
                }
                writer.WriteEndElement();
            }
            if (item.vwjvl)
            {
                ylrii.jupmx(writer, item.hylei, "DateTimeSent", TypesNamespace, psgpe.yshws);
            }
            if (item.vesbp)
            {
                ylrii.jupmx(writer, item.ilatk, "DateTimeCreated", TypesNamespace, psgpe.yshws);
            }
            // Thirteen response types are tested with separate if statements. Because each test
            // compares the exact runtime type, at most one branch runs per entry, and an entry of
            // any other type adds nothing to ResponseObjects.
            if (item.kvovn != null)
            {
                writer.WriteStartElement("t", "ResponseObjects", TypesNamespace);
                myism[] responses = item.kvovn;
                for (int index = 0; index < responses.Length; index++)
                {
                    myism response = responses[index];
                    if (response.GetType() == typeof(jeyjs))
                    {
                        postReplyItemSerializer = rifpm.dqdcc("PostReplyItem", TypesNamespace);
                        postReplyItemSerializer.mrrhq(writer, (jeyjs)response);
                    }
                    if (response.GetType() == typeof(xhqmc))
                    {
                        acceptSharingInvitationSerializer = odvwd.vywxx("AcceptSharingInvitation", TypesNamespace);
                        acceptSharingInvitationSerializer.mrrhq(writer, (xhqmc)response);
                    }
                    if (response.GetType() == typeof(jivnb))
                    {
                        replyToItemSerializer = ostrb.kkjre("ReplyToItem", TypesNamespace);
                        replyToItemSerializer.mrrhq(writer, (jivnb)response);
                    }
                    if (response.GetType() == typeof(hosaz))
                    {
                        addItemToMyCalendarSerializer = xznjp.nsrbj("AddItemToMyCalendar", TypesNamespace);
                        addItemToMyCalendarSerializer.mrrhq(writer, (hosaz)response);
                    }
                    if (response.GetType() == typeof(xwugn))
                    {
                        suppressReadReceiptSerializer = ffeqq.mafqp("SuppressReadReceipt", TypesNamespace);
                        suppressReadReceiptSerializer.mrrhq(writer, (xwugn)response);
                    }
                    if (response.GetType() == typeof(dkcjg))
                    {
                        proposeNewTimeSerializer = elgml.ufrkp("ProposeNewTime", TypesNamespace);
                        proposeNewTimeSerializer.mrrhq(writer, (dkcjg)response);
                    }
                    if (response.GetType() == typeof(ztror))
                    {
                        forwardItemSerializer = brvfu.wdhxi("ForwardItem", TypesNamespace);
                        forwardItemSerializer.mrrhq(writer, (ztror)response);
                    }
                    if (response.GetType() == typeof(gohie))
                    {
                        tentativelyAcceptItemSerializer = zeirc.btqre("TentativelyAcceptItem", TypesNamespace);
                        tentativelyAcceptItemSerializer.mrrhq(writer, (gohie)response);
                    }
                    if (response.GetType() == typeof(kvutg))
                    {
                        acceptItemSerializer = gddag.fhbuj("AcceptItem", TypesNamespace);
                        acceptItemSerializer.mrrhq(writer, (kvutg)response);
                    }
                    if (response.GetType() == typeof(wlnkq))
                    {
                        removeItemSerializer = jergb.jpqup("RemoveItem", TypesNamespace);
                        removeItemSerializer.mrrhq(writer, (wlnkq)response);
                    }
                    if (response.GetType() == typeof(jlgia))
                    {
                        replyAllToItemSerializer = pfcdo.sbcut("ReplyAllToItem", TypesNamespace);
                        replyAllToItemSerializer.mrrhq(writer, (jlgia)response);
                    }
                    if (response.GetType() == typeof(huhlx))
                    {
                        cancelCalendarItemSerializer = dfgmv.olidu("CancelCalendarItem", TypesNamespace);
                        cancelCalendarItemSerializer.mrrhq(writer, (huhlx)response);
                    }
                    if (response.GetType() == typeof(zwcur))
                    {
                        declineItemSerializer = tpsnm.vnxwx("DeclineItem", TypesNamespace);
                        declineItemSerializer.mrrhq(writer, (zwcur)response);
                    }
                }
                writer.WriteEndElement();
            }
            if (item.fjrpi)
            {
                ylrii.jupmx(writer, item.kcyps, "ReminderDueBy", TypesNamespace, psgpe.yshws);
            }
            if (item.rzgqv)
            {
                ylrii.qazrt(writer, item.ouovx, "ReminderIsSet", TypesNamespace, psgpe.yshws);
            }
            if (item.pxvjl)
            {
                ylrii.jupmx(writer, item.keemb, "ReminderNextTime", TypesNamespace, psgpe.yshws);
            }
            // ReminderMinutesBeforeStart, DisplayCc and DisplayTo go through the same unguarded
            // writer as Subject. Unlike the reminder date and flag above them, they have no
            // boolean gate.
            ylrii.zvqnb(writer, item.htdsh, "ReminderMinutesBeforeStart", TypesNamespace, psgpe.yshws);
            ylrii.zvqnb(writer, item.dttgs, "DisplayCc", TypesNamespace, psgpe.yshws);
            ylrii.zvqnb(writer, item.xzgvd, "DisplayTo", TypesNamespace, psgpe.yshws);
            if (item.tkoys)
            {
                ylrii.qazrt(writer, item.okjfu, "HasAttachments", TypesNamespace, psgpe.yshws);
            }
            // Extended properties have no wrapper element: each qualifying entry is written
            // directly as an ExtendedProperty sibling of the other members. Only entries whose
            // runtime type is exactly npofo are written; derived types are skipped.
            if (item.xddgt != null)
            {
                npofo[] properties = item.xddgt;
                for (int index = 0; index < properties.Length; index++)
                {
                    npofo property = properties[index];
                    if (property.GetType() == typeof(npofo))
                    {
                        extendedPropertySerializer = ogoet.swgqz("ExtendedProperty", TypesNamespace);
                        extendedPropertySerializer.mrrhq(writer, property);
                    }
                }
            }
            ylrii.zvqnb(writer, item.zylqf, "Culture", TypesNamespace, psgpe.yshws);
            if (item.iyqcu != null)
            {
                effectiveRightsSerializer = mklpn.gugzf("EffectiveRights", TypesNamespace);
                effectiveRightsSerializer.mrrhq(writer, item.iyqcu);
            }
            ylrii.zvqnb(writer, item.unpwq, "LastModifiedName", TypesNamespace, psgpe.yshws);
            if (item.nldvk)
            {
                ylrii.jupmx(writer, item.yhwjp, "LastModifiedTime", TypesNamespace, psgpe.yshws);
            }
            if (item.lfvoj)
            {
                ylrii.qazrt(writer, item.luipz, "IsAssociated", TypesNamespace, psgpe.yshws);
            }
            ylrii.zvqnb(writer, item.egdcb, "WebClientReadFormQueryString", TypesNamespace, psgpe.yshws);
            ylrii.zvqnb(writer, item.pgqme, "WebClientEditFormQueryString", TypesNamespace, psgpe.yshws);
            // ConversationId is written by the same serializer type as ItemId, so it gets the same
            // structure under a different element name. This call replaces the instance stored in
            // itemIdSerializer.
            if (item.trzzl != null)
            {
                itemIdSerializer = rnnuv.wlalw("ConversationId", TypesNamespace);
                itemIdSerializer.mrrhq(writer, item.trzzl);
            }
            // UniqueBody here, and NormalizedBody and TextBody further down, reuse the Body
            // serializer type with another element name. Each is written only when its own member
            // is non-null.
            if (item.qeeuk != null)
            {
                bodySerializer = jbovt.aytfx("UniqueBody", TypesNamespace);
                bodySerializer.mrrhq(writer, item.qeeuk);
            }
            if (item.qqwmw != null)
            {
                flagSerializer = skfzl.uqswf("Flag", TypesNamespace);
                flagSerializer.mrrhq(writer, item.qqwmw);
            }
            // StoreEntryId and InstanceKey are written through ylrii.sibyq rather than the string
            // writer used for text members, and like the string members they have no null or
            // boolean gate here.
            ylrii.sibyq(writer, item.kdjve, "StoreEntryId", TypesNamespace, psgpe.yshws);
            ylrii.sibyq(writer, item.pftmp, "InstanceKey", TypesNamespace, psgpe.yshws);
            if (item.yrlvr != null)
            {
                bodySerializer = jbovt.aytfx("NormalizedBody", TypesNamespace);
                bodySerializer.mrrhq(writer, item.yrlvr);
            }
            if (item.zwena != null)
            {
                entityExtractionResultSerializer = wgzxf.psdnz("EntityExtractionResult", TypesNamespace);
                entityExtractionResultSerializer.mrrhq(writer, item.zwena);
            }
            if (item.cvgfn != null)
            {
                // PolicyTag and ArchiveTag share one serializer type and differ only in element
                // name and source member. PolicyTag is always written first when both are present.
                retentionTagSerializer = xpome.ppuoi("PolicyTag", TypesNamespace);
                retentionTagSerializer.mrrhq(writer, item.cvgfn);
            }
            if (item.xmivo != null)
            {
                retentionTagSerializer = xpome.ppuoi("ArchiveTag", TypesNamespace);
                retentionTagSerializer.mrrhq(writer, item.xmivo);
            }
            if (item.hszjc)
            {
                ylrii.jupmx(writer, item.cghjt, "RetentionDate", TypesNamespace, psgpe.yshws);
            }
            ylrii.zvqnb(writer, item.jmnsk, "Preview", TypesNamespace, psgpe.yshws);
            if (item.bddkb != null)
            {
                rightsManagementLicenseDataSerializer = gnyht.jdkyy("RightsManagementLicenseData", TypesNamespace);
                rightsManagementLicenseDataSerializer.mrrhq(writer, item.bddkb);
            }
            if (item.wueeb)
            {
                ylrii.rjvsn(writer, item.zjbsn, "NextPredictedAction", TypesNamespace, psgpe.yshws);
            }
            if (item.sfqqg)
            {
                ylrii.rjvsn(writer, item.siuey, "GroupingAction", TypesNamespace, psgpe.yshws);
            }
            // Each reason is written with ylrii.rjvsn, the same writer used for GroupingAction and
            // NextPredictedAction, giving one PredictedActionReason element per array entry inside
            // the wrapper.
            if (item.mrnqg != null)
            {
                writer.WriteStartElement("t", "PredictedActionReasons", TypesNamespace);
                dgiuy[] reasons = item.mrnqg;
                for (int index = 0; index < reasons.Length; index++)
                {
                    ylrii.rjvsn(writer, reasons[index], "PredictedActionReason", TypesNamespace, psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            if (item.krvzc)
            {
                ylrii.qazrt(writer, item.lxcft, "IsClutter", TypesNamespace, psgpe.yshws);
            }
            if (item.giyix)
            {
                ylrii.qazrt(writer, item.bthxq, "BlockStatus", TypesNamespace, psgpe.yshws);
            }
            if (item.xlegd)
            {
                ylrii.qazrt(writer, item.kulqk, "HasBlockedImages", TypesNamespace, psgpe.yshws);
            }
            if (item.aysuu != null)
            {
                bodySerializer = jbovt.aytfx("TextBody", TypesNamespace);
                bodySerializer.mrrhq(writer, item.aysuu);
            }
            if (item.hlaah)
            {
                ylrii.rjvsn(writer, item.domsg, "IconIndex", TypesNamespace, psgpe.yshws);
            }

            // Closes the enclosing element only if the first check opened one. The wrappers for
            // Attachments, Categories, InternetMessageHeaders, ResponseObjects and
            // PredictedActionReasons are each closed inside their own blocks, so this is the only
            // end element still pending.
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
