/*
 * Serializes an xnpuc as a long, fixed-order run of children in the types namespace, with no base
 * serializer. Members take three forms: values passed to nvzew with no check, scalar values
 * written only when a paired boolean flag is true, and lists that, when non-null, become a
 * t-prefixed wrapper with one child per entry. Most members come in a plain and a Global pair
 * written one after the other. Each of the three item id lists routes its entries by exact runtime
 * type to one of four cached id serializers.
 */
using System;
using System.Xml;

namespace alvodor
{
    class smhgu : nchqh<xnpuc>
    {
        /// <summary>
        /// _conversationId serves two element names: ConversationId for fbzow, and ItemId for ioliu
        /// entries in the id lists. The two names give different cache keys, so the field is
        /// reassigned between lookups within one write.
        /// </summary>
        private iiudt _conversationId;
        private zriba _recurringMasterItemId;
        private lnkee _recurringMasterItemIdRanges;
        private tviaf _occurrenceItemId;

        /// <summary>
        /// Returns the cached instance for namespaceUri + "/" + elementName, building and
        /// registering a new one on a miss.
        /// </summary>
        public static smhgu exgia(string elementName, string namespaceUri)
        {
            // A null namespaceUri is concatenated as an empty string, so the key would then begin
            // with the slash.
            smhgu instance = cilai.uohqr<smhgu>(namespaceUri + "/" + elementName);
            if (instance == null)
            {
                instance = new smhgu(elementName, namespaceUri);
                cilai.mmgtf(instance);
            }
            return instance;
        }

        /// <summary>
        /// Nothing is built here. There is no base serializer, and every child serializer is
        /// fetched from the cache inside jsriw.
        /// </summary>
        public smhgu(string elementName, string namespaceUri)
            : base(elementName, namespaceUri)
        {
        }

        /// <summary>
        /// The order of the blocks below is the order of the output, so moving a block moves its
        /// element. Members with a presence flag (oipqx for LastDeliveryTime, ykmvi for FlagStatus,
        /// byttj for MessageCount and so on) are written only when that flag is true. A count of 0
        /// with its flag set is therefore still emitted, while a nonzero count with its flag false
        /// is dropped. ConversationTopic, InstanceKey and Preview have no flag and are always
        /// passed to nvzew; how a null is handled is decided there.
        /// </summary>
        public override void jsriw(XmlWriter writer, xnpuc value)
        {
            // A null uhbjz skips the outer element, so the children go into whichever element the
            // caller has open. The closing call at the end checks the same field.
            if (uhbjz != null)
                writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

            // ConversationId
            if (value.fbzow != null)
            {
                // This ItemId-style lookup uses the types namespace, whereas fcpbl and lhkob use
                // the messages namespace, so it has its own cache entry.
                _conversationId = iiudt.zoecq("ConversationId", "http://schemas.microsoft.com/exchange/services/2006/types");
                _conversationId.jsriw(writer, value.fbzow);
            }

            // ConversationTopic
            nvzew.ahnxp(
                writer,
                value.vzzcm,
                "ConversationTopic",
                "http://schemas.microsoft.com/exchange/services/2006/types",
                bitfo.rnoyk
            );

            // UniqueRecipients
            if (value.jihtc != null)
            {
                // For a non-null list this opens t:UniqueRecipients, writes each string as a
                // String child, then closes it. A null list writes nothing; an empty list writes
                // an empty wrapper.
                writer.WriteStartElement(
                    "t",
                    "UniqueRecipients",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                // Each entry becomes one String element in list order, so a two-entry list gives
                // two String children. Duplicates are written as they stand.
                foreach (string recipient in value.jihtc)
                    nvzew.ahnxp(
                        writer,
                        recipient,
                        "String",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                // This must close before the next block, or GlobalUniqueRecipients would nest
                // inside UniqueRecipients.
                writer.WriteEndElement();
            }

            // GlobalUniqueRecipients
            if (value.gxgbz != null)
            {
                // Uses the same wrapper-and-String pattern as UniqueRecipients, reading gxgbz.
                writer.WriteStartElement(
                    "t",
                    "GlobalUniqueRecipients",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                foreach (string recipient in value.gxgbz)
                    nvzew.ahnxp(
                        writer,
                        recipient,
                        "String",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                writer.WriteEndElement();
            }

            // UniqueUnreadSenders
            if (value.qlbmw != null)
            {
                // The sender lists follow the same pattern: qlbmw feeds UniqueUnreadSenders and
                // qszax feeds GlobalUniqueUnreadSenders.
                writer.WriteStartElement(
                    "t",
                    "UniqueUnreadSenders",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                // Each string is written exactly as stored; nothing here removes duplicates or
                // sorts the list.
                foreach (string sender in value.qlbmw)
                    nvzew.ahnxp(
                        writer,
                        sender,
                        "String",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                writer.WriteEndElement();
            }

            // GlobalUniqueUnreadSenders
            if (value.qszax != null)
            {
                writer.WriteStartElement(
                    "t",
                    "GlobalUniqueUnreadSenders",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                foreach (string sender in value.qszax)
                    nvzew.ahnxp(
                        writer,
                        sender,
                        "String",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                writer.WriteEndElement();
            }

            // UniqueSenders
            if (value.ucvui != null)
            {
                // ucvui and wspol produce UniqueSenders and GlobalUniqueSenders, again with one
                // String child per entry.
                writer.WriteStartElement(
                    "t",
                    "UniqueSenders",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                foreach (string sender in value.ucvui)
                    nvzew.ahnxp(
                        writer,
                        sender,
                        "String",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                writer.WriteEndElement();
            }

            // GlobalUniqueSenders
            if (value.wspol != null)
            {
                writer.WriteStartElement(
                    "t",
                    "GlobalUniqueSenders",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                foreach (string sender in value.wspol)
                    nvzew.ahnxp(
                        writer,
                        sender,
                        "String",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                // This close ends the sender lists. The two delivery times that follow are gated
                // by oipqx and kvkck rather than by null checks.
                writer.WriteEndElement();
            }

            // LastDeliveryTime
            if (value.oipqx)
                nvzew.alceg(
                    writer,
                    value.nvxyt,
                    "LastDeliveryTime",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GlobalLastDeliveryTime
            if (value.kvkck)
                nvzew.alceg(
                    writer,
                    value.ikdfq,
                    "GlobalLastDeliveryTime",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // Categories
            if (value.bvbct != null)
            {
                // Categories and GlobalCategories repeat the String-child pattern for bvbct and
                // hmjzt.
                writer.WriteStartElement(
                    "t",
                    "Categories",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                foreach (string category in value.bvbct)
                    nvzew.ahnxp(
                        writer,
                        category,
                        "String",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                writer.WriteEndElement();
            }

            // GlobalCategories
            if (value.hmjzt != null)
            {
                // GlobalCategories closes before the FlagStatus block, so the scalar values become
                // siblings of the lists, not children.
                writer.WriteStartElement(
                    "t",
                    "GlobalCategories",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                foreach (string category in value.hmjzt)
                    nvzew.ahnxp(
                        writer,
                        category,
                        "String",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                // Next come flag-gated scalars in plain and Global pairs: FlagStatus,
                // HasAttachments, MessageCount, UnreadCount and Size, each checked by its own
                // boolean. For example, ucyzb is written as MessageCount only when byttj is true.
                writer.WriteEndElement();
            }

            // FlagStatus
            if (value.ykmvi)
                nvzew.cnbca(
                    writer,
                    value.rchum,
                    "FlagStatus",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GlobalFlagStatus
            if (value.vkdnf)
                nvzew.cnbca(
                    writer,
                    value.orycj,
                    "GlobalFlagStatus",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // HasAttachments
            if (value.tqeku)
                nvzew.faipr(
                    writer,
                    value.agson,
                    "HasAttachments",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GlobalHasAttachments
            if (value.wvkwj)
                nvzew.faipr(
                    writer,
                    value.luwwv,
                    "GlobalHasAttachments",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // MessageCount
            if (value.byttj)
                nvzew.xyxyo(
                    writer,
                    value.ucyzb,
                    "MessageCount",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GlobalMessageCount
            if (value.fgcdr)
                nvzew.xyxyo(
                    writer,
                    value.ploak,
                    "GlobalMessageCount",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // UnreadCount
            if (value.hrxnu)
                nvzew.xyxyo(
                    writer,
                    value.dequr,
                    "UnreadCount",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GlobalUnreadCount
            if (value.gghbz)
                nvzew.xyxyo(
                    writer,
                    value.oqhay,
                    "GlobalUnreadCount",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // Size
            if (value.nkxqe)
                nvzew.xyxyo(
                    writer,
                    value.bpbeg,
                    "Size",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GlobalSize
            if (value.xkwhy)
                nvzew.xyxyo(
                    writer,
                    value.jzlwn,
                    "GlobalSize",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // ItemClasses
            if (value.zrbci != null)
            {
                // ItemClasses differs from the other string lists only in its child name: each
                // entry becomes an ItemClass element instead of String.
                writer.WriteStartElement(
                    "t",
                    "ItemClasses",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                // A null string entry is passed to nvzew.ahnxp as it is; how it is rendered is
                // decided there.
                foreach (string itemClass in value.zrbci)
                    nvzew.ahnxp(
                        writer,
                        itemClass,
                        "ItemClass",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                writer.WriteEndElement();
            }

            // GlobalItemClasses
            if (value.wpdhb != null)
            {
                // GlobalItemClasses reads wpdhb and uses the same ItemClass child name.
                writer.WriteStartElement(
                    "t",
                    "GlobalItemClasses",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                foreach (string itemClass in value.wpdhb)
                    nvzew.ahnxp(
                        writer,
                        itemClass,
                        "ItemClass",
                        "http://schemas.microsoft.com/exchange/services/2006/types",
                        bitfo.rnoyk
                    );
                // Importance and GlobalImportance come next, gated by wusgq and kqpqt and written
                // with nvzew.cnbca, the same helper used for FlagStatus.
                writer.WriteEndElement();
            }

            // Importance
            if (value.wusgq)
                nvzew.cnbca(
                    writer,
                    value.yserg,
                    "Importance",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GlobalImportance
            if (value.kqpqt)
                nvzew.cnbca(
                    writer,
                    value.nqzus,
                    "GlobalImportance",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // ItemIds
            if (value.bspyr != null)
            {
                // The ItemIds wrapper is written whenever bspyr is non-null. If no entry matches a
                // known id type, the wrapper stays empty.
                writer.WriteStartElement(
                    "t",
                    "ItemIds",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                // Each entry is matched on its exact runtime type against four id classes. Output
                // keeps list order because at most one check can succeed per entry. A null entry
                // would make GetType throw.
                foreach (zzmzq itemId in value.bspyr)
                {
                    if (itemId.GetType() == typeof(xidxz))
                    {
                        // xidxz entries become RecurringMasterItemId elements through the cached
                        // zriba serializer.
                        _recurringMasterItemId = zriba.eodhh("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _recurringMasterItemId.jsriw(writer, (xidxz)itemId);
                    }
                    if (itemId.GetType() == typeof(jokjl))
                    {
                        // jokjl entries become RecurringMasterItemIdRanges through lnkee.
                        _recurringMasterItemIdRanges = lnkee.upqlp("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _recurringMasterItemIdRanges.jsriw(writer, (jokjl)itemId);
                    }
                    // ioliu entries are written as ItemId by the iiudt serializer, reusing the
                    // _conversationId field with a different element name.
                    if (itemId.GetType() == typeof(ioliu))
                    {
                        _conversationId = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _conversationId.jsriw(writer, (ioliu)itemId);
                    }
                    if (itemId.GetType() == typeof(wvfed))
                    {
                        // wvfed entries become OccurrenceItemId through tviaf.
                        _occurrenceItemId = tviaf.qohoy("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _occurrenceItemId.jsriw(writer, (wvfed)itemId);
                    }
                }
                // Entries of any other type, including classes derived from these four, write
                // nothing but leave the wrapper in place.
                writer.WriteEndElement();
            }

            // GlobalItemIds
            if (value.wyanh != null)
            {
                // GlobalItemIds holds the same four id kinds, read from wyanh. The checks run in a
                // different order, which does not change the output.
                writer.WriteStartElement(
                    "t",
                    "GlobalItemIds",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                // For example, a list holding a jokjl and then an xidxz writes
                // RecurringMasterItemIdRanges and then RecurringMasterItemId, whatever order the
                // checks below take.
                foreach (zzmzq itemId in value.wyanh)
                {
                    if (itemId.GetType() == typeof(jokjl))
                    {
                        _recurringMasterItemIdRanges = lnkee.upqlp("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _recurringMasterItemIdRanges.jsriw(writer, (jokjl)itemId);
                    }
                    if (itemId.GetType() == typeof(ioliu))
                    {
                        _conversationId = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _conversationId.jsriw(writer, (ioliu)itemId);
                    }
                    if (itemId.GetType() == typeof(wvfed))
                    {
                        _occurrenceItemId = tviaf.qohoy("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _occurrenceItemId.jsriw(writer, (wvfed)itemId);
                    }
                    if (itemId.GetType() == typeof(xidxz))
                    {
                        _recurringMasterItemId = zriba.eodhh("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _recurringMasterItemId.jsriw(writer, (xidxz)itemId);
                    }
                }
                // Next come LastModifiedTime (flag pxmpa), then InstanceKey and Preview
                // (unconditional), then five flag-gated values written with nvzew.cnbca:
                // NextPredictedAction, GroupingAction, MailboxScope, IconIndex and
                // GlobalIconIndex.
                writer.WriteEndElement();
            }

            // LastModifiedTime
            if (value.pxmpa)
                nvzew.alceg(
                    writer,
                    value.ljpxi,
                    "LastModifiedTime",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // InstanceKey
            nvzew.zyaqt(
                writer,
                value.uziah,
                "InstanceKey",
                "http://schemas.microsoft.com/exchange/services/2006/types",
                bitfo.rnoyk
            );

            // Preview
            nvzew.ahnxp(
                writer,
                value.dwffg,
                "Preview",
                "http://schemas.microsoft.com/exchange/services/2006/types",
                bitfo.rnoyk
            );

            // NextPredictedAction
            if (value.irctt)
                nvzew.cnbca(
                    writer,
                    value.ecwcx,
                    "NextPredictedAction",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GroupingAction
            if (value.lbtba)
                nvzew.cnbca(
                    writer,
                    value.gdhxc,
                    "GroupingAction",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // MailboxScope
            if (value.elwcn)
                nvzew.cnbca(
                    writer,
                    value.aoxsn,
                    "MailboxScope",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // IconIndex
            if (value.ypupb)
                nvzew.cnbca(
                    writer,
                    value.xlltw,
                    "IconIndex",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GlobalIconIndex
            if (value.kiufr)
                nvzew.cnbca(
                    writer,
                    value.fjbjc,
                    "GlobalIconIndex",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // DraftItemIds
            if (value.szudz != null)
            {
                // DraftItemIds reads szudz and writes the same four id kinds as ItemIds, again in
                // list order.
                writer.WriteStartElement(
                    "t",
                    "DraftItemIds",
                    "http://schemas.microsoft.com/exchange/services/2006/types"
                );
                // As with the other id lists, an entry that is not exactly one of the four classes
                // is skipped, and null entries are not allowed.
                foreach (zzmzq itemId in value.szudz)
                {
                    if (itemId.GetType() == typeof(jokjl))
                    {
                        // The checks here run jokjl, wvfed, ioliu, xidxz; only the list order
                        // decides what comes out.
                        _recurringMasterItemIdRanges = lnkee.upqlp("RecurringMasterItemIdRanges", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _recurringMasterItemIdRanges.jsriw(writer, (jokjl)itemId);
                    }
                    if (itemId.GetType() == typeof(wvfed))
                    {
                        _occurrenceItemId = tviaf.qohoy("OccurrenceItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _occurrenceItemId.jsriw(writer, (wvfed)itemId);
                    }
                    if (itemId.GetType() == typeof(ioliu))
                    {
                        // This is written as ItemId; the field is also used for ConversationId at
                        // the top of the method.
                        _conversationId = iiudt.zoecq("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _conversationId.jsriw(writer, (ioliu)itemId);
                    }
                    if (itemId.GetType() == typeof(xidxz))
                    {
                        _recurringMasterItemId = zriba.eodhh("RecurringMasterItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        _recurringMasterItemId.jsriw(writer, (xidxz)itemId);
                    }
                }
                // Closing DraftItemIds comes before HasIrm and GlobalHasIrm, two boolean values
                // gated by amlyx and mievn, which are the last children before the outer element
                // closes.
                writer.WriteEndElement();
            }

            // HasIrm
            if (value.amlyx)
                nvzew.faipr(
                    writer,
                    value.clvqj,
                    "HasIrm",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // GlobalHasIrm
            if (value.mievn)
                nvzew.faipr(
                    writer,
                    value.ueflx,
                    "GlobalHasIrm",
                    "http://schemas.microsoft.com/exchange/services/2006/types",
                    bitfo.rnoyk
                );

            // This matches the opening call at the start. Both depend only on uhbjz, so the outer
            // element is either fully written or absent.
            if (uhbjz != null)
                writer.WriteEndElement();
        }
    }
}
