/*
 * Writes response and item objects as XML elements through an XmlWriter, using one serializer
 * class per object type, each deriving from sqdeb<T> and overriding mrrhq. When zimpc is non-null,
 * each mrrhq opens a wrapper element, writes its child elements in a fixed order, and then closes
 * the wrapper, so the nesting of the output follows the nesting of the calls. The response
 * serializers first hand the value to an hyhzx instance and then add their own elements. The
 * container serializers get child serializers from the static GetInstance methods and call them
 * once per array entry. GetInstance looks up an instance in zisuh under the key namespace + "/" +
 * element name, and on a miss builds a new one and passes it to zisuh.gbcdu.
 */
using System;
using System.Xml;
namespace xxeeh
{
    /// <summary>
    /// Adds no elements of its own: the output is whatever responseSerializer writes, wrapped in a
    /// zimpc element when zimpc is non-null.
    /// </summary>
    internal class BasicResponseSerializer : sqdeb<zxudx>
    {
        /// <summary>
        /// Built once in the constructor and reused on every mrrhq call, so it is shared by every
        /// value this instance writes.
        /// </summary>
        private hyhzx responseSerializer;
        public BasicResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            // The hyhzx serializer receives the same namespace as this instance, with null as its
            // first argument.
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        /// <summary>
        /// The element is opened and closed under the same zimpc check. If one condition changes
        /// without the other, the start and end calls no longer balance and the XmlWriter output
        /// mis-nests.
        /// </summary>
        public override void mrrhq(XmlWriter writer, zxudx value)
        {
            if (zimpc != null)
            {
                // Following the XmlWriter signature, the prefix comes from xhyby.ddnpf(xtwsz),
                // zimpc is the local name and xtwsz is the namespace URI.
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Whatever hyhzx writes comes first inside the wrapper; here it is also the only
            // content.
            responseSerializer.mrrhq(writer, value);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// For elementName "Resp" and xmlNamespace "urn:a", the cache key is "urn:a/Resp". A
        /// different element name in the same namespace gives a different key, so it gets its own
        /// instance.
        /// </summary>
        public static BasicResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            BasicResponseSerializer serializer = zisuh.wrqqn<BasicResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new BasicResponseSerializer(elementName, xmlNamespace);
                // The new instance goes to zisuh.gbcdu before it is returned, so the caller gets
                // the same object it handed over.
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    }
    /// <summary>
    /// Writes the hyhzx output, followed by four string elements in the messages namespace.
    /// </summary>
    internal class EncryptionConfigurationResponseSerializer : sqdeb<metfs>
    {
        private hyhzx responseSerializer;
        public EncryptionConfigurationResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, metfs value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // The hyhzx output has to come before the four elements below, because XmlWriter emits
            // children in call order.
            responseSerializer.mrrhq(writer, value);
            // Each field is written by ylrii.zvqnb with the same namespace and psgpe.yshws. Their
            // order here (ImageBase64, EmailText, PortalText, DisclaimerText) is the order in the
            // output.
            ylrii.zvqnb(writer, value.snaut, "ImageBase64", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            ylrii.zvqnb(writer, value.pcrbx, "EmailText", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            ylrii.zvqnb(writer, value.wwvta, "PortalText", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            ylrii.zvqnb(writer, value.luezs, "DisclaimerText", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
        public static EncryptionConfigurationResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            EncryptionConfigurationResponseSerializer serializer = zisuh.wrqqn<EncryptionConfigurationResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new EncryptionConfigurationResponseSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    }
    /// <summary>
    /// Writes the hyhzx output, then an optional ClientExtensions list, then RawMasterTableXml.
    /// </summary>
    internal class ClientExtensionResponseSerializer : sqdeb<bklgz>
    {
        private hyhzx responseSerializer;
        /// <summary>
        /// Holds the ClientExtensionSerializer from the most recent loop pass. It is reassigned for
        /// each extension rather than set in the constructor.
        /// </summary>
        private ClientExtensionSerializer extensionSerializer;
        public ClientExtensionResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, bklgz value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseSerializer.mrrhq(writer, value);
            // A null wsvhc writes no ClientExtensions element at all. An empty array writes an
            // empty ClientExtensions element, because the start and end calls still run with
            // nothing between them.
            if (value.wsvhc != null)
            {
                // The prefix "m" is fixed here rather than taken from xhyby.ddnpf.
                writer.WriteStartElement("m", "ClientExtensions", "http://schemas.microsoft.com/exchange/services/2006/messages");
                ylszp[] extensions = value.wsvhc;
                for (int i = 0; i < extensions.Length; i = i + 1)
                {
                    ylszp extension = extensions[i];
                    // GetInstance is called on every pass with the same fixed key, "types
                    // namespace/ClientExtension". Each pass gets the instance cached for that key,
                    // and each array entry becomes one ClientExtension element.
                    extensionSerializer = ClientExtensionSerializer.GetInstance("ClientExtension", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extensionSerializer.mrrhq(writer, extension);
                }
                writer.WriteEndElement();
            }
            // Written after the list is closed, so RawMasterTableXml is a sibling of
            // ClientExtensions, not a child.
            ylrii.zvqnb(writer, value.mscmb, "RawMasterTableXml", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
        public static ClientExtensionResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            ClientExtensionResponseSerializer serializer = zisuh.wrqqn<ClientExtensionResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ClientExtensionResponseSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    }
    /// <summary>
    /// Writes one client extension. It has no hyhzx delegate, so the output is only its own fields
    /// inside the optional zimpc wrapper.
    /// </summary>
    internal class ClientExtensionSerializer : sqdeb<ylszp>
    {
        public ClientExtensionSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, ylszp value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Each of the first six values is written only when its paired flag is true. When a
            // flag is false, that element is left out of the output whatever its value holds. For
            // example, rtbro false with ddbuw true writes no IsAvailable.
            if (value.rtbro != false)
            {
                // ylrii.qazrt writes the three flag-gated values ddbuw, mfmsc and fqzhg.
                ylrii.qazrt(writer, value.ddbuw, "IsAvailable", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            if (value.lehgw != false)
            {
                ylrii.qazrt(writer, value.mfmsc, "IsMandatory", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            if (value.odvgt != false)
            {
                ylrii.qazrt(writer, value.fqzhg, "IsEnabledByDefault", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            if (value.ypyfs != false)
            {
                // The next three gated values (ProvidedTo, Type, Scope) go through ylrii.rjvsn
                // instead of qazrt.
                ylrii.rjvsn(writer, value.tzted, "ProvidedTo", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            if (value.yiiwy != false)
            {
                ylrii.rjvsn(writer, value.csrve, "Type", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            if (value.anppg != false)
            {
                ylrii.rjvsn(writer, value.abpld, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }
            // These four strings are passed to ylrii.zvqnb without a check here, so whether a null
            // value yields an element depends on zvqnb.
            ylrii.zvqnb(writer, value.ivvte, "MarketplaceAssetId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, value.fmhei, "MarketplaceContentMarket", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, value.rnuia, "AppStatus", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            ylrii.zvqnb(writer, value.jydeq, "Etoken", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // A null qqeyv writes no SpecificUsers element, while an empty array writes an empty
            // one. For { "a", "b" }, two String children are written inside SpecificUsers, in
            // array order.
            if (value.qqeyv != null)
            {
                // The prefix "t" is fixed here, as "m" is for the messages-namespace list in
                // ClientExtensionResponseSerializer.
                writer.WriteStartElement("t", "SpecificUsers", "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] users = value.qqeyv;
                for (int i = 0; i < users.Length; i = i + 1)
                {
                    string user = users[i];
                    // Each user's String element is written with psgpe.yshws, while this class's
                    // own fields above use psgpe.bsajy.
                    ylrii.zvqnb(writer, user, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
            }
            // Manifest is the last child and goes through ylrii.sibyq, unlike the string fields
            // above.
            ylrii.sibyq(writer, value.xavrp, "Manifest", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
        public static ClientExtensionSerializer GetInstance(string elementName, string xmlNamespace)
        {
            ClientExtensionSerializer serializer = zisuh.wrqqn<ClientExtensionSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ClientExtensionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    }
    /// <summary>
    /// Writes the hyhzx output, followed by an optional Conversation element in the messages
    /// namespace.
    /// </summary>
    internal class ConversationItemsResponseSerializer : sqdeb<mwjkv>
    {
        private hyhzx responseSerializer;
        /// <summary>
        /// Reassigned from GetInstance each time a conversation is written.
        /// </summary>
        private ConversationSerializer conversationSerializer;
        public ConversationItemsResponseSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
            responseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, mwjkv value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            responseSerializer.mrrhq(writer, value);
            // When bqlpm is null, only the hyhzx output appears inside the wrapper.
            if (value.bqlpm != null)
            {
                // The Conversation element uses the messages namespace, while its own children use
                // the types namespace.
                conversationSerializer = ConversationSerializer.GetInstance("Conversation", "http://schemas.microsoft.com/exchange/services/2006/messages");
                conversationSerializer.mrrhq(writer, value.bqlpm);
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
        public static ConversationItemsResponseSerializer GetInstance(string elementName, string xmlNamespace)
        {
            ConversationItemsResponseSerializer serializer = zisuh.wrqqn<ConversationItemsResponseSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ConversationItemsResponseSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    }
    /// <summary>
    /// Writes an optional ConversationId, then SyncState, then an optional ConversationNodes list.
    /// Each node is handed to ConversationNodeSerializer.
    /// </summary>
    internal class ConversationSerializer : sqdeb<tcufc>
    {
        /// <summary>
        /// Set from rnnuv.wlalw only when a ConversationId is present, so the field keeps its last
        /// value between calls.
        /// </summary>
        private rnnuv conversationIdSerializer;
        private ConversationNodeSerializer nodeSerializer;
        public ConversationSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, tcufc value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // A null ttvcb skips ConversationId completely. Nothing else here depends on it.
            if (value.ttvcb != null)
            {
                conversationIdSerializer = rnnuv.wlalw("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
                conversationIdSerializer.mrrhq(writer, value.ttvcb);
            }
            // ylrii.sibyq writes SyncState between the identifier and the node list, which fixes
            // its position in the output.
            ylrii.sibyq(writer, value.dbtyj, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // A null lfecd writes no ConversationNodes element, while an empty array writes an
            // empty one. Each node becomes one ConversationNode child, in array order.
            if (value.lfecd != null)
            {
                writer.WriteStartElement("t", "ConversationNodes", "http://schemas.microsoft.com/exchange/services/2006/types");
                extnn[] nodes = value.lfecd;
                for (int i = 0; i < nodes.Length; i = i + 1)
                {
                    extnn node = nodes[i];
                    // Fetched again on each pass with the constant key "types
                    // namespace/ConversationNode".
                    nodeSerializer = ConversationNodeSerializer.GetInstance("ConversationNode", "http://schemas.microsoft.com/exchange/services/2006/types");
                    nodeSerializer.mrrhq(writer, node);
                }
                writer.WriteEndElement();
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
        public static ConversationSerializer GetInstance(string elementName, string xmlNamespace)
        {
            ConversationSerializer serializer = zisuh.wrqqn<ConversationSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ConversationSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    }
    /// <summary>
    /// Writes one conversation node: two message-id strings, followed by an optional Items element.
    /// </summary>
    internal class ConversationNodeSerializer : sqdeb<extnn>
    {
        /// <summary>
        /// Assigned only when rthnh is non-null.
        /// </summary>
        private ItemArraySerializer itemsSerializer;
        public ConversationNodeSerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, extnn value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // Both identifiers go through ylrii.zvqnb unconditionally. InternetMessageId always
            // comes before ParentInternetMessageId in call order.
            ylrii.zvqnb(writer, value.krjgw, "InternetMessageId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.hvdzv, "ParentInternetMessageId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // The Items element, written by ItemArraySerializer, comes after the identifiers. When
            // rthnh is null it is skipped.
            if (value.rthnh != null)
            {
                itemsSerializer = ItemArraySerializer.GetInstance("Items", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemsSerializer.mrrhq(writer, value.rthnh);
            }
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
        public static ConversationNodeSerializer GetInstance(string elementName, string xmlNamespace)
        {
            ConversationNodeSerializer serializer = zisuh.wrqqn<ConversationNodeSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ConversationNodeSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    }
    /// <summary>
    /// Writes an array of urqow items, picking a serializer for each entry from its exact runtime
    /// type. There is one field per supported item kind, and each field holds the serializer from
    /// that kind's static factory.
    /// </summary>
    internal class ItemArraySerializer : sqdeb<mtqsp>
    {
        private rifpm postReplyItemSerializer;
        private odvwd acceptSharingInvitationSerializer;
        private gddag acceptItemSerializer;
        private dfgmv cancelCalendarItemSerializer;
        private pfcdo replyAllToItemSerializer;
        private tpsnm declineItemSerializer;
        private htqhl distributionListSerializer;
        private brvfu forwardItemSerializer;
        private elxgq itemSerializer;
        private teibs meetingCancellationSerializer;
        private eipfk meetingMessageSerializer;
        private ldjzd meetingRequestSerializer;
        private rnjxc meetingResponseSerializer;
        private jpyox messageSerializer;
        private ueduw postItemSerializer;
        private jergb removeItemSerializer;
        private zeirc tentativelyAcceptItemSerializer;
        private nvtjf calendarItemSerializer;
        private wrroz contactSerializer;
        private ffeqq suppressReadReceiptSerializer;
        private frmye taskSerializer;
        private ostrb replyToItemSerializer;
        public ItemArraySerializer(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
        {
        }

        /// <summary>
        /// Each entry is compared against every listed type in turn. The comparisons are exact Type
        /// equality and the listed types are distinct, so at most one branch writes a given entry.
        /// </summary>
        public override void mrrhq(XmlWriter writer, mtqsp value)
        {
            if (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }
            // When nlqdg is null, only the optional wrapper is written.
            if (value.nlqdg != null)
            {
                urqow[] items = value.nlqdg;
                for (int i = 0; i < items.Length; i = i + 1)
                {
                    // Entries must be non-null, because item.GetType() is called on each one.
                    urqow item = items[i];
                    // GetType() == typeof(...) does not match subclasses. An entry whose runtime
                    // type is absent from this list writes nothing, even if it derives from a
                    // listed type.
                    if (item.GetType() == typeof(jeyjs))
                    {
                        postReplyItemSerializer = rifpm.dqdcc("PostReplyItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        postReplyItemSerializer.mrrhq(writer, (jeyjs)item);
                    }
                    if (item.GetType() == typeof(xhqmc))
                    {
                        acceptSharingInvitationSerializer = odvwd.vywxx("AcceptSharingInvitation", "http://schemas.microsoft.com/exchange/services/2006/types");
                        acceptSharingInvitationSerializer.mrrhq(writer, (xhqmc)item);
                    }
                    if (item.GetType() == typeof(kvutg))
                    {
                        acceptItemSerializer = gddag.fhbuj("AcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        acceptItemSerializer.mrrhq(writer, (kvutg)item);
                    }
                    if (item.GetType() == typeof(huhlx))
                    {
                        cancelCalendarItemSerializer = dfgmv.olidu("CancelCalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        cancelCalendarItemSerializer.mrrhq(writer, (huhlx)item);
                    }
                    if (item.GetType() == typeof(jlgia))
                    {
                        replyAllToItemSerializer = pfcdo.sbcut("ReplyAllToItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        replyAllToItemSerializer.mrrhq(writer, (jlgia)item);
                    }
                    if (item.GetType() == typeof(zwcur))
                    {
                        declineItemSerializer = tpsnm.vnxwx("DeclineItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        declineItemSerializer.mrrhq(writer, (zwcur)item);
                    }
                    if (item.GetType() == typeof(seond))
                    {
                        distributionListSerializer = htqhl.eabkk("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
                        distributionListSerializer.mrrhq(writer, (seond)item);
                    }
                    if (item.GetType() == typeof(ztror))
                    {
                        forwardItemSerializer = brvfu.wdhxi("ForwardItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        forwardItemSerializer.mrrhq(writer, (ztror)item);
                    }
                    // This branch matches only objects whose runtime type is exactly urqow.
                    // Derived kinds are handled by their own branches. The item needs no cast here
                    // because it is already a urqow.
                    if (item.GetType() == typeof(urqow))
                    {
                        // Each factory call passes a constant element name and the types
                        // namespace, so the element name depends only on which branch matched.
                        itemSerializer = elxgq.ipswf("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                        itemSerializer.mrrhq(writer, item);
                    }
                    if (item.GetType() == typeof(gxgzt))
                    {
                        meetingCancellationSerializer = teibs.eyhqf("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                        meetingCancellationSerializer.mrrhq(writer, (gxgzt)item);
                    }
                    if (item.GetType() == typeof(irumf))
                    {
                        meetingMessageSerializer = eipfk.cenfx("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
                        meetingMessageSerializer.mrrhq(writer, (irumf)item);
                    }
                    if (item.GetType() == typeof(vqcec))
                    {
                        meetingRequestSerializer = ldjzd.azecv("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                        meetingRequestSerializer.mrrhq(writer, (vqcec)item);
                    }
                    if (item.GetType() == typeof(msecg))
                    {
                        meetingResponseSerializer = rnjxc.xyonx("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
                        meetingResponseSerializer.mrrhq(writer, (msecg)item);
                    }
                    if (item.GetType() == typeof(rashe))
                    {
                        messageSerializer = jpyox.ylsow("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
                        messageSerializer.mrrhq(writer, (rashe)item);
                    }
                    if (item.GetType() == typeof(wdzal))
                    {
                        postItemSerializer = ueduw.fliws("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        postItemSerializer.mrrhq(writer, (wdzal)item);
                    }
                    if (item.GetType() == typeof(wlnkq))
                    {
                        removeItemSerializer = jergb.jpqup("RemoveItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        removeItemSerializer.mrrhq(writer, (wlnkq)item);
                    }
                    if (item.GetType() == typeof(gohie))
                    {
                        tentativelyAcceptItemSerializer = zeirc.btqre("TentativelyAcceptItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        tentativelyAcceptItemSerializer.mrrhq(writer, (gohie)item);
                    }
                    if (item.GetType() == typeof(dybqz))
                    {
                        calendarItemSerializer = nvtjf.iawni("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        calendarItemSerializer.mrrhq(writer, (dybqz)item);
                    }
                    if (item.GetType() == typeof(efkpy))
                    {
                        contactSerializer = wrroz.pnarl("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                        contactSerializer.mrrhq(writer, (efkpy)item);
                    }
                    if (item.GetType() == typeof(xwugn))
                    {
                        suppressReadReceiptSerializer = ffeqq.mafqp("SuppressReadReceipt", "http://schemas.microsoft.com/exchange/services/2006/types");
                        suppressReadReceiptSerializer.mrrhq(writer, (xwugn)item);
                    }
                    if (item.GetType() == typeof(oaeqb))
                    {
                        taskSerializer = frmye.utxxt("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                        taskSerializer.mrrhq(writer, (oaeqb)item);
                    }
                    // ReplyToItem is the last type checked. The entry's position in the array, not
                    // the branch order, sets where its element appears in the output.
                    if (item.GetType() == typeof(jivnb))
                    {
                        replyToItemSerializer = ostrb.kkjre("ReplyToItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        replyToItemSerializer.mrrhq(writer, (jivnb)item);
                    }
                }
            }
            // Closes the wrapper opened above. It is skipped under the same zimpc condition, so
            // the start and end calls stay balanced.
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// Builds the cache key the same way as the other GetInstance methods.
        /// ConversationNodeSerializer relies on this, asking for "types namespace/Items" on every
        /// node.
        /// </summary>
        public static ItemArraySerializer GetInstance(string elementName, string xmlNamespace)
        {
            ItemArraySerializer serializer = zisuh.wrqqn<ItemArraySerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ItemArraySerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }
    }
}
