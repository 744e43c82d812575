/*
 * Builds the objects of a mailbox search response from XML read through System.Xml.XmlReader, with
 * one reader class for each element type. Each class gets its instance from a static factory,
 * which returns an instance that kyvmi already holds or creates one and registers it. Its acrsd
 * override then walks the nodes of the current element, matches local names, and copies text into
 * fields of the target. Scalar text is converted with System.Convert or with helper parsers, while
 * repeated children are read from ReadSubtree, passed to the nested type's reader through weocm
 * and collected into arrays. vhcbg passes SearchMailboxesResult to ofcqk, which fans out to nested
 * readers such as fmakv and vfvzt; fmakv goes on through bvtvi to tlvhz, and ajpvf fills a flat
 * record on its own.
 */
using kdbmv;
using kyrce;
using System;
using System.Collections.Generic;

namespace kdbmv
{
    /// <summary>
    /// ajpvf fills a pddtw from flat text elements only: two boolean flags, plus strings for the
    /// addresses, display name, reference id and Guid. It has no child collections, so it keeps no
    /// nested reader fields.
    /// </summary>
    internal class ajpvf : wmkpm<pddtw>
    {
        /// <summary>
        /// Reuses the instance that kyvmi.pzgoh returns for elementName. Only when that lookup
        /// returns null is a new reader built and passed to kyvmi.dzxae, so a later call can find
        /// it instead of allocating again.
        /// </summary>
        public static ajpvf sgbzu(string elementName)
        {
            ajpvf cached = kyvmi.pzgoh<ajpvf>(elementName);
            ajpvf result;
            if (cached == null)
            {
                result = new ajpvf(elementName);
                kyvmi.dzxae(result);
            }
            else
            {
                result = cached;
            }
            return result;
        }
        public ajpvf(string elementName)
            :
            base(elementName)
        {
        }
        public override void acrsd(System.Xml.XmlReader reader, pddtw target)
        {
            // The loop below is a do-while, so it examines at least one node. jxunj decides
            // whether yvdwq is called once before that first node is examined.
            bool hasContent = jxunj(reader);
            if (hasContent)
            {
                yvdwq(reader);
            }
            do
            {
                // Element and attribute nodes are both matched by LocalName. Any other node type
                // skips the switch and goes straight to the yqwke check.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                    case null:
                        break;
                    // Every scalar case follows one pattern. A self-closing element is skipped, so
                    // the field keeps its prior value; otherwise Read moves onto the child node
                    // and its Value is stored. For example, <DisplayName>Sales</DisplayName> sets
                    // honmg to "Sales", while <DisplayName/> leaves honmg untouched. If the same
                    // element appears twice, the later value overwrites the earlier one.
                    case "ExternalEmailAddress":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string externalAddress = reader.Value;
                            target.zljxs = externalAddress;
                        }
                        break;
                    case "IsExternalMailbox":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string isExternal = reader.Value;
                            // Convert.ToBoolean accepts "True" or "False" in any letter case.
                            // Other text, such as "1" or "yes", throws FormatException out of
                            // acrsd, leaving the target only partly filled.
                            target.obnrz = System.Convert.ToBoolean(isExternal);
                        }
                        break;
                    case "DisplayName":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string displayName = reader.Value;
                            target.honmg = displayName;
                        }
                        break;
                    case "ReferenceId":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string referenceId = reader.Value;
                            target.eabnr = referenceId;
                        }
                        break;
                    case "Guid":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string guid = reader.Value;
                            target.jgyay = guid;
                        }
                        break;
                    case "IsMembershipGroup":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string isGroup = reader.Value;
                            // Same conversion as IsExternalMailbox: "false" stores false in jxxsz,
                            // and text that is not a boolean throws FormatException.
                            target.jxxsz = System.Convert.ToBoolean(isGroup);
                        }
                        break;
                    case "PrimarySmtpAddress":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string smtpAddress = reader.Value;
                            target.jxwxp = smtpAddress;
                        }
                        break;
                    // Unrecognized names are ignored, and the loop moves on to the next node.
                    default:
                        break;
                    }
                }
                // yqwke comes from the base class and is checked after every node. When it is set,
                // yvdwq runs before mnarx decides whether the loop continues.
                if (yqwke)
                {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    /// <summary>
    /// vhcbg reads the outer response into a zlmaf. SearchMailboxesResult is handed to an ofcqk
    /// reader, and every other element or attribute is handed to fallbackReader together with the
    /// same target.
    /// </summary>
    internal class vhcbg : wmkpm<zlmaf>
    {
        /// <summary>
        /// Created once per vhcbg in the constructor and reused for every node that is not
        /// SearchMailboxesResult.
        /// </summary>
        private zhxsz fallbackReader;
        /// <summary>
        /// Holds the ofcqk returned by the factory for the most recent SearchMailboxesResult; it is
        /// reassigned each time that element appears.
        /// </summary>
        private ofcqk resultReader;
        public static vhcbg oyxgf(string elementName)
        {
            vhcbg cached = kyvmi.pzgoh<vhcbg>(elementName);
            vhcbg result;
            if (cached == null)
            {
                result = new vhcbg(elementName);
                kyvmi.dzxae(result);
            }
            else
            {
                result = cached;
            }
            return result;
        }
        public vhcbg(string elementName)
            :
            base(elementName)
        {
            // zhxsz.jhuyf is given a null element name, unlike the named factory calls elsewhere
            // in this code.
            fallbackReader = zhxsz.jhuyf(null);
        }
        public override void acrsd(System.Xml.XmlReader reader, zlmaf target)
        {
            bool hasContent = jxunj(reader);
            if (hasContent)
            {
                yvdwq(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "SearchMailboxesResult")
                    {
                        // The factory returns the ofcqk that kyvmi already holds under this name
                        // when there is one, so repeated results can share one reader.
                        resultReader = ofcqk.xcqqn("SearchMailboxesResult");
                        // ReadSubtree limits weocm to this element and its descendants. After
                        // that, the outer reader and the element name are passed to fwmup.
                        target.dnqbl = resultReader.weocm(reader.ReadSubtree());
                        fwmup(reader, "SearchMailboxesResult");
                    }
                    else
                    {
                        // Because the same target is passed on, zhxsz.acrsd can set zlmaf fields
                        // that are not named here.
                        fallbackReader.acrsd(reader, target);
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    /// <summary>
    /// ofcqk reads the body of a search result into a bxrqm. Counts and sizes are parsed as
    /// numbers, the result type goes through revzv.hqayw, and six wrapper elements turn their
    /// repeated children into arrays.
    /// </summary>
    internal class ofcqk : wmkpm<bxrqm>
    {
        /// <summary>
        /// Each nested reader field keeps the instance that its factory returned for the most
        /// recent child of that kind. The field is assigned and used right away.
        /// </summary>
        private fmakv mailboxQueryReader;
        private vfvzt keywordStatReader;
        private uivdz previewItemReader;
        private gylmg failedMailboxReader;
        private jjyby refinerReader;
        private fniqt mailboxStatReader;
        public static ofcqk xcqqn(string elementName)
        {
            ofcqk cached = kyvmi.pzgoh<ofcqk>(elementName);
            ofcqk result;
            if (cached == null)
            {
                result = new ofcqk(elementName);
                kyvmi.dzxae(result);
            }
            else
            {
                result = cached;
            }
            return result;
        }
        public ofcqk(string elementName)
            :
            base(elementName)
        {
        }
        public override void acrsd(System.Xml.XmlReader reader, bxrqm target)
        {
            bool hasContent = jxunj(reader);
            if (hasContent)
            {
                yvdwq(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                    case null:
                        break;
                    // The collection cases share one pattern. ReadSubtree gives a reader limited
                    // to the wrapper, and biwiw steps through it. Each child with the expected
                    // local name goes to the nested reader through its own subtree, and yvdwq
                    // moves the subtree reader on. The list becomes an array only after the loop,
                    // so a wrapper with no MailboxQuery child stores an empty array in zoiju
                    // rather than null. A missing wrapper leaves zoiju unchanged.
                    case "SearchQueries":
                        {
                            System.Xml.XmlReader queriesReader = reader.ReadSubtree();
                            List<tnxry> queries = new List<tnxry>();
                            while (biwiw(queriesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // Children with any other local name are passed over; only
                                    // MailboxQuery entries are added, in document order.
                                    if (queriesReader.LocalName == "MailboxQuery")
                                    {
                                        mailboxQueryReader = fmakv.qtjox("MailboxQuery");
                                        queries.Add(mailboxQueryReader.weocm(queriesReader.ReadSubtree()));
                                        fwmup(reader, "MailboxQuery");
                                    }
                                }
                                yvdwq(queriesReader);
                            }
                            // A second SearchQueries wrapper replaces the array built from the
                            // first one instead of adding to it.
                            target.zoiju = queries.ToArray();
                        }
                        break;
                    case "ResultType":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string resultType = reader.Value;
                            // revzv.hqayw converts the raw text into the value stored in ectpf.
                            // Self-closing ResultType leaves ectpf as it was.
                            target.ectpf = revzv.hqayw(resultType);
                        }
                        break;
                    case "ItemCount":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string itemCount = reader.Value;
                            // ItemCount and Size are parsed as 64-bit values, so a count such as
                            // "5000000000" fits. Text that is not a number throws FormatException.
                            target.mfsxn = System.Convert.ToInt64(itemCount);
                        }
                        break;
                    case "Size":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string size = reader.Value;
                            target.bizfr = System.Convert.ToInt64(size);
                        }
                        break;
                    case "PageItemCount":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string pageItemCount = reader.Value;
                            // PageItemCount alone is 32-bit. "2147483647" is the largest value
                            // accepted, and "2147483648" throws OverflowException out of acrsd.
                            target.jnius = System.Convert.ToInt32(pageItemCount);
                        }
                        break;
                    case "PageItemSize":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string pageItemSize = reader.Value;
                            // PageItemSize is 64-bit like Size, so a page total above the 32-bit
                            // range is still stored in nmbzi.
                            target.nmbzi = System.Convert.ToInt64(pageItemSize);
                        }
                        break;
                    // Same wrapper pattern as SearchQueries: each KeywordStat child is read by a
                    // vfvzt, and the resulting ayhzv array goes to zepkb.
                    case "KeywordStats":
                        {
                            System.Xml.XmlReader statsReader = reader.ReadSubtree();
                            List<ayhzv> stats = new List<ayhzv>();
                            while (biwiw(statsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (statsReader.LocalName == "KeywordStat")
                                    {
                                        keywordStatReader = vfvzt.caofm("KeywordStat");
                                        stats.Add(keywordStatReader.weocm(statsReader.ReadSubtree()));
                                        fwmup(reader, "KeywordStat");
                                    }
                                }
                                yvdwq(statsReader);
                            }
                            target.zepkb = stats.ToArray();
                        }
                        break;
                    // SearchPreviewItem children are read through uivdz into an avdyq array in
                    // micnl. Other child names inside Items are passed over.
                    case "Items":
                        {
                            System.Xml.XmlReader itemsReader = reader.ReadSubtree();
                            List<avdyq> items = new List<avdyq>();
                            while (biwiw(itemsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (itemsReader.LocalName == "SearchPreviewItem")
                                    {
                                        previewItemReader = uivdz.bxnnk("SearchPreviewItem");
                                        items.Add(previewItemReader.weocm(itemsReader.ReadSubtree()));
                                        fwmup(reader, "SearchPreviewItem");
                                    }
                                }
                                yvdwq(itemsReader);
                            }
                            target.micnl = items.ToArray();
                        }
                        break;
                    // Each FailedMailbox child is read through gylmg, and the xidgg array lands in
                    // yapga.
                    case "FailedMailboxes":
                        {
                            System.Xml.XmlReader failedReader = reader.ReadSubtree();
                            List<xidgg> failed = new List<xidgg>();
                            while (biwiw(failedReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (failedReader.LocalName == "FailedMailbox")
                                    {
                                        failedMailboxReader = gylmg.igznj("FailedMailbox");
                                        failed.Add(failedMailboxReader.weocm(failedReader.ReadSubtree()));
                                        fwmup(reader, "FailedMailbox");
                                    }
                                }
                                yvdwq(failedReader);
                            }
                            target.yapga = failed.ToArray();
                        }
                        break;
                    // Refiner children are read through jjyby into the dmzcv array in bzgsw.
                    case "Refiners":
                        {
                            System.Xml.XmlReader refinersReader = reader.ReadSubtree();
                            List<dmzcv> refiners = new List<dmzcv>();
                            while (biwiw(refinersReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (refinersReader.LocalName == "Refiner")
                                    {
                                        refinerReader = jjyby.fggou("Refiner");
                                        refiners.Add(refinerReader.weocm(refinersReader.ReadSubtree()));
                                        fwmup(reader, "Refiner");
                                    }
                                }
                                yvdwq(refinersReader);
                            }
                            target.bzgsw = refiners.ToArray();
                        }
                        break;
                    // MailboxStat children are read through fniqt, and the nbaii array is stored
                    // in jqivr.
                    case "MailboxStats":
                        {
                            System.Xml.XmlReader mailboxStatsReader = reader.ReadSubtree();
                            List<nbaii> mailboxStats = new List<nbaii>();
                            while (biwiw(mailboxStatsReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (mailboxStatsReader.LocalName == "MailboxStat")
                                    {
                                        mailboxStatReader = fniqt.fspjo("MailboxStat");
                                        mailboxStats.Add(mailboxStatReader.weocm(mailboxStatsReader.ReadSubtree()));
                                        fwmup(reader, "MailboxStat");
                                    }
                                }
                                yvdwq(mailboxStatsReader);
                            }
                            target.jqivr = mailboxStats.ToArray();
                        }
                        break;
                    default:
                        break;
                    }
                }
                // As in the other readers, yvdwq runs after a node only while yqwke is set.
                if (yqwke)
                {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    /// <summary>
    /// fmakv reads one MailboxQuery into a tnxry. Query text goes to enthr, and the
    /// MailboxSearchScopes wrapper becomes the bjjhq array in xlraj.
    /// </summary>
    internal class fmakv : wmkpm<tnxry>
    {
        /// <summary>
        /// Keeps the bvtvi used for the most recent MailboxSearchScope child.
        /// </summary>
        private bvtvi searchScopeReader;
        public static fmakv qtjox(string elementName)
        {
            fmakv cached = kyvmi.pzgoh<fmakv>(elementName);
            fmakv result;
            if (cached == null)
            {
                result = new fmakv(elementName);
                kyvmi.dzxae(result);
            }
            else
            {
                result = cached;
            }
            return result;
        }
        public fmakv(string elementName)
            :
            base(elementName)
        {
        }
        public override void acrsd(System.Xml.XmlReader reader, tnxry target)
        {
            bool hasContent = jxunj(reader);
            if (hasContent)
            {
                yvdwq(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    // The test is negated: names other than Query are checked for
                    // MailboxSearchScopes, and only Query reaches the else-branch that reads text.
                    // Any third name matches neither branch and is ignored.
                    if (!(name == "Query"))
                    {
                        if (name == "MailboxSearchScopes")
                        {
                            System.Xml.XmlReader scopesReader = reader.ReadSubtree();
                            List<bjjhq> scopes = new List<bjjhq>();
                            while (biwiw(scopesReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    if (scopesReader.LocalName == "MailboxSearchScope")
                                    {
                                        // The factory lookup runs once per scope child and returns
                                        // the bvtvi already held by kyvmi when there is one.
                                        searchScopeReader = bvtvi.qzihw("MailboxSearchScope");
                                        scopes.Add(searchScopeReader.weocm(scopesReader.ReadSubtree()));
                                        fwmup(reader, "MailboxSearchScope");
                                    }
                                }
                                yvdwq(scopesReader);
                            }
                            // Scopes keep document order. If no MailboxSearchScope child is found,
                            // xlraj gets an empty array.
                            target.xlraj = scopes.ToArray();
                        }
                    }
                    else if (!reader.IsEmptyElement)
                    {
                        // Only a non-empty Query gets here. <Query/> is skipped by the
                        // IsEmptyElement test, and enthr keeps its earlier value.
                        reader.Read();
                        string query = reader.Value;
                        target.enthr = query;
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    /// <summary>
    /// bvtvi reads one MailboxSearchScope into a bjjhq: the mailbox string, the scope converted by
    /// iezdy.jczss, and ExtendedAttribute children collected as an oeoli array.
    /// </summary>
    internal class bvtvi : wmkpm<bjjhq>
    {
        /// <summary>
        /// Keeps the tlvhz that read the most recent ExtendedAttribute.
        /// </summary>
        private tlvhz extendedAttributeReader;
        public static bvtvi qzihw(string elementName)
        {
            bvtvi cached = kyvmi.pzgoh<bvtvi>(elementName);
            bvtvi result;
            if (cached == null)
            {
                result = new bvtvi(elementName);
                kyvmi.dzxae(result);
            }
            else
            {
                result = cached;
            }
            return result;
        }
        public bvtvi(string elementName)
            :
            base(elementName)
        {
        }
        public override void acrsd(System.Xml.XmlReader reader, bjjhq target)
        {
            bool hasContent = jxunj(reader);
            if (hasContent)
            {
                yvdwq(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    if (name == "Mailbox")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string mailbox = reader.Value;
                            // The mailbox text is stored without conversion; a self-closing
                            // Mailbox element leaves gynyu unchanged.
                            target.gynyu = mailbox;
                        }
                    }
                    else if (name == "SearchScope")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string scope = reader.Value;
                            // iezdy.jczss turns the scope text into the value stored in qbuca.
                            target.qbuca = iezdy.jczss(scope);
                        }
                    }
                    else if (name == "ExtendedAttributes")
                    {
                        // Same wrapper pattern as in ofcqk. Each ExtendedAttribute is read by a
                        // tlvhz, and the collected array is stored in rwwen.
                        System.Xml.XmlReader attributesReader = reader.ReadSubtree();
                        List<oeoli> attributes = new List<oeoli>();
                        while (biwiw(attributesReader))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                if (attributesReader.LocalName == "ExtendedAttribute")
                                {
                                    extendedAttributeReader = tlvhz.lneag("ExtendedAttribute");
                                    attributes.Add(extendedAttributeReader.weocm(attributesReader.ReadSubtree()));
                                    fwmup(reader, "ExtendedAttribute");
                                }
                            }
                            yvdwq(attributesReader);
                        }
                        target.rwwen = attributes.ToArray();
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    /// <summary>
    /// tlvhz reads a name/value pair into an oeoli. Both parts are kept as raw strings, in dcavm
    /// and wpgfc.
    /// </summary>
    internal class tlvhz : wmkpm<oeoli>
    {
        public static tlvhz lneag(string elementName)
        {
            tlvhz cached = kyvmi.pzgoh<tlvhz>(elementName);
            tlvhz result;
            if (cached == null)
            {
                result = new tlvhz(elementName);
                kyvmi.dzxae(result);
            }
            else
            {
                result = cached;
            }
            return result;
        }
        public tlvhz(string elementName)
            :
            base(elementName)
        {
        }
        public override void acrsd(System.Xml.XmlReader reader, oeoli target)
        {
            bool hasContent = jxunj(reader);
            if (hasContent)
            {
                yvdwq(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    // Only Name and Value are recognized. A pair that lacks either one leaves that
                    // field at its prior value, and other elements are ignored.
                    if (name == "Name")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string attributeName = reader.Value;
                            target.dcavm = attributeName;
                        }
                    }
                    else if (name == "Value")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string attributeValue = reader.Value;
                            target.wpgfc = attributeValue;
                        }
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
    /// <summary>
    /// vfvzt reads one KeywordStat into an ayhzv: the keyword string, the hit count as a 32-bit
    /// value and the size as a 64-bit value.
    /// </summary>
    internal class vfvzt : wmkpm<ayhzv>
    {
        public static vfvzt caofm(string elementName)
        {
            vfvzt cached = kyvmi.pzgoh<vfvzt>(elementName);
            vfvzt result;
            if (cached == null)
            {
                result = new vfvzt(elementName);
                kyvmi.dzxae(result);
            }
            else
            {
                result = cached;
            }
            return result;
        }
        public vfvzt(string elementName)
            :
            base(elementName)
        {
        }
        public override void acrsd(System.Xml.XmlReader reader, ayhzv target)
        {
            bool hasContent = jxunj(reader);
            if (hasContent)
            {
                yvdwq(reader);
            }
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    if (name == "Keyword")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string keyword = reader.Value;
                            target.iazrr = keyword;
                        }
                    }
                    else if (name == "ItemHits")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string itemHits = reader.Value;
                            // ItemHits uses Convert.ToInt32, so "120" becomes 120, while a count
                            // above 2147483647 throws OverflowException. Size, below, is 64-bit.
                            target.hvjgv = System.Convert.ToInt32(itemHits);
                        }
                    }
                    else if (name == "Size")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string size = reader.Value;
                            target.ryijf = System.Convert.ToInt64(size);
                        }
                    }
                }
                if (yqwke)
                {
                    yvdwq(reader);
                }
            } while (mnarx(reader));
        }
    }
}
