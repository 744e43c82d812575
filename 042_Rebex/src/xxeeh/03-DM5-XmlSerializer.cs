/*
 * Writes XML for a set of response, name-resolution, find-item and access-token objects by nesting
 * serializers: each class turns one object type into an element and hands its child objects to the
 * serializer for their type. Every class gets shared instances through a static lookup keyed by
 * namespace plus "/" plus element name, and creates and registers one only when that lookup
 * returns null. Each write method opens a wrapper element only when zimpc is set, writes its
 * children in a fixed order, and closes the wrapper under the same test, so the start and end
 * calls pair up. Response types first delegate their shared members to a hyhzx serializer and then
 * add their own children. Child objects are written only when non-null, and list entries are
 * routed by exact runtime type, so entries of a type that is not listed produce no output.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;

namespace xxeeh
{
    /// <summary>
    /// Serializes a hzmex response: its shared members go through a hyhzx serializer, followed by
    /// an optional ResponseMessages list in the messages namespace.
    /// </summary>
    class ResponseWithMessagesSerializer : sqdeb<hzmex>
    {
        /// <summary>
        /// Fetched once in the constructor and reused on every write.
        /// </summary>
        private hyhzx baseSerializer;
        /// <summary>
        /// Reassigned on each loop pass in mrrhq and always set before use within that call, so
        /// whatever it holds between calls does not affect the output.
        /// </summary>
        private oellm messageSerializer;
        /// <summary>
        /// Returns the cached instance for this name and namespace, or builds one. Example: name
        /// ResolutionSet in namespace N gives the key N/ResolutionSet. The first call finds
        /// nothing, constructs the serializer and registers it. Later calls with the same pair get
        /// that instance back.
        /// </summary>
        public static ResponseWithMessagesSerializer GetSerializer(string name, string xmlNamespace)
        {
            ResponseWithMessagesSerializer f = zisuh.wrqqn<ResponseWithMessagesSerializer>(xmlNamespace + "/" + name);
            // A null result means nothing has been registered yet under this key.
            if (f == null)
            {
                f = new ResponseWithMessagesSerializer(name, xmlNamespace);
                // Only the instance is passed here; the key string built above is not handed to
                // the registry.
                zisuh.gbcdu(f);
            }
            return f;
        }
        /// <summary>
        /// Public, so a direct call skips the cache lookup done in GetSerializer.
        /// </summary>
        public ResponseWithMessagesSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // The base serializer is requested with a null name and this serializer's namespace.
            // Its output lands inside the wrapper opened by mrrhq, ahead of this type's own
            // children.
            baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        /// <summary>
        /// Output order is the optional wrapper, then the shared members from the base serializer,
        /// then the message list. Reordering these calls reorders the child elements in the XML.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, hzmex emitValue)
        {
            // zimpc is the local name and xtwsz the namespace, with the prefix looked up through
            // xhyby.ddnpf. When zimpc is null, the children are written straight into whatever
            // element the caller has open.
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            baseSerializer.mrrhq(writer, emitValue);
            // A null list writes nothing, but a non-null empty list still writes an empty
            // ResponseMessages element.
            if (emitValue.qqtlx != null)
            {
                // Uses the fixed prefix m rather than the prefix lookup used for the wrapper.
                writer.WriteStartElement("m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (vwwjk message in emitValue.qqtlx)
                {
                    // Fetched again on every pass with the same arguments, so the field ends up
                    // holding the serializer from the last pass.
                    messageSerializer = oellm.wrwoj("", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    messageSerializer.mrrhq(writer, message);
                }
                // Closes ResponseMessages before the optional wrapper so the nesting stays
                // balanced.
                writer.WriteEndElement();
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes a drwrb response as its shared members followed by a PasswordExpirationDate
    /// element taken from ygyqm.
    /// </summary>
    class PasswordExpirationResponseSerializer : sqdeb<drwrb>
    {
        private hyhzx baseSerializer;
        public static PasswordExpirationResponseSerializer GetSerializer(string name, string xmlNamespace)
        {
            PasswordExpirationResponseSerializer f = zisuh.wrqqn<PasswordExpirationResponseSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new PasswordExpirationResponseSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public PasswordExpirationResponseSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // As in the other response serializers, the base serializer has a null name and shares
            // this serializer's namespace.
            baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, drwrb emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            baseSerializer.mrrhq(writer, emitValue);
            // PasswordExpirationDate is written on every call, with no null or flag check here.
            // How an empty value is rendered is left to ylrii.jupmx and the psgpe.yshws option.
            ylrii.jupmx(writer, emitValue.ygyqm, "PasswordExpirationDate", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes a dmdmy name-resolution response as its shared members followed by an optional
    /// ResolutionSet.
    /// </summary>
    class ResolveNamesResponseMessageSerializer : sqdeb<dmdmy>
    {
        private hyhzx baseSerializer;
        private ResolutionSetSerializer resolutionSetSerializer;
        public static ResolveNamesResponseMessageSerializer GetSerializer(string name, string xmlNamespace)
        {
            ResolveNamesResponseMessageSerializer f = zisuh.wrqqn<ResolveNamesResponseMessageSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new ResolveNamesResponseMessageSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public ResolveNamesResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, dmdmy emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            baseSerializer.mrrhq(writer, emitValue);
            // A null krqet writes no ResolutionSet element at all.
            if (emitValue.krqet != null)
            {
                // ResolutionSet itself is named in the messages namespace, while its paging values
                // and Resolution entries use the types namespace.
                resolutionSetSerializer = ResolutionSetSerializer.GetSerializer("ResolutionSet", "http://schemas.microsoft.com/exchange/services/2006/messages");
                resolutionSetSerializer.mrrhq(writer, emitValue.krqet);
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes a ronrp resolution set as up to five flag-gated paging values followed by its
    /// Resolution entries.
    /// </summary>
    class ResolutionSetSerializer : sqdeb<ronrp>
    {
        private ResolutionSerializer resolutionSerializer;
        public static ResolutionSetSerializer GetSerializer(string name, string xmlNamespace)
        {
            ResolutionSetSerializer f = zisuh.wrqqn<ResolutionSetSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new ResolutionSetSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        /// <summary>
        /// Keeps no base serializer and writes no shared response members, unlike the response
        /// serializers above.
        /// </summary>
        public ResolutionSetSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, ronrp emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            // Each paging value is emitted only when its companion flag is true. Example: with
            // fazev true and xyrlk 0, the method writes IndexedPagingOffset 0; with fazev false,
            // it writes nothing whatever xyrlk holds.
            if (emitValue.fazev) ylrii.kivny(writer, emitValue.xyrlk, "IndexedPagingOffset", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (emitValue.ysyzq) ylrii.kivny(writer, emitValue.mnnph, "NumeratorOffset", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (emitValue.zdfdr) ylrii.kivny(writer, emitValue.hqlel, "AbsoluteDenominator", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // The single boolean value goes through ylrii.qazrt instead of kivny, under the same
            // flag rule.
            if (emitValue.fwwyw) ylrii.qazrt(writer, emitValue.uqadi, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (emitValue.qeuzg) ylrii.kivny(writer, emitValue.ucjdv, "TotalItemsInView", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            // A null list writes no Resolution elements. No list wrapper is added, so the entries
            // sit directly inside ResolutionSet.
            if (emitValue.vxgjl != null)
            {
                foreach (yinly resolution in emitValue.vxgjl)
                {
                    // The match is on the exact runtime type, so an instance of a class derived
                    // from yinly is skipped without any output.
                    if (resolution.GetType() == typeof (yinly))
                    {
                        resolutionSerializer = ResolutionSerializer.GetSerializer("Resolution", "http://schemas.microsoft.com/exchange/services/2006/types");
                        resolutionSerializer.mrrhq(writer, resolution);
                    }
                }
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes a yinly resolution as an optional Mailbox followed by an optional Contact.
    /// </summary>
    class ResolutionSerializer : sqdeb<yinly>
    {
        private kazst mailboxSerializer;
        private wrroz contactSerializer;
        public static ResolutionSerializer GetSerializer(string name, string xmlNamespace)
        {
            ResolutionSerializer f = zisuh.wrqqn<ResolutionSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new ResolutionSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public ResolutionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, yinly emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            // Mailbox and Contact are checked independently, so a resolution can emit both, either
            // or neither, with Mailbox always first.
            if (emitValue.zgset != null)
            {
                mailboxSerializer = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                mailboxSerializer.mrrhq(writer, emitValue.zgset);
            }
            if (emitValue.ozbgs != null)
            {
                // Uses the same wrroz Contact serializer that ItemsSerializer uses for contact
                // items.
                contactSerializer = wrroz.pnarl("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                contactSerializer.mrrhq(writer, emitValue.ozbgs);
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes a wcimd response as its shared members followed by an optional Token.
    /// </summary>
    class ClientAccessTokenResponseMessageSerializer : sqdeb<wcimd>
    {
        private hyhzx baseSerializer;
        private ClientAccessTokenSerializer tokenSerializer;
        public static ClientAccessTokenResponseMessageSerializer GetSerializer(string name, string xmlNamespace)
        {
            ClientAccessTokenResponseMessageSerializer f = zisuh.wrqqn<ClientAccessTokenResponseMessageSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new ClientAccessTokenResponseMessageSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public ClientAccessTokenResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, wcimd emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            baseSerializer.mrrhq(writer, emitValue);
            if (emitValue.vzjed != null)
            {
                // Token is named in the messages namespace, while its own fields are written in
                // the types namespace by ClientAccessTokenSerializer.
                tokenSerializer = ClientAccessTokenSerializer.GetSerializer("Token", "http://schemas.microsoft.com/exchange/services/2006/messages");
                tokenSerializer.mrrhq(writer, emitValue.vzjed);
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Writes a yfvmg token as four child elements in the types namespace, none of them
    /// conditional.
    /// </summary>
    class ClientAccessTokenSerializer : sqdeb<yfvmg>
    {
        public static ClientAccessTokenSerializer GetSerializer(string name, string xmlNamespace)
        {
            ClientAccessTokenSerializer f = zisuh.wrqqn<ClientAccessTokenSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new ClientAccessTokenSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public ClientAccessTokenSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, yfvmg emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            // Id, TokenType, TokenValue and TTL are written in this order on every call, with no
            // null checks here.
            ylrii.zvqnb(writer, emitValue.zsnqv, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // kabvq is boxed to Enum so the general enum writer can take it. The text produced
            // depends on ylrii.rjvsn.
            ylrii.rjvsn(writer, (Enum)emitValue.kabvq, "TokenType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, emitValue.gweci, "TokenValue", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, emitValue.tansa, "TTL", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes an rfhcr find-item response as its shared members, an optional RootFolder, and
    /// then optional HighlightTerms.
    /// </summary>
    class FindItemResponseMessageSerializer : sqdeb<rfhcr>
    {
        private hyhzx baseSerializer;
        private FindItemParentSerializer rootFolderSerializer;
        private HighlightTermSerializer highlightTermSerializer;
        public static FindItemResponseMessageSerializer GetSerializer(string name, string xmlNamespace)
        {
            FindItemResponseMessageSerializer f = zisuh.wrqqn<FindItemResponseMessageSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new FindItemResponseMessageSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public FindItemResponseMessageSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = hyhzx.rhrqq(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, rfhcr emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            baseSerializer.mrrhq(writer, emitValue);
            // A null vcwin writes no RootFolder element, and HighlightTerms is still considered
            // afterward.
            if (emitValue.vcwin != null)
            {
                rootFolderSerializer = FindItemParentSerializer.GetSerializer("RootFolder", "http://schemas.microsoft.com/exchange/services/2006/messages");
                rootFolderSerializer.mrrhq(writer, emitValue.vcwin);
            }
            if (emitValue.gplfh != null)
            {
                // As with ResponseMessages, this list wrapper uses the fixed prefix m. A non-null
                // empty list yields an empty HighlightTerms element.
                writer.WriteStartElement("m", "HighlightTerms", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (odgcl term in emitValue.gplfh)
                {
                    // Each Term is placed in the types namespace, inside a wrapper in the messages
                    // namespace.
                    highlightTermSerializer = HighlightTermSerializer.GetSerializer("Term", "http://schemas.microsoft.com/exchange/services/2006/types");
                    highlightTermSerializer.mrrhq(writer, term);
                }
                writer.WriteEndElement();
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes a ybwsh result parent as the same five flag-gated paging values that
    /// ResolutionSetSerializer writes, followed by either a Groups or an Items element.
    /// </summary>
    class FindItemParentSerializer : sqdeb<ybwsh>
    {
        private GroupsSerializer groupsSerializer;
        private ItemsSerializer itemsSerializer;
        public static FindItemParentSerializer GetSerializer(string name, string xmlNamespace)
        {
            FindItemParentSerializer f = zisuh.wrqqn<FindItemParentSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new FindItemParentSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public FindItemParentSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, ybwsh emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            // Same flag rule as in ResolutionSetSerializer: each value is written only when its
            // companion bool is true, whatever the value itself holds.
            if (emitValue.aziyw) ylrii.kivny(writer, emitValue.pnppj, "IndexedPagingOffset", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (emitValue.snykq) ylrii.kivny(writer, emitValue.xwrdt, "NumeratorOffset", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (emitValue.djmnv) ylrii.kivny(writer, emitValue.rvccg, "AbsoluteDenominator", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (emitValue.wgznn) ylrii.qazrt(writer, emitValue.ztgwf, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (emitValue.bpxpt) ylrii.kivny(writer, emitValue.bsxmt, "TotalItemsInView", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            if (emitValue.ofkxu != null)
            {
                // ofkxu is dispatched on its exact runtime type. An object has a single runtime
                // type, so at most one of the two branches runs. Any other type, including a
                // subclass of either, writes neither element.
                if (emitValue.ofkxu.GetType() == typeof (xeoxb))
                {
                    groupsSerializer = GroupsSerializer.GetSerializer("Groups", "http://schemas.microsoft.com/exchange/services/2006/types");
                    groupsSerializer.mrrhq(writer, (xeoxb)emitValue.ofkxu);
                }
                if (emitValue.ofkxu.GetType() == typeof (yitgv))
                {
                    itemsSerializer = ItemsSerializer.GetSerializer("Items", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemsSerializer.mrrhq(writer, (yitgv)emitValue.ofkxu);
                }
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes an xeoxb as a Groups element with one GroupedItems child for each group.
    /// </summary>
    class GroupsSerializer : sqdeb<xeoxb>
    {
        private GroupedItemsSerializer groupedItemsSerializer;
        public static GroupsSerializer GetSerializer(string name, string xmlNamespace)
        {
            GroupsSerializer f = zisuh.wrqqn<GroupsSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new GroupsSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public GroupsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xeoxb emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            if (emitValue.gyvfm != null)
            {
                foreach (nyrbw group in emitValue.gyvfm)
                {
                    // This is an exact type match again, so group objects of a derived type are
                    // dropped silently.
                    if (group.GetType() == typeof (nyrbw))
                    {
                        groupedItemsSerializer = GroupedItemsSerializer.GetSerializer("GroupedItems", "http://schemas.microsoft.com/exchange/services/2006/types");
                        groupedItemsSerializer.mrrhq(writer, group);
                    }
                }
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes an nyrbw as GroupIndex followed by an optional Items element.
    /// </summary>
    class GroupedItemsSerializer : sqdeb<nyrbw>
    {
        private ItemsSerializer itemsSerializer;
        public static GroupedItemsSerializer GetSerializer(string name, string xmlNamespace)
        {
            GroupedItemsSerializer f = zisuh.wrqqn<GroupedItemsSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new GroupedItemsSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public GroupedItemsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, nyrbw emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            // GroupIndex is written on every call, ahead of Items, with no null check here.
            ylrii.zvqnb(writer, emitValue.gwfls, "GroupIndex", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (emitValue.yyblp != null)
            {
                // Uses the same ItemsSerializer as FindItemParentSerializer, so flat and grouped
                // results write their items the same way.
                itemsSerializer = ItemsSerializer.GetSerializer("Items", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemsSerializer.mrrhq(writer, emitValue.yyblp);
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes a yitgv item list, choosing a serializer for each entry by its exact runtime type
    /// from eleven element kinds.
    /// </summary>
    class ItemsSerializer : sqdeb<yitgv>
    {
        /// <summary>
        /// One field per item kind. Each is reassigned just before use in mrrhq and read only
        /// within that call.
        /// </summary>
        private jpyox messageSerializer;
        private htqhl distributionListSerializer;
        private ldjzd meetingRequestSerializer;
        private eipfk meetingMessageSerializer;
        private nvtjf calendarItemSerializer;
        private teibs meetingCancellationSerializer;
        private ueduw postItemSerializer;
        private frmye taskSerializer;
        private wrroz contactSerializer;
        private elxgq itemSerializer;
        private rnjxc meetingResponseSerializer;
        public static ItemsSerializer GetSerializer(string name, string xmlNamespace)
        {
            ItemsSerializer f = zisuh.wrqqn<ItemsSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new ItemsSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public ItemsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, yitgv emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            // A null list writes only the optional wrapper, and an empty list does the same.
            if (emitValue.plfrc != null)
            {
                // Entries are written in list order. Each entry's runtime type matches at most one
                // of the eleven checks, so the order of the checks does not change the output.
                foreach (urqow item in emitValue.plfrc)
                {
                    if (item.GetType() == typeof (rashe))
                    {
                        messageSerializer = jpyox.ylsow("Message", "http://schemas.microsoft.com/exchange/services/2006/types");
                        messageSerializer.mrrhq(writer, (rashe)item);
                    }
                    if (item.GetType() == typeof (seond))
                    {
                        distributionListSerializer = htqhl.eabkk("DistributionList", "http://schemas.microsoft.com/exchange/services/2006/types");
                        distributionListSerializer.mrrhq(writer, (seond)item);
                    }
                    if (item.GetType() == typeof (vqcec))
                    {
                        meetingRequestSerializer = ldjzd.azecv("MeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types");
                        meetingRequestSerializer.mrrhq(writer, (vqcec)item);
                    }
                    if (item.GetType() == typeof (irumf))
                    {
                        meetingMessageSerializer = eipfk.cenfx("MeetingMessage", "http://schemas.microsoft.com/exchange/services/2006/types");
                        meetingMessageSerializer.mrrhq(writer, (irumf)item);
                    }
                    if (item.GetType() == typeof (dybqz))
                    {
                        calendarItemSerializer = nvtjf.iawni("CalendarItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        calendarItemSerializer.mrrhq(writer, (dybqz)item);
                    }
                    if (item.GetType() == typeof (gxgzt))
                    {
                        meetingCancellationSerializer = teibs.eyhqf("MeetingCancellation", "http://schemas.microsoft.com/exchange/services/2006/types");
                        meetingCancellationSerializer.mrrhq(writer, (gxgzt)item);
                    }
                    if (item.GetType() == typeof (wdzal))
                    {
                        postItemSerializer = ueduw.fliws("PostItem", "http://schemas.microsoft.com/exchange/services/2006/types");
                        postItemSerializer.mrrhq(writer, (wdzal)item);
                    }
                    if (item.GetType() == typeof (oaeqb))
                    {
                        taskSerializer = frmye.utxxt("Task", "http://schemas.microsoft.com/exchange/services/2006/types");
                        taskSerializer.mrrhq(writer, (oaeqb)item);
                    }
                    if (item.GetType() == typeof (efkpy))
                    {
                        contactSerializer = wrroz.pnarl("Contact", "http://schemas.microsoft.com/exchange/services/2006/types");
                        contactSerializer.mrrhq(writer, (efkpy)item);
                    }
                    // The generic Item element is chosen only when the entry's runtime type is
                    // exactly urqow. An entry of any derived type not tested here matches none of
                    // the checks and is left out.
                    if (item.GetType() == typeof (urqow))
                    {
                        itemSerializer = elxgq.ipswf("Item", "http://schemas.microsoft.com/exchange/services/2006/types");
                        itemSerializer.mrrhq(writer, item);
                    }
                    if (item.GetType() == typeof (msecg))
                    {
                        meetingResponseSerializer = rnjxc.xyonx("MeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types");
                        meetingResponseSerializer.mrrhq(writer, (msecg)item);
                    }
                }
            }
            if (zimpc != null) writer.WriteEndElement();
        }

    }
    /// <summary>
    /// Serializes an odgcl highlight term as Scope followed by Value.
    /// </summary>
    class HighlightTermSerializer : sqdeb<odgcl>
    {
        public static HighlightTermSerializer GetSerializer(string name, string xmlNamespace)
        {
            HighlightTermSerializer f = zisuh.wrqqn<HighlightTermSerializer>(xmlNamespace + "/" + name);
            if (f == null)
            {
                f = new HighlightTermSerializer(name, xmlNamespace);
                zisuh.gbcdu(f);
            }
            return f;
        }
        public HighlightTermSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }
        public override void mrrhq(System.Xml.XmlWriter writer, odgcl emitValue)
        {
            if (zimpc != null) writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            // Both children are written on every call in the types namespace, even though the
            // enclosing HighlightTerms list sits in the messages namespace.
            ylrii.zvqnb(writer, emitValue.tbqmg, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, emitValue.pqomn, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            if (zimpc != null) writer.WriteEndElement();
        }

    }
}
