/*
 * Turns the XML elements of mailbox search and rule-operation responses into item objects, with
 * one reader class per element shape. Each reader's acrsd walks the children of its element in a
 * do/while loop and switches on LocalName. A child is either a text value copied into a field, a
 * text value converted to a date, boolean or long, or a nested element handed as a ReadSubtree()
 * view to another reader's weocm, whose result is stored. Readers are obtained through
 * GetInstance, which asks kyvmi for one by element name before building a new one. Response
 * readers pass every element name they do not handle to a zhxsz reader, so shared response fields
 * land on the same item.
 */
namespace kdbmv
{
    /// <summary>
    /// Fills an avdyq with the preview fields of one search hit: plain strings, parsed dates,
    /// booleans, a size, three recipient lists, and a nested id, mailbox and extended properties
    /// that other readers parse.
    /// </summary>
    internal class SearchPreviewItemReader : wmkpm<avdyq>
    {
        /// <summary>
        /// Holds whichever czfdu was fetched last. Both ParentId and Id reassign it, so after a
        /// pass it refers to the reader for whichever of those two came last.
        /// </summary>
        private czfdu itemIdReader;

        /// <summary>
        /// Reassigned from GetInstance on every Mailbox element and kept only as the last reader
        /// used.
        /// </summary>
        private PreviewItemMailboxReader mailboxReader;

        /// <summary>
        /// Refetched through jysjs.eevgy on each ExtendedProperties element, so it holds only the
        /// last reader used.
        /// </summary>
        private jysjs extendedPropertiesReader;

        /// <summary>
        /// Returns what kyvmi.pzgoh gives for this type and element name. A new reader is
        /// constructed and passed to kyvmi.dzxae only when that result is null, so later calls with
        /// the same name can receive that same object.
        /// </summary>
        public static SearchPreviewItemReader GetInstance(string elementName)
        {
            SearchPreviewItemReader instance = kyvmi.pzgoh<SearchPreviewItemReader>(elementName);
            if (instance == null)
            {
                instance = new SearchPreviewItemReader(elementName);
                kyvmi.dzxae(instance);
            }

            return instance;
        }

        /// <summary>
        /// The element name goes to the base class unchanged. No child readers are created here;
        /// acrsd fetches them when their elements appear.
        /// </summary>
        public SearchPreviewItemReader(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// Populates item in place from the reader's current position and returns nothing. Fields
        /// whose elements are absent or empty keep whatever values item already had.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, avdyq item)
        {
            // The result of jxunj decides whether yvdwq runs once before the first pass. The loop
            // body still runs at least once either way, because it is a do/while.
            bool hasContent = jxunj(reader);
            if (hasContent)
            {
                yvdwq(reader);
            }

            do
            {
                // Only element and attribute nodes are dispatched; text, whitespace and end tags
                // fall through to the yqwke check below. Matching uses LocalName, so a namespace
                // prefix does not affect which case is taken.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        // Mailbox is parsed by PreviewItemMailboxReader on a ReadSubtree() view
                        // confined to this element. fwmup is then called on the outer reader with
                        // the same element name.
                        case "Mailbox":
                        {
                            mailboxReader = PreviewItemMailboxReader.GetInstance(
                                "Mailbox");
                            item.zqoou = mailboxReader.weocm(
                                reader.ReadSubtree());
                            fwmup(reader,
                                "Mailbox");
                            break;
                        }

                        case "OwaLink":
                        {
                            // An empty element such as <OwaLink/> has no child to read, so the
                            // field is left untouched rather than set to an empty string.
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            // Read() moves to the first child node. For <OwaLink>x</OwaLink> that
                            // child is the text node, so Value is "x". The reader stays on that
                            // child when the switch ends.
                            reader.Read();
                            string url = reader.Value;
                            item.eobep = url;
                            break;
                        }

                        case "Subject":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string subject = reader.Value;
                            item.olomc = subject;
                            break;
                        }

                        // Preview follows the same empty-check, Read() and Value steps, and its
                        // text goes into rxdxm.
                        case "Preview":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string preview = reader.Value;
                            item.rxdxm = preview;
                            break;
                        }

                        case "ParentId":
                        {
                            // ParentId and Id share the czfdu type and the itemIdReader field. The
                            // name passed to aflis selects the instance, and the parsed id goes to
                            // uqykq here and to bfwiy for Id.
                            itemIdReader = czfdu.aflis(
                                "ParentId");
                            item.uqykq = itemIdReader.weocm(
                                reader.ReadSubtree());
                            fwmup(reader,
                                "ParentId");
                            break;
                        }

                        case "SentTime":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string sentTime = reader.Value;
                            // Convert.ToDateTime parses with the current culture. Text it cannot
                            // parse throws FormatException, and nothing here catches it, so the
                            // rest of the item stays unread.
                            item.cmxvm = System.Convert.ToDateTime(sentTime);
                            // uybkz is set only after the conversion succeeds and is never cleared
                            // in this method. It therefore marks that a SentTime value was
                            // actually taken, not left at its default.
                            item.uybkz = true;
                            break;
                        }

                        case "ItemClass":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string itemClass = reader.Value;
                            item.vxzbl = itemClass;
                            break;
                        }

                        case "SortValue":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string sortValue = reader.Value;
                            item.nwbiq = sortValue;
                            break;
                        }

                        case "Importance":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string importance = reader.Value;
                            // The Importance text is mapped by asvli.dvjbd. As with the dates, the
                            // presence flag hvmmo is set only after the mapping returns.
                            item.rvcuo = asvli.dvjbd(importance);
                            item.hvmmo = true;
                            break;
                        }

                        case "UniqueHash":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string uniqueHash = reader.Value;
                            item.btcgt = uniqueHash;
                            break;
                        }

                        case "CcRecipients":
                        {
                            // ReadSubtree gives a reader limited to CcRecipients and its
                            // descendants, so the biwiw loop cannot run past this element's
                            // closing tag.
                            System.Xml.XmlReader
                                recipientsReader = reader.ReadSubtree();
                            // A fresh list is made for each element, so a second CcRecipients
                            // element replaces the earlier array rather than adding to it.
                            System.Collections.Generic.List<string>
                                addresses = new System.Collections.Generic.List<string>();
                            while (biwiw(recipientsReader))
                            {
                                if (reader.NodeType ==
                                    System.Xml.XmlNodeType
                                        .Element && recipientsReader.LocalName == "SmtpAddress")
                                {
                                    // Read() steps into SmtpAddress so that Value is its text. For
                                    // example, two SmtpAddress children with texts A and B yield
                                    // ["A", "B"], in document order.
                                    recipientsReader.Read();
                                    string address = recipientsReader.Value;
                                    addresses.Add(address);
                                }

                                yvdwq(recipientsReader);
                            }

                            // ToArray on an empty list gives a zero-length array. An element with
                            // no SmtpAddress children therefore sets ujtwo to an empty array,
                            // never to null.
                            item.ujtwo = addresses.ToArray();
                            break;
                        }

                        case "ReceivedTime":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string receivedTime = reader.Value;
                            // ReceivedTime is parsed like SentTime, and its flag qvcck is set only
                            // after oeper receives the parsed value.
                            item.oeper = System.Convert.ToDateTime(receivedTime);
                            item.qvcck = true;
                            break;
                        }

                        // Uses the same collection steps as CcRecipients, and the result is stored
                        // in krmme.
                        case "ToRecipients":
                        {
                            System.Xml.XmlReader
                                recipientsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string>
                                addresses = new System.Collections.Generic.List<string>();
                            while (biwiw(recipientsReader))
                            {
                                if (reader.NodeType ==
                                    System.Xml.XmlNodeType
                                        .Element && recipientsReader.LocalName == "SmtpAddress")
                                {
                                    recipientsReader.Read();
                                    string address = recipientsReader.Value;
                                    addresses.Add(address);
                                }

                                yvdwq(recipientsReader);
                            }

                            item.krmme = addresses.ToArray();
                            break;
                        }

                        // Uses the same collection steps again, and the result is stored in kzvvj.
                        case "BccRecipients":
                        {
                            System.Xml.XmlReader
                                recipientsReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string>
                                addresses = new System.Collections.Generic.List<string>();
                            while (biwiw(recipientsReader))
                            {
                                if (reader.NodeType ==
                                    System.Xml.XmlNodeType
                                        .Element && recipientsReader.LocalName == "SmtpAddress")
                                {
                                    recipientsReader.Read();
                                    string address = recipientsReader.Value;
                                    addresses.Add(address);
                                }

                                yvdwq(recipientsReader);
                            }

                            item.kzvvj = addresses.ToArray();
                            break;
                        }

                        case "HasAttachment":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string hasAttachment = reader.Value;
                            // Convert.ToBoolean accepts only "true" or "false" in any letter case,
                            // with surrounding whitespace allowed. Any other text throws
                            // FormatException before jryql is set.
                            item.alqlo = System.Convert.ToBoolean(
                                hasAttachment);
                            item.jryql = true;
                            break;
                        }

                        case "Read":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            // Read uses the same steps as HasAttachment: wahcv takes the parsed
                            // value, and jslgx is set only afterwards.
                            string isRead = reader.Value;
                            item.wahcv = System.Convert.ToBoolean(
                                isRead);
                            item.jslgx = true;
                            break;
                        }

                        case "Size":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string size = reader.Value;
                            // Convert.ToInt64 uses the current culture. Non-numeric text throws
                            // FormatException and values outside the long range throw
                            // OverflowException, in both cases before rqmij is set.
                            item.fhuyn = System.Convert.ToInt64(
                                size);
                            item.rqmij = true;
                            break;
                        }

                        case "Id":
                        {
                            // Same steps as ParentId, but the parsed id goes to bfwiy, and
                            // itemIdReader is overwritten again.
                            itemIdReader = czfdu.aflis("Id");
                            item.bfwiy = itemIdReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "Id");
                            break;
                        }

                        case "Sender":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string sender = reader.Value;
                            item.djxgv = sender;
                            break;
                        }

                        case "CreatedTime":
                        {
                            if (reader.IsEmptyElement)
                            {
                                break;
                            }

                            reader.Read();
                            string createdTime = reader.Value;
                            // CreatedTime follows the SentTime and ReceivedTime pattern: the
                            // parsed value goes into gtfgx, then fksqr is set.
                            item.gtfgx = System.Convert.ToDateTime(createdTime);
                            item.fksqr = true;
                            break;
                        }

                        case "ExtendedProperties":
                        {
                            // The extended-properties reader gets its own subtree view, and its
                            // result replaces yytbw as a whole.
                            extendedPropertiesReader = jysjs.eevgy("ExtendedProperties");
                            item.yytbw = extendedPropertiesReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "ExtendedProperties");
                            break;
                        }
                    }
                }

                // yqwke is checked after every node, whether or not its name matched. When it is
                // true, yvdwq is called on the outer reader before mnarx decides whether another
                // pass runs.
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Reads a mailbox element into a zqxxh: MailboxId goes into zrpxn and PrimarySmtpAddress into
    /// itmnp. Any other child name has no effect.
    /// </summary>
    internal class PreviewItemMailboxReader : wmkpm<zqxxh>
    {
        /// <summary>
        /// Uses the same scheme as the other readers: ask kyvmi by type and element name, and
        /// create and register a reader only when none is returned.
        /// </summary>
        public static PreviewItemMailboxReader GetInstance(string elementName)
        {
            PreviewItemMailboxReader instance = kyvmi.pzgoh<PreviewItemMailboxReader>(elementName);
            if (instance == null)
            {
                instance = new PreviewItemMailboxReader(elementName);
                kyvmi.dzxae(instance);
            }

            return instance;
        }

        public PreviewItemMailboxReader(string elementName) : base(elementName)
        {
        }

        public override void acrsd(System.Xml.XmlReader reader, zqxxh item)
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
                    // The negated test sends MailboxId to the else branch. A name other than these
                    // two matches neither branch.
                    if (name != "MailboxId")
                    {
                        if (name == "PrimarySmtpAddress")
                        {
                            // An empty PrimarySmtpAddress leaves itmnp as it was.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string address = reader.Value;
                                item.itmnp = address;
                            }
                        }
                    }
                    else
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string mailboxId = reader.Value;
                            item.zrpxn = mailboxId;
                        }
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Reads one refiner entry into a dmzcv: Name into czvav, Value into ufakh, Count parsed as a
    /// long into lotdm, and Token into jiemi.
    /// </summary>
    internal class SearchRefinerItemReader : wmkpm<dmzcv>
    {
        public static SearchRefinerItemReader GetInstance(string elementName)
        {
            SearchRefinerItemReader instance = kyvmi.pzgoh<SearchRefinerItemReader>(elementName);
            if (instance == null)
            {
                instance = new SearchRefinerItemReader(elementName);
                kyvmi.dzxae(instance);
            }

            return instance;
        }

        public SearchRefinerItemReader(string elementName) : base(elementName)
        {
        }

        public override void acrsd(System.Xml.XmlReader reader, dmzcv item)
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
                    // The nested != tests form a chain: Name, Value and Count are each handled in
                    // an else branch, and Token in the innermost if. For example, a Count child of
                    // "12" passes the first two tests, fails the third, and sets lotdm to 12.
                    if (name != "Name")
                    {
                        if (name != "Value")
                        {
                            if (name != "Count")
                            {
                                if (name == "Token")
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string token = reader.Value;
                                        item.jiemi = token;
                                    }
                                }
                            }
                            else
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string count = reader.Value;
                                    // Count has no presence flag, unlike the values in the preview
                                    // reader. If it is absent or empty, lotdm keeps its prior
                                    // value; text that is not a valid long throws from
                                    // Convert.ToInt64.
                                    item.lotdm = System.Convert.ToInt64(count);
                                }
                            }
                        }
                        else
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                item.ufakh = value;
                            }
                        }
                    }
                    else
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string refinerName = reader.Value;
                            item.czvav = refinerName;
                        }
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Reads per-mailbox statistics into an nbaii: MailboxId into qpsux, DisplayName into alkhy,
    /// and ItemCount and Size as longs into eymkx and dqfaw.
    /// </summary>
    internal class MailboxStatisticsItemReader : wmkpm<nbaii>
    {
        public static MailboxStatisticsItemReader GetInstance(string elementName)
        {
            MailboxStatisticsItemReader instance = kyvmi.pzgoh<MailboxStatisticsItemReader>(elementName);
            if (instance == null)
            {
                instance = new MailboxStatisticsItemReader(elementName);
                kyvmi.dzxae(instance);
            }

            return instance;
        }

        public MailboxStatisticsItemReader(string elementName) : base(elementName)
        {
        }

        public override void acrsd(System.Xml.XmlReader reader, nbaii item)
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
                    // The chain checks MailboxId, DisplayName, ItemCount, then Size. For example,
                    // <ItemCount>3</ItemCount> sets eymkx to 3, and <Size>1024</Size> sets dqfaw
                    // to 1024.
                    if (name != "MailboxId")
                    {
                        if (name != "DisplayName")
                        {
                            if (name != "ItemCount")
                            {
                                if (name == "Size")
                                {
                                    if (!reader.IsEmptyElement)
                                    {
                                        reader.Read();
                                        string size = reader.Value;
                                        item.dqfaw = System.Convert.ToInt64(size);
                                    }
                                }
                            }
                            else
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string itemCount = reader.Value;
                                    item.eymkx = System.Convert.ToInt64(itemCount);
                                }
                            }
                        }
                        else
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string displayName = reader.Value;
                                item.alkhy = displayName;
                            }
                        }
                    }
                    else
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            string mailboxId = reader.Value;
                            item.qpsux = mailboxId;
                        }
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Reads a searchable-mailboxes response into an lsxkh: two lists of child records, plus
    /// whatever the shared zhxsz reader fills.
    /// </summary>
    internal class SearchableMailboxesResponseReader : wmkpm<lsxkh>
    {
        /// <summary>
        /// Created once in the constructor with a null argument and kept for this reader's
        /// lifetime. It receives every element name this class does not handle itself.
        /// </summary>
        private zhxsz baseReader;

        /// <summary>
        /// Refetched through ajpvf.sgbzu for each SearchableMailbox child, so it holds only the
        /// last one used.
        /// </summary>
        private ajpvf searchableMailboxReader;

        /// <summary>
        /// Refetched through gylmg.igznj for each FailedMailbox child, so it holds only the last
        /// one used.
        /// </summary>
        private gylmg failedMailboxReader;

        public static SearchableMailboxesResponseReader GetInstance(string elementName)
        {
            SearchableMailboxesResponseReader instance = kyvmi.pzgoh<SearchableMailboxesResponseReader>(elementName);
            if (instance == null)
            {
                instance = new SearchableMailboxesResponseReader(elementName);
                kyvmi.dzxae(instance);
            }

            return instance;
        }

        public SearchableMailboxesResponseReader(string elementName) : base(elementName)
        {
            // baseReader is assigned here, so it already exists when acrsd first needs it.
            baseReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(System.Xml.XmlReader reader, lsxkh item)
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
                    // This class handles only the two list names. Any other element goes to
                    // baseReader with the same item, so both readers fill one object.
                    if (name == "SearchableMailboxes")
                    {
                        // The list is gathered from a subtree view, so the loop stops at the end
                        // of SearchableMailboxes. Each matching child is parsed from its own
                        // nested subtree.
                        System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                        System.Collections.Generic.List<pddtw>
                            mailboxes = new System.Collections.Generic.List<pddtw>();
                        while (biwiw(mailboxesReader))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element && mailboxesReader.LocalName == "SearchableMailbox")
                            {
                                searchableMailboxReader = ajpvf.sgbzu("SearchableMailbox");
                                // Results are appended in document order; for example, three
                                // SearchableMailbox children give a three-element euobc.
                                mailboxes.Add(searchableMailboxReader.weocm(mailboxesReader.ReadSubtree()));
                                fwmup(reader, "SearchableMailbox");
                            }

                            yvdwq(mailboxesReader);
                        }

                        // An element with no matching children still sets euobc, to a zero-length
                        // array.
                        item.euobc = mailboxes.ToArray();
                    }
                    else if (name == "FailedMailboxes")
                    {
                        System.Xml.XmlReader mailboxesReader = reader.ReadSubtree();
                        System.Collections.Generic.List<xidgg>
                            failedMailboxes = new System.Collections.Generic.List<xidgg>();
                        while (biwiw(mailboxesReader))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                if (mailboxesReader.LocalName == "FailedMailbox")
                                {
                                    // FailedMailbox entries are parsed by a gylmg reader in the
                                    // same way and collected in order.
                                    failedMailboxReader = gylmg.igznj("FailedMailbox");
                                    failedMailboxes.Add(failedMailboxReader.weocm(mailboxesReader.ReadSubtree()));
                                    fwmup(reader,
                                        "FailedMailbox");
                                }
                            }

                            yvdwq(mailboxesReader);
                        }

                        // As with euobc, no matching children gives an empty array, not null.
                        item.sfnac = failedMailboxes.ToArray();
                    }
                    else
                    {
                        // Passing item itself lets the zhxsz reader set the fields of lsxkh it
                        // handles, starting from the outer reader's current node.
                        baseReader.acrsd(reader, item);
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Reads a statistics-search response into an frpof: the MailboxStatisticsSearchResult child
    /// goes into kuzti, and everything else goes through zhxsz.
    /// </summary>
    internal class MailboxStatisticsSearchResponseReader : wmkpm<frpof>
    {
        private zhxsz baseReader;

        private MailboxStatisticsSearchResultReader statisticsResultReader;

        public static MailboxStatisticsSearchResponseReader GetInstance(string elementName)
        {
            MailboxStatisticsSearchResponseReader instance = kyvmi.pzgoh<MailboxStatisticsSearchResponseReader>(elementName);
            if (instance == null)
            {
                instance = new MailboxStatisticsSearchResponseReader(elementName);
                kyvmi.dzxae(instance);
            }

            return instance;
        }

        public MailboxStatisticsSearchResponseReader(string elementName) : base(elementName)
        {
            // As in the other response readers, the base reader is built once here with a null
            // argument.
            baseReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(System.Xml.XmlReader reader, frpof item)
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
                    // Only one result is kept: if this element repeats, each later one overwrites
                    // kuzti.
                    if (reader.LocalName == "MailboxStatisticsSearchResult")
                    {
                        statisticsResultReader = MailboxStatisticsSearchResultReader.GetInstance("MailboxStatisticsSearchResult");
                        item.kuzti = statisticsResultReader.weocm(reader.ReadSubtree());
                        fwmup(reader, "MailboxStatisticsSearchResult");
                    }
                    else
                    {
                        baseReader.acrsd(reader, item);
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Reads one statistics result into an hqdaj: the UserMailbox child goes into pxsuy through
    /// UserMailboxReader, and KeywordStatisticsSearchResult goes into nepju through a vfvzt reader.
    /// </summary>
    internal class MailboxStatisticsSearchResultReader : wmkpm<hqdaj>
    {
        private UserMailboxReader userMailboxReader;

        private vfvzt keywordStatisticsReader;

        public static MailboxStatisticsSearchResultReader GetInstance(string elementName)
        {
            MailboxStatisticsSearchResultReader instance = kyvmi.pzgoh<MailboxStatisticsSearchResultReader>(elementName);
            if (instance == null)
            {
                instance = new MailboxStatisticsSearchResultReader(elementName);
                kyvmi.dzxae(instance);
            }

            return instance;
        }

        public MailboxStatisticsSearchResultReader(string elementName) : base(elementName)
        {
        }

        public override void acrsd(System.Xml.XmlReader reader, hqdaj item)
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
                    // Child names other than these two are passed over without effect.
                    if (name != "UserMailbox")
                    {
                        if (name == "KeywordStatisticsSearchResult")
                        {
                            keywordStatisticsReader = vfvzt.caofm("KeywordStatisticsSearchResult");
                            item.nepju = keywordStatisticsReader.weocm(reader.ReadSubtree());
                            fwmup(reader, "KeywordStatisticsSearchResult");
                        }
                    }
                    else
                    {
                        userMailboxReader = UserMailboxReader.GetInstance("UserMailbox");
                        item.pxsuy = userMailboxReader.weocm(reader.ReadSubtree());
                        fwmup(reader, "UserMailbox");
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Reads a user mailbox element into a vshaa: Id goes into ftifb and IsArchive into rtemh.
    /// </summary>
    internal class UserMailboxReader : wmkpm<vshaa>
    {
        public static UserMailboxReader GetInstance(string elementName)
        {
            UserMailboxReader instance = kyvmi.pzgoh<UserMailboxReader>(elementName);
            if (instance == null)
            {
                instance = new UserMailboxReader(elementName);
                kyvmi.dzxae(instance);
            }

            return instance;
        }

        public UserMailboxReader(string elementName) : base(elementName)
        {
        }

        public override void acrsd(System.Xml.XmlReader reader, vshaa item)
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
                    if (name != "Id")
                    {
                        if (name == "IsArchive")
                        {
                            // Unlike the other readers, this reads with
                            // XmlReader.ReadContentAsBoolean, with no IsEmptyElement check and no
                            // preceding Read(). That method uses XML Schema boolean forms, so "1"
                            // and "0" count as well as "true" and "false".
                            item.rtemh = reader.ReadContentAsBoolean();
                        }
                    }
                    else
                    {
                        // ReadContentAsString returns the text content found from the current
                        // node, without the empty-element guard used elsewhere.
                        item.ftifb = reader.ReadContentAsString();
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }

    /// <summary>
    /// Reads a rule-operation response into a ytjdp: RuleOperationErrors becomes an array of lpqjw
    /// in gsnnx, and any other element is passed to zhxsz.
    /// </summary>
    internal class RuleOperationResponseReader : wmkpm<ytjdp>
    {
        private zhxsz baseReader;

        private worst ruleErrorReader;

        public static RuleOperationResponseReader GetInstance(string elementName)
        {
            RuleOperationResponseReader instance = kyvmi.pzgoh<RuleOperationResponseReader>(elementName);
            if (instance == null)
            {
                instance = new RuleOperationResponseReader(elementName);
                kyvmi.dzxae(instance);
            }

            return instance;
        }

        public RuleOperationResponseReader(string elementName) : base(elementName)
        {
            baseReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(System.Xml.XmlReader reader, ytjdp item)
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
                    if (reader.LocalName == "RuleOperationErrors")
                    {
                        // Each RuleOperationError child is parsed by a worst reader on its own
                        // subtree and appended in order. An empty RuleOperationErrors element
                        // still gives a zero-length array.
                        System.Xml.XmlReader errorsReader = reader.ReadSubtree();
                        System.Collections.Generic.List<lpqjw>
                            errors = new System.Collections.Generic.List<lpqjw>();
                        while (biwiw(errorsReader))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                if (errorsReader.LocalName == "RuleOperationError")
                                {
                                    ruleErrorReader = worst.cvmxn("RuleOperationError");
                                    errors.Add(ruleErrorReader.weocm(errorsReader.ReadSubtree()));
                                    fwmup(reader, "RuleOperationError");
                                }
                            }

                            yvdwq(errorsReader);
                        }

                        item.gsnnx = errors.ToArray();
                    }
                    else
                    {
                        // Unmatched names go to the shared base reader with the same item, as in
                        // the other response readers.
                        baseReader.acrsd(reader, item);
                    }
                }

                // As elsewhere, yqwke is checked after every node to decide whether yvdwq runs
                // before mnarx.
                if (yqwke)
                {
                    yvdwq(reader);
                }
            }
            while (mnarx(reader));
        }
    }
}
