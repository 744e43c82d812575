/*
 * Turns XML request bodies into request objects, using eleven reader classes that each derive from
 * wmkpm<T> and each fill one target type. Every class gets its instance through the same GetReader
 * pattern: it asks kyvmi.pzgoh for a reader registered under an element name, and only when that
 * returns null does it build one and hand it to kyvmi.dzxae. Each acrsd override walks sibling
 * nodes in a do-while loop and dispatches element or attribute nodes by local name. Known text
 * elements are copied into fields, and known container or id elements are handed to nested readers
 * through ReadSubtree. Every unmatched name is passed, with the same target object, to a
 * per-instance rppgk fallback reader.
 */
using System;
using System.Xml.Serialization;

namespace kdbmv
{
    /// <summary>
    /// Fills a tawwg from three list elements: ContactIds and GroupIds become zfaav arrays, and
    /// ExtendedProperties becomes a vqmwn array; any other element or attribute goes to the
    /// fallback.
    /// </summary>
    internal class ImItemsRequestReader : wmkpm<tawwg>
    {
        /// <summary>
        /// Built once per instance from a null argument. It receives every node whose local name no
        /// case in acrsd handles, together with the same target object, so unmatched names are
        /// still processed rather than dropped here.
        /// </summary>
        private rppgk fallbackReader = rppgk.gsdkd(null);
        /// <summary>
        /// These reader fields start unset and are reassigned from their factory each time a
        /// matching child element is met, so each one holds only the reader used for the last such
        /// element.
        /// </summary>
        private fjmyu recurringMasterItemIdReader;
        private ernye recurringMasterItemIdRangesReader;
        private czfdu itemIdReader;
        private ixxjp occurrenceItemIdReader;
        private dvbfy extendedPropertyReader;

        /// <summary>
        /// Returns whatever kyvmi.pzgoh yields for this element name. A new reader is built only
        /// when that result is null, so the constructor runs only on that path.
        /// </summary>
        public static ImItemsRequestReader GetReader(string elementName)
        {
            ImItemsRequestReader instance = kyvmi.pzgoh<ImItemsRequestReader>(elementName);
            if (instance == null)
            {
                // The newly built reader is passed to kyvmi.dzxae before it is returned, so the
                // next pzgoh lookup for the same name can find it.
                instance = new ImItemsRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        /// <summary>
        /// Only forwards the element name to the wmkpm base; all parsing state lives in the fields
        /// above.
        /// </summary>
        public ImItemsRequestReader(string elementName) : base(elementName) { }

        /// <summary>
        /// Reads the child nodes of the current element into obj. The order matters: an optional
        /// first advance, then a loop that handles a node, optionally advances again, and asks
        /// mnarx whether to continue.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, tawwg obj)
        {
            // The first advance happens only when jxunj reports true for the starting position;
            // otherwise the node the reader is on at entry is handled as it stands.
            if (jxunj(reader))
                yvdwq(reader);

            // A do-while is used so the current node is always examined once before mnarx is asked
            // whether another sibling follows.
            do
            {
                // Attribute nodes are dispatched through the same switch as elements, so an
                // attribute named like a known element would take the same branch.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ContactIds":
                            // ReadSubtree limits the inner loop to ContactIds and its descendants,
                            // so biwiw cannot walk past the closing tag into the outer element's
                            // siblings.
                            System.Xml.XmlReader contactIdsReader = reader.ReadSubtree();
                            // Four child names feed this one list, in document order. For example,
                            // ItemId, OccurrenceItemId, ItemId gives a three-element array in that
                            // order.
                            System.Collections.Generic.List<zfaav> contactIds = new System.Collections.Generic.List<zfaav>();
                            while (biwiw(contactIdsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // A child whose name matches none of these cases adds nothing
                                    // and is only stepped past by the yvdwq call below the switch.
                                    switch (contactIdsReader.LocalName)
                                    {
                                        case "RecurringMasterItemId":
                                            // The factory is called with the element name each
                                            // time, and each result parses only the subtree of the
                                            // child element the reader is on.
                                            recurringMasterItemIdReader = fjmyu.hxmjk("RecurringMasterItemId");
                                            contactIds.Add(recurringMasterItemIdReader.weocm(contactIdsReader.ReadSubtree()));
                                            // After each nested parse, fwmup is called with the
                                            // outer reader and the name of the element just
                                            // consumed; the other three cases follow the same
                                            // order.
                                            fwmup(reader, "RecurringMasterItemId");
                                            break;
                                        case "RecurringMasterItemIdRanges":
                                            recurringMasterItemIdRangesReader = ernye.cakwl("RecurringMasterItemIdRanges");
                                            contactIds.Add(recurringMasterItemIdRangesReader.weocm(contactIdsReader.ReadSubtree()));
                                            fwmup(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "ItemId":
                                            itemIdReader = czfdu.aflis("ItemId");
                                            contactIds.Add(itemIdReader.weocm(contactIdsReader.ReadSubtree()));
                                            fwmup(reader, "ItemId");
                                            break;
                                        case "OccurrenceItemId":
                                            occurrenceItemIdReader = ixxjp.slzbf("OccurrenceItemId");
                                            contactIds.Add(occurrenceItemIdReader.weocm(contactIdsReader.ReadSubtree()));
                                            fwmup(reader, "OccurrenceItemId");
                                            break;
                                    }
                                }
                                // The subtree reader is advanced after every node, matched or not,
                                // so the loop keeps moving even over skipped children and text.
                                yvdwq(contactIdsReader);
                            }
                            // An empty ContactIds gives a zero-length array, not null. A second
                            // ContactIds element replaces the array from the first instead of
                            // appending to it.
                            obj.fztvk = contactIds.ToArray();
                            break;
                        case "GroupIds":
                            // Accepts the same four child names as ContactIds, listed in a
                            // different case order; the result goes to maqtu instead of fztvk.
                            System.Xml.XmlReader groupIdsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<zfaav> groupIds = new System.Collections.Generic.List<zfaav>();
                            while (biwiw(groupIdsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (groupIdsReader.LocalName)
                                    {
                                        case "RecurringMasterItemIdRanges":
                                            recurringMasterItemIdRangesReader = ernye.cakwl("RecurringMasterItemIdRanges");
                                            groupIds.Add(recurringMasterItemIdRangesReader.weocm(groupIdsReader.ReadSubtree()));
                                            fwmup(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "OccurrenceItemId":
                                            occurrenceItemIdReader = ixxjp.slzbf("OccurrenceItemId");
                                            groupIds.Add(occurrenceItemIdReader.weocm(groupIdsReader.ReadSubtree()));
                                            fwmup(reader, "OccurrenceItemId");
                                            break;
                                        case "RecurringMasterItemId":
                                            recurringMasterItemIdReader = fjmyu.hxmjk("RecurringMasterItemId");
                                            groupIds.Add(recurringMasterItemIdReader.weocm(groupIdsReader.ReadSubtree()));
                                            fwmup(reader, "RecurringMasterItemId");
                                            break;
                                        case "ItemId":
                                            itemIdReader = czfdu.aflis("ItemId");
                                            groupIds.Add(itemIdReader.weocm(groupIdsReader.ReadSubtree()));
                                            fwmup(reader, "ItemId");
                                            break;
                                    }
                                }
                                yvdwq(groupIdsReader);
                            }
                            // As with ContactIds, no matching children gives an empty array, and a
                            // repeated GroupIds element overwrites the earlier one.
                            obj.maqtu = groupIds.ToArray();
                            break;
                        case "ExtendedProperties":
                            System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                            // Only children named exactly ExtendedProperty are collected; each one
                            // becomes one vqmwn built by the dvbfy reader.
                            System.Collections.Generic.List<vqmwn> properties = new System.Collections.Generic.List<vqmwn>();
                            while (biwiw(propertiesReader))
                            {
                                // Both the node type and the local name must match. Anything else,
                                // such as whitespace or a differently named child, falls straight
                                // to the advance below.
                                if (reader.NodeType == System.Xml.XmlNodeType.Element && propertiesReader.LocalName == "ExtendedProperty")
                                {
                                    extendedPropertyReader = dvbfy.nshkc("ExtendedProperty");
                                    properties.Add(extendedPropertyReader.weocm(propertiesReader.ReadSubtree()));
                                    fwmup(reader, "ExtendedProperty");
                                }
                                yvdwq(propertiesReader);
                            }
                            // The collected properties go to gqqwu; an ExtendedProperties element
                            // with no ExtendedProperty children leaves a zero-length array.
                            obj.gqqwu = properties.ToArray();
                            break;
                        default:
                            // Unknown names are not skipped here. The fallback gets the reader at
                            // its current position together with obj.
                            fallbackReader.wxkqc(reader, obj);
                            break;
                    }
                }
                // The extra advance depends on yqwke, which is read after every node, whichever
                // branch handled it.
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a dedpd. Its only own element is ExtendedProperties, parsed the same way as in
    /// ImItemsRequestReader but stored in bqrjx; everything else goes to the fallback.
    /// </summary>
    internal class ImItemListRequestReader : wmkpm<dedpd>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);
        /// <summary>
        /// Reassigned from dvbfy.nshkc for each ExtendedProperty child, so it holds only the reader
        /// used for the last property.
        /// </summary>
        private dvbfy extendedPropertyReader;

        public static ImItemListRequestReader GetReader(string elementName)
        {
            ImItemListRequestReader instance = kyvmi.pzgoh<ImItemListRequestReader>(elementName);
            if (instance == null)
            {
                instance = new ImItemListRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ImItemListRequestReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, dedpd obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // A single name check replaces the switch, because only one element name is
                    // handled directly.
                    if (reader.LocalName == "ExtendedProperties")
                    {
                        System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                        System.Collections.Generic.List<vqmwn> properties = new System.Collections.Generic.List<vqmwn>();
                        while (biwiw(propertiesReader))
                        {
                            // Children not named ExtendedProperty add nothing, so an
                            // ExtendedProperties holding only other elements produces an empty
                            // array.
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && propertiesReader.LocalName == "ExtendedProperty")
                            {
                                extendedPropertyReader = dvbfy.nshkc("ExtendedProperty");
                                properties.Add(extendedPropertyReader.weocm(propertiesReader.ReadSubtree()));
                                fwmup(reader, "ExtendedProperty");
                            }
                            yvdwq(propertiesReader);
                        }
                        // Assigning bqrjx replaces any array set by an earlier ExtendedProperties
                        // element in the same request.
                        obj.bqrjx = properties.ToArray();
                    }
                    else
                        fallbackReader.wxkqc(reader, obj);
                }
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a wznir with two plain text values, DisplayName into ygkcj and SmtpAddress into yemav.
    /// </summary>
    internal class DistributionGroupRequestReader : wmkpm<wznir>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);

        public static DistributionGroupRequestReader GetReader(string elementName)
        {
            DistributionGroupRequestReader instance = kyvmi.pzgoh<DistributionGroupRequestReader>(elementName);
            if (instance == null)
            {
                instance = new DistributionGroupRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public DistributionGroupRequestReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, wznir obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "DisplayName":
                            // A self-closing element is left unread, so the field keeps its
                            // earlier value. For example, <DisplayName/> changes nothing, while
                            // <DisplayName>Sales</DisplayName> sets it to "Sales".
                            if (reader.IsEmptyElement == false)
                            {
                                // Read moves onto the element's first child, and that node's Value
                                // is stored as it is, untrimmed; the text therefore has to be the
                                // first child to be captured.
                                reader.Read();
                                string displayName = reader.Value;
                                obj.ygkcj = displayName;
                            }
                            break;
                        case "SmtpAddress":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                // Stored as a raw string; no address format is checked here.
                                string smtpAddress = reader.Value;
                                obj.yemav = smtpAddress;
                            }
                            break;
                        default:
                            fallbackReader.wxkqc(reader, obj);
                            break;
                    }
                }
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a bmnkc with one text value, DisplayName into lqzmb; every other name goes to the
    /// fallback.
    /// </summary>
    internal class ImGroupRequestReader : wmkpm<bmnkc>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);

        public static ImGroupRequestReader GetReader(string elementName)
        {
            ImGroupRequestReader instance = kyvmi.pzgoh<ImGroupRequestReader>(elementName);
            if (instance == null)
            {
                instance = new ImGroupRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ImGroupRequestReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, bmnkc obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "DisplayName")
                    {
                        // An empty DisplayName element leaves lqzmb untouched rather than setting
                        // it to an empty string.
                        if (reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            string displayName = reader.Value;
                            obj.lqzmb = displayName;
                        }
                    }
                    else
                        fallbackReader.wxkqc(reader, obj);
                }
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a suonh with two ids, ContactId into gfvsj and GroupId into mekpc, both parsed by
    /// czfdu readers built under the matching element name.
    /// </summary>
    internal class ContactGroupRequestReader : wmkpm<suonh>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);
        /// <summary>
        /// Shared by both id cases and reassigned before each use, so it holds only the reader for
        /// whichever id element came last.
        /// </summary>
        private czfdu itemIdReader;

        public static ContactGroupRequestReader GetReader(string elementName)
        {
            ContactGroupRequestReader instance = kyvmi.pzgoh<ContactGroupRequestReader>(elementName);
            if (instance == null)
            {
                instance = new ContactGroupRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ContactGroupRequestReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, suonh obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ContactId":
                            itemIdReader = czfdu.aflis("ContactId");
                            // ReadSubtree hands the nested reader just the ContactId element, and
                            // its result is assigned directly; a repeated ContactId replaces the
                            // earlier value.
                            obj.gfvsj = itemIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "ContactId");
                            break;
                        case "GroupId":
                            itemIdReader = czfdu.aflis("GroupId");
                            // Same steps as ContactId: build, parse the subtree, then call fwmup
                            // with the element name.
                            obj.mekpc = itemIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "GroupId");
                            break;
                        default:
                            fallbackReader.wxkqc(reader, obj);
                            break;
                    }
                }
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Same shape as ContactGroupRequestReader but fills a ceoao, storing ContactId in lwqnu and
    /// GroupId in tzaof.
    /// </summary>
    internal class ContactGroupPairReader : wmkpm<ceoao>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);
        private czfdu itemIdReader;

        public static ContactGroupPairReader GetReader(string elementName)
        {
            ContactGroupPairReader instance = kyvmi.pzgoh<ContactGroupPairReader>(elementName);
            if (instance == null)
            {
                instance = new ContactGroupPairReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ContactGroupPairReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, ceoao obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ContactId":
                            itemIdReader = czfdu.aflis("ContactId");
                            // The parsed id is assigned, not collected, so only the last ContactId
                            // in the element is kept.
                            obj.lwqnu = itemIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "ContactId");
                            break;
                        case "GroupId":
                            itemIdReader = czfdu.aflis("GroupId");
                            // GroupId is parsed by the same czfdu factory used for ContactId; only
                            // the element name and the target field differ.
                            obj.tzaof = itemIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "GroupId");
                            break;
                        default:
                            fallbackReader.wxkqc(reader, obj);
                            break;
                    }
                }
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an lxpdy with three text values, TelUriAddress, ImContactSipUriAddress and
    /// ImTelephoneNumber, plus one GroupId parsed as a nested id.
    /// </summary>
    internal class TelUriContactRequestReader : wmkpm<lxpdy>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);
        private czfdu groupIdReader;

        public static TelUriContactRequestReader GetReader(string elementName)
        {
            TelUriContactRequestReader instance = kyvmi.pzgoh<TelUriContactRequestReader>(elementName);
            if (instance == null)
            {
                instance = new TelUriContactRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public TelUriContactRequestReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, lxpdy obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "TelUriAddress":
                            // The text cases share one rule: a self-closing element is skipped,
                            // and otherwise the first child's Value is stored unchanged.
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string telUriAddress = reader.Value;
                                obj.ekxsr = telUriAddress;
                            }
                            break;
                        case "ImContactSipUriAddress":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string sipUriAddress = reader.Value;
                                obj.neccn = sipUriAddress;
                            }
                            break;
                        case "ImTelephoneNumber":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string telephoneNumber = reader.Value;
                                // The telephone number is kept as text; no digits or format are
                                // checked here.
                                obj.evatc = telephoneNumber;
                            }
                            break;
                        case "GroupId":
                            // Unlike the text cases, GroupId is parsed as a full subtree and
                            // followed by a call to fwmup with its name.
                            groupIdReader = czfdu.aflis("GroupId");
                            obj.pmqnb = groupIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "GroupId");
                            break;
                        default:
                            fallbackReader.wxkqc(reader, obj);
                            break;
                    }
                }
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an ebsmz with ImAddress and DisplayName as text and GroupId as a nested id.
    /// </summary>
    internal class ImContactRequestReader : wmkpm<ebsmz>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);
        private czfdu groupIdReader;

        public static ImContactRequestReader GetReader(string elementName)
        {
            ImContactRequestReader instance = kyvmi.pzgoh<ImContactRequestReader>(elementName);
            if (instance == null)
            {
                instance = new ImContactRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public ImContactRequestReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, ebsmz obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ImAddress":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string imAddress = reader.Value;
                                // An empty ImAddress element leaves nkogg at its earlier value.
                                obj.nkogg = imAddress;
                            }
                            break;
                        case "DisplayName":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string displayName = reader.Value;
                                obj.wvgic = displayName;
                            }
                            break;
                        case "GroupId":
                            groupIdReader = czfdu.aflis("GroupId");
                            // The nested reader sees only the GroupId subtree, and its result
                            // replaces any earlier ovsne.
                            obj.ovsne = groupIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "GroupId");
                            break;
                        default:
                            fallbackReader.wxkqc(reader, obj);
                            break;
                    }
                }
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a gubjg from an ID string and a DisableReason that is converted before it is stored.
    /// </summary>
    internal class DisableAppRequestReader : wmkpm<gubjg>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);

        public static DisableAppRequestReader GetReader(string elementName)
        {
            DisableAppRequestReader instance = kyvmi.pzgoh<DisableAppRequestReader>(elementName);
            if (instance == null)
            {
                instance = new DisableAppRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public DisableAppRequestReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, gubjg obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ID":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string appId = reader.Value;
                                // The id is stored as the raw first-child text.
                                obj.vpenb = appId;
                            }
                            break;
                        case "DisableReason":
                            if (reader.IsEmptyElement == false)
                            {
                                reader.Read();
                                string disableReason = reader.Value;
                                // The text goes through ohkhj.vmzms, and its result, not the raw
                                // string, is stored in niqcu; an empty DisableReason element skips
                                // the conversion entirely.
                                obj.niqcu = ohkhj.vmzms(disableReason);
                            }
                            break;
                        default:
                            fallbackReader.wxkqc(reader, obj);
                            break;
                    }
                }
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills a peylc with one value, ID into xirnl; all other names go to the fallback.
    /// </summary>
    internal class AppIdRequestReader : wmkpm<peylc>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);

        public static AppIdRequestReader GetReader(string elementName)
        {
            AppIdRequestReader instance = kyvmi.pzgoh<AppIdRequestReader>(elementName);
            if (instance == null)
            {
                instance = new AppIdRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public AppIdRequestReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, peylc obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "ID")
                    {
                        if (reader.IsEmptyElement == false)
                        {
                            // A self-closing ID element skips this Read, so xirnl keeps whatever
                            // value it had before.
                            reader.Read();
                            string appId = reader.Value;
                            obj.xirnl = appId;
                        }
                    }
                    else
                        fallbackReader.wxkqc(reader, obj);
                }
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }

    /// <summary>
    /// Fills an ibqij from a Manifest element whose text is Base64 and is stored as decoded bytes.
    /// </summary>
    internal class AppManifestRequestReader : wmkpm<ibqij>
    {
        private rppgk fallbackReader = rppgk.gsdkd(null);

        public static AppManifestRequestReader GetReader(string elementName)
        {
            AppManifestRequestReader instance = kyvmi.pzgoh<AppManifestRequestReader>(elementName);
            if (instance == null)
            {
                instance = new AppManifestRequestReader(elementName);
                kyvmi.dzxae(instance);
            }
            return instance;
        }

        public AppManifestRequestReader(string elementName) : base(elementName) { }

        public override void acrsd(System.Xml.XmlReader reader, ibqij obj)
        {
            if (jxunj(reader))
                yvdwq(reader);

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Manifest")
                    {
                        // An empty Manifest element skips decoding, so dawzf is not assigned and
                        // keeps whatever value it had before.
                        if (reader.IsEmptyElement == false)
                        {
                            reader.Read();
                            string manifest = reader.Value;
                            // Convert.FromBase64String throws FormatException on text that is not
                            // valid Base64, so a bad manifest stops parsing here. Valid input such
                            // as "AQID" decodes to the three bytes 1, 2 and 3.
                            obj.dawzf = Convert.FromBase64String(manifest);
                        }
                    }
                    else
                        fallbackReader.wxkqc(reader, obj);
                }
                // As in every reader here, yqwke is checked after the node is handled, before
                // mnarx decides whether to continue with the next sibling.
                if (yqwke)
                    yvdwq(reader);
            } while (mnarx(reader));
        }
    }
}
