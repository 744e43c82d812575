/*
 * Converts request objects into XML through System.Xml.XmlWriter, with one serializer class per
 * request shape writing child elements in the Exchange Web Services messages and types namespaces.
 * Each class gets its shared instance from a static Create, which looks it up in zisuh under the
 * key namespace + "/" + element name and registers a new one on a miss. Writing goes through mrrhq
 * in a fixed order: an optional outer element named by the inherited zimpc, then content from the
 * gfgof serializer built in the constructor, then the class's own fields, then the matching end
 * element. Nested values are passed to serializers fetched from their own factories, and null
 * object or array fields produce no element.
 */
using System;


namespace xxeeh
{
    /// <summary>
    /// Writes a zsrlv as ItemShape, SyncFolderId, SyncState, an Ignore list of item ids,
    /// MaxChangesReturned and an optional SyncScope, in that order, after the inherited content.
    /// </summary>
    internal class SyncFolderItemsSerializer : sqdeb<zsrlv>
    {
        /// <summary>
        /// Set once in the constructor from gfgof.sjzqy, which receives a null first argument and
        /// this serializer's namespace, and is reused on every write.
        /// </summary>
        private gfgof baseSerializer;
        /// <summary>
        /// Replaced on every write that has a shape to emit, so it holds only the serializer from
        /// the most recent call.
        /// </summary>
        private escll itemShapeSerializer;
        private apwhh syncFolderIdSerializer;
        /// <summary>
        /// Reassigned for each id inside the Ignore loop, not once per write.
        /// </summary>
        private rnnuv itemIdSerializer;
        /// <summary>
        /// Looks up the registered instance under namespace + "/" + elementName. For example,
        /// element "X" in namespace "urn:a" gives the key "urn:a/X". On a miss, zisuh.wrqqn returns
        /// null, a new instance is built and handed to zisuh.gbcdu, and later calls with the same
        /// pair get that instance back.
        /// </summary>
        public static SyncFolderItemsSerializer Create(string elementName, string xmlNamespace)
        {
            // The assignment inside gbcdu's argument makes serializer non-null, so the loop body
            // runs at most once and acts as an if.
            var serializer = zisuh.wrqqn<SyncFolderItemsSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new SyncFolderItemsSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        /// <summary>
        /// Passes the name and namespace to sqdeb. Calling this constructor directly gives an
        /// instance that is not in the zisuh registry, and only Create shares instances.
        /// </summary>
        public SyncFolderItemsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        /// <summary>
        /// Every while (condition) { ...; break; } in this method runs its body at most once, so
        /// each one behaves as an if. Reordering the steps changes the order of the child elements
        /// in the output.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, zsrlv value)
        {
            // When zimpc is null, no start or end element is written, and the content lands inside
            // whatever element the writer already has open. The matching test at the end keeps
            // start and end paired.
            while (zimpc != null)
            {
                // The prefix comes from xhyby.ddnpf for namespace xtwsz, the local name is zimpc,
                // and the namespace is xtwsz.
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            // Inherited content is written before this type's own elements, so it always comes
            // first inside the wrapper.
            baseSerializer.vxjfp(writer, value);
            while (value.icpgs != null)
            {
                // The nested serializer is fetched from its factory on each write and stored in
                // the field. A null icpgs skips this step entirely.
                itemShapeSerializer = escll.gxsks("ItemShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                itemShapeSerializer.mrrhq(writer, value.icpgs);
                break;
            }
            while (value.zypia != null)
            {
                syncFolderIdSerializer = apwhh.swmnw("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                syncFolderIdSerializer.mrrhq(writer, value.zypia);
                break;
            }
            // SyncState is passed to ylrii.zvqnb without a null test here, so whatever that helper
            // does with a null dzqow decides the output.
            ylrii.zvqnb(writer, value.dzqow, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            while (value.cyprn != null)
            {
                // The wrapper uses a fixed "m" prefix, unlike the outer element, whose prefix
                // comes from xhyby.ddnpf. A null array omits Ignore, while an empty array still
                // writes an empty Ignore element. Two ids give Ignore with two ItemId children.
                writer.WriteStartElement("m", "Ignore", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; i < value.cyprn.Length; i++)
                {
                    var itemId = value.cyprn[i];
                    // The children go into the types namespace even though the Ignore wrapper is
                    // in the messages namespace.
                    itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                    itemIdSerializer.mrrhq(writer, itemId);
                }
                writer.WriteEndElement();
                break;
            }
            // MaxChangesReturned is written through kivny, the same helper used below for
            // ConnectionTimeout and HoursElapsedSinceLastModified.
            ylrii.kivny(writer, value.iiszi, "MaxChangesReturned", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            // SyncScope is written only when rpqni is true. When it is false, vaywc is ignored
            // whatever it holds.
            while (value.rpqni)
            {
                ylrii.rjvsn(writer, value.vaywc, "SyncScope", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
                break;
            }
            // Closes the wrapper opened at the start, under the same zimpc test.
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes an ojdnm as FolderShape, SyncFolderId and SyncState after the inherited content. This
    /// is the same sequence as the item variant, without the Ignore, change-cap and scope steps.
    /// </summary>
    internal class SyncFolderHierarchySerializer : sqdeb<ojdnm>
    {
        private gfgof baseSerializer;
        private dzqzy folderShapeSerializer;
        private apwhh syncFolderIdSerializer;
        public static SyncFolderHierarchySerializer Create(string elementName, string xmlNamespace)
        {
            // Same registry lookup as the other classes, keyed by namespace + "/" + elementName.
            // The loop body runs at most once because the assignment makes serializer non-null.
            var serializer = zisuh.wrqqn<SyncFolderHierarchySerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new SyncFolderHierarchySerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public SyncFolderHierarchySerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        /// <summary>
        /// The outer element is opened and closed only when zimpc is non-null. Between those steps
        /// come the inherited content and then the three fields in order.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, ojdnm value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            while (value.axyka != null)
            {
                // The FolderShape serializer comes from dzqzy's factory on each write. A null
                // axyka writes no FolderShape.
                folderShapeSerializer = dzqzy.nwxvi("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
                folderShapeSerializer.mrrhq(writer, value.axyka);
                break;
            }
            while (value.rjqpd != null)
            {
                // Uses the same factory call and element name as the item variant, so both emit
                // SyncFolderId identically.
                syncFolderIdSerializer = apwhh.swmnw("SyncFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                syncFolderIdSerializer.mrrhq(writer, value.rjqpd);
                break;
            }
            // SyncState is written unconditionally, with no null test on mytok here.
            ylrii.zvqnb(writer, value.mytok, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes a qmshb as a SubscriptionIds list followed by ConnectionTimeout.
    /// </summary>
    internal class GetStreamingEventsSerializer : sqdeb<qmshb>
    {
        private gfgof baseSerializer;
        public static GetStreamingEventsSerializer Create(string elementName, string xmlNamespace)
        {
            // A registry miss builds and registers one instance, and later calls with the same
            // element name and namespace return it.
            var serializer = zisuh.wrqqn<GetStreamingEventsSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new GetStreamingEventsSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public GetStreamingEventsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, qmshb value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            // A null njsmx omits SubscriptionIds, while an empty array writes an empty wrapper.
            // Three ids give three SubscriptionId children in array order.
            while (value.njsmx != null)
            {
                writer.WriteStartElement("m", "SubscriptionIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; i < value.njsmx.Length; i++)
                {
                    var subscriptionId = value.njsmx[i];
                    // Here SubscriptionId goes in the types namespace. GetEvents and Unsubscribe
                    // below write an element with the same name in the messages namespace.
                    ylrii.zvqnb(writer, subscriptionId, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
                break;
            }
            // ConnectionTimeout is written after the list whether or not the list was present.
            ylrii.kivny(writer, value.gcsoz, "ConnectionTimeout", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes a ubfck as SubscriptionId then Watermark, both in the messages namespace, after the
    /// inherited content. Neither field is tested for null here.
    /// </summary>
    internal class GetEventsSerializer : sqdeb<ubfck>
    {
        private gfgof baseSerializer;
        public static GetEventsSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<GetEventsSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new GetEventsSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public GetEventsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        /// <summary>
        /// It has no optional steps of its own, so the output differs between values only in the
        /// two strings and the inherited content.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, ubfck value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            ylrii.zvqnb(writer, value.utseq, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            ylrii.zvqnb(writer, value.xbnrp, "Watermark", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes a szzat as a single SubscriptionId in the messages namespace after the inherited
    /// content.
    /// </summary>
    internal class UnsubscribeSerializer : sqdeb<szzat>
    {
        private gfgof baseSerializer;
        public static UnsubscribeSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<UnsubscribeSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new UnsubscribeSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public UnsubscribeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        /// <summary>
        /// The start and end wrapper steps follow the same zimpc rule as every other mrrhq in this
        /// namespace.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, szzat value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            ylrii.zvqnb(writer, value.dsogw, "SubscriptionId", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes an idvkk whose cloiq is serialized by one of three nested serializers, chosen by
    /// cloiq's exact runtime type.
    /// </summary>
    internal class SubscribeSerializer : sqdeb<idvkk>
    {
        private gfgof baseSerializer;
        /// <summary>
        /// Only the field whose branch matched is refreshed on a given write, so the other two keep
        /// values from earlier calls.
        /// </summary>
        private smfig pushSubscriptionSerializer;
        private kufcs pullSubscriptionSerializer;
        private davuw streamingSubscriptionSerializer;
        public static SubscribeSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<SubscribeSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new SubscribeSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public SubscribeSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        /// <summary>
        /// After the inherited content, at most one subscription element is written, and nothing
        /// follows it before the closing tag.
        /// </summary>
        public override void mrrhq(System.Xml.XmlWriter writer, idvkk value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            while (value.cloiq != null)
            {
                // GetType() == typeof compares exact types, so a subclass of rrmic does not match.
                // If cloiq is none of the three types, nothing is written for it and no error is
                // raised.
                while (value.cloiq.GetType() == typeof(rrmic))
                {
                    pushSubscriptionSerializer = smfig.asbym("PushSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    pushSubscriptionSerializer.mrrhq(writer, (rrmic)value.cloiq);
                    break;
                }
                // All three checks run even after a match. Because a runtime type equals only one
                // of these types, at most one branch writes.
                while (value.cloiq.GetType() == typeof(efbup))
                {
                    pullSubscriptionSerializer = kufcs.ydxxn("PullSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    pullSubscriptionSerializer.mrrhq(writer, (efbup)value.cloiq);
                    break;
                }
                while (value.cloiq.GetType() == typeof(fcyvu))
                {
                    // Writes the streaming case under the element name
                    // StreamingSubscriptionRequest in the messages namespace.
                    streamingSubscriptionSerializer = davuw.ugzhx("StreamingSubscriptionRequest", "http://schemas.microsoft.com/exchange/services/2006/messages");
                    streamingSubscriptionSerializer.mrrhq(writer, (fcyvu)value.cloiq);
                    break;
                }
                // Leaves the outer null-check loop after the type checks, whatever their outcome.
                break;
            }
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes an eioai as a FolderNames list followed by an optional Mailbox.
    /// </summary>
    internal class CreateManagedFolderSerializer : sqdeb<eioai>
    {
        private gfgof baseSerializer;
        private kazst mailboxSerializer;
        public static CreateManagedFolderSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<CreateManagedFolderSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new CreateManagedFolderSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public CreateManagedFolderSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, eioai value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            // A null zlzcm omits FolderNames, while an empty array writes an empty wrapper. Each
            // name becomes a FolderName element in the types namespace, in array order.
            while (value.zlzcm != null)
            {
                writer.WriteStartElement("m", "FolderNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; i < value.zlzcm.Length; i++)
                {
                    var folderName = value.zlzcm[i];
                    ylrii.zvqnb(writer, folderName, "FolderName", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
                break;
            }
            while (value.kijwe != null)
            {
                // Uses the same kazst factory call and element name as MailboxRequestSerializer,
                // so Mailbox is written the same way by both.
                mailboxSerializer = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
                mailboxSerializer.mrrhq(writer, value.kijwe);
                break;
            }
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes a daxod as an optional ReturnFullTimeZoneData flag followed by an Ids list.
    /// </summary>
    internal class GetServerTimeZonesSerializer : sqdeb<daxod>
    {
        private gfgof baseSerializer;
        public static GetServerTimeZonesSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<GetServerTimeZonesSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new GetServerTimeZonesSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public GetServerTimeZonesSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, daxod value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            // The flag is written only when jibwt is true. This call uses qazrt and psgpe.bsajy,
            // whereas the other simple elements in this namespace pass psgpe.yshws.
            while (value.jibwt)
            {
                ylrii.qazrt(writer, value.oyvje, "ReturnFullTimeZoneData", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.bsajy);
                break;
            }
            // A null uvekv omits Ids, while an empty array writes an empty wrapper. Each id
            // becomes an Id element in the types namespace.
            while (value.uvekv != null)
            {
                writer.WriteStartElement("m", "Ids", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; i < value.uvekv.Length; i++)
                {
                    var id = value.uvekv[i];
                    ylrii.zvqnb(writer, id, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
                break;
            }
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes a zlbed as a single optional Mailbox element after the inherited content.
    /// </summary>
    internal class MailboxRequestSerializer : sqdeb<zlbed>
    {
        private gfgof baseSerializer;
        private kazst mailboxSerializer;
        public static MailboxRequestSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<MailboxRequestSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new MailboxRequestSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public MailboxRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, zlbed value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            // A null cxbhc leaves only the inherited content inside the wrapper, or nothing of
            // this type's own when zimpc is also null.
            while (value.cxbhc != null)
            {
                mailboxSerializer = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/messages");
                mailboxSerializer.mrrhq(writer, value.cxbhc);
                break;
            }
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes a ynyvf as ConfigurationObject then PromptName, both in the messages namespace and
    /// neither tested for null here.
    /// </summary>
    internal class GetPromptSerializer : sqdeb<ynyvf>
    {
        private gfgof baseSerializer;
        public static GetPromptSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<GetPromptSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new GetPromptSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public GetPromptSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, ynyvf value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            ylrii.zvqnb(writer, value.qbnbh, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            ylrii.zvqnb(writer, value.dxghu, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes a beoql as ConfigurationObject then HoursElapsedSinceLastModified, the latter through
    /// the same kivny helper as the other count-like fields.
    /// </summary>
    internal class GetPromptNamesSerializer : sqdeb<beoql>
    {
        private gfgof baseSerializer;
        public static GetPromptNamesSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<GetPromptNamesSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new GetPromptNamesSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public GetPromptNamesSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, beoql value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            ylrii.zvqnb(writer, value.wjwvd, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            ylrii.kivny(writer, value.rutac, "HoursElapsedSinceLastModified", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes an xsghs as ConfigurationObject, PromptName and AudioData. AudioData goes through
    /// ylrii.sibyq, the only use of that helper in this namespace.
    /// </summary>
    internal class CreatePromptSerializer : sqdeb<xsghs>
    {
        private gfgof baseSerializer;
        public static CreatePromptSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<CreatePromptSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new CreatePromptSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public CreatePromptSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, xsghs value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            ylrii.zvqnb(writer, value.dflps, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            ylrii.zvqnb(writer, value.bxdgq, "PromptName", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            // AudioData is written last, after both names, and is not tested for null here.
            ylrii.sibyq(writer, value.vvjvw, "AudioData", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes an rdjmf as ConfigurationObject followed by an optional PromptNames list.
    /// </summary>
    internal class DeletePromptsSerializer : sqdeb<rdjmf>
    {
        private gfgof baseSerializer;
        public static DeletePromptsSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<DeletePromptsSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new DeletePromptsSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public DeletePromptsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, rdjmf value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            ylrii.zvqnb(writer, value.kppls, "ConfigurationObject", "http://schemas.microsoft.com/exchange/services/2006/messages", psgpe.yshws);
            // A null zhkdm omits PromptNames, while an empty array writes an empty wrapper. Each
            // name is written as an element named String in the types namespace, not as a
            // PromptName element.
            while (value.zhkdm != null)
            {
                writer.WriteStartElement("m", "PromptNames", "http://schemas.microsoft.com/exchange/services/2006/messages");
                for (int i = 0; i < value.zhkdm.Length; i++)
                {
                    var promptName = value.zhkdm[i];
                    ylrii.zvqnb(writer, promptName, "String", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
                break;
            }
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes a yhbnd as an optional PhoneCallId element after the inherited content.
    /// </summary>
    internal class PhoneCallInformationSerializer : sqdeb<yhbnd>
    {
        private gfgof baseSerializer;
        private bhjor phoneCallIdSerializer;
        public static PhoneCallInformationSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<PhoneCallInformationSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new PhoneCallInformationSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public PhoneCallInformationSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, yhbnd value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            while (value.gfuqq != null)
            {
                // The PhoneCallId serializer comes from bhjor's factory on each write. A null
                // gfuqq writes nothing here.
                phoneCallIdSerializer = bhjor.lvujq("PhoneCallId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                phoneCallIdSerializer.mrrhq(writer, value.gfuqq);
                break;
            }
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
    /// <summary>
    /// Writes an fffhk through the same steps as PhoneCallInformationSerializer: inherited content,
    /// then an optional PhoneCallId from bhjor. Only the value type and the field read (zobum)
    /// differ.
    /// </summary>
    internal class DisconnectPhoneCallSerializer : sqdeb<fffhk>
    {
        private gfgof baseSerializer;
        private bhjor phoneCallIdSerializer;
        public static DisconnectPhoneCallSerializer Create(string elementName, string xmlNamespace)
        {
            var serializer = zisuh.wrqqn<DisconnectPhoneCallSerializer>(xmlNamespace + "/" + elementName); while (serializer == null)
            {
                zisuh.gbcdu(serializer = new DisconnectPhoneCallSerializer(elementName, xmlNamespace));
            }
            return serializer;
        }
        public DisconnectPhoneCallSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = gfgof.sjzqy(null, xmlNamespace);
        }
        public override void mrrhq(System.Xml.XmlWriter writer, fffhk value)
        {
            while (zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
                break;
            }
            baseSerializer.vxjfp(writer, value);
            // A null zobum omits PhoneCallId, leaving just the wrapper and the inherited content.
            while (value.zobum != null)
            {
                phoneCallIdSerializer = bhjor.lvujq("PhoneCallId", "http://schemas.microsoft.com/exchange/services/2006/messages");
                phoneCallIdSerializer.mrrhq(writer, value.zobum);
                break;
            }
            while (zimpc != null)
            {
                writer.WriteEndElement();
                break;
            }
        }
    }
}
