/*
 * Fills a wllxh from one XML element that carries counts, a result type and six repeated groups.
 * Scalar children are read from their text node and converted: ItemCount, Size and PageItemSize to
 * Int64, PageItemCount to Int32, and ResultType through hsgsb.pgzsd. Each container
 * (SearchQueries, KeywordStats, Items, FailedMailboxes, Refiners, MailboxStats) is read through
 * its own subtree reader. Every matching child is handed to the parser type for that child, and
 * the results are stored as an array on the target. Parser instances come from static factories
 * that first ask tjugs.dcvcu for one keyed by element name, and otherwise create one and pass it
 * to tjugs.bxkbt.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin
{
    internal class iagou : dlzjm<wllxh>
    {
        /// <summary>
        /// Each of these six fields is reassigned from its factory whenever a matching child
        /// element is met, and none is read before that assignment. Their earlier values therefore
        /// have no effect on parsing.
        /// </summary>
        private ljqkt mailboxQueryParser;
        private pfobo keywordStatParser;
        private tgsax previewItemParser;
        private aspfg failedMailboxParser;
        private ptuba refinerParser;
        private glwoc mailboxStatParser;

        /// <summary>
        /// Returns the iagou that tjugs.dcvcu yields for elementName. If that is null, a new one is
        /// constructed and given to tjugs.bxkbt before it is returned.
        /// </summary>
        public static iagou tdwak(string elementName)
        {
            var instance = tjugs.dcvcu<iagou>(elementName);
            if (instance == null)
            {
                instance = new iagou(elementName);
                tjugs.bxkbt(instance);
            }

            return instance;
        }

        public iagou(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// lbfyj decides whether kauyc runs before the loop. The do/while then handles the current
        /// node before xjgse is first asked whether to continue, and kauyc runs again after a node
        /// only while tmjpg is true.
        /// </summary>
        public override void pnnag(XmlReader reader, wllxh target)
        {
            bool continueReading = lbfyj(reader);
            if (continueReading)
                kauyc(reader);
            do
            {
                // Element and attribute nodes are both dispatched by LocalName, which ignores
                // prefixes and namespaces. Names that differ only in case match no case and leave
                // the target untouched.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SearchQueries":
                            // ReadSubtree limits reading to SearchQueries and its descendants.
                            // Because the loop works on that subtree reader with rzhry and kauyc,
                            // it cannot read past the container's end tag.
                            XmlReader subTreeReaderSearchQueriesSearchQueries =
                                reader.ReadSubtree();
                            var listSearchQueriesSearchQueries =
                                new List<qwbxp>();
                            while (rzhry(subTreeReaderSearchQueriesSearchQueries))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderSearchQueriesSearchQueries.LocalName)
                                    {
                                        case "MailboxQuery":
                                            mailboxQueryParser = ljqkt.zmwmo("MailboxQuery");
                                            // Each MailboxQuery child is parsed by the ljqkt on a
                                            // subtree of its own, and the result is appended in
                                            // document order.
                                            listSearchQueriesSearchQueries.Add(mailboxQueryParser.wfwje(subTreeReaderSearchQueriesSearchQueries.ReadSubtree()));
                                            bhzob(reader, "MailboxQuery");
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderSearchQueriesSearchQueries);
                            }

                            // The array replaces mrzwd outright, so a second SearchQueries element
                            // would overwrite the first one's queries instead of adding to them.
                            target.mrzwd =
                                listSearchQueriesSearchQueries.ToArray();
                            break;
                        case "ResultType":
                            // A self-closing ResultType leaves ywqpr unchanged; otherwise the text
                            // after the start tag is converted by hsgsb.pgzsd.
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueResultType = reader.Value;
                            target.ywqpr = hsgsb.pgzsd(valueResultType);
                            break;
                        case "ItemCount":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueItemCount = reader.Value;
                            // Convert.ToInt64 parses with the current culture, so "1048576"
                            // becomes 1048576. Empty or non-numeric text throws FormatException
                            // and stops the parse.
                            target.xziqb = Convert.ToInt64(valueItemCount);
                            break;
                        case "Size":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valueSize = reader.Value;
                            // Size shares ItemCount's Int64 range, so values up to
                            // 9223372036854775807 are accepted.
                            target.ykekp = Convert.ToInt64(valueSize);
                            break;
                        case "PageItemCount":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valuePageItemCount = reader.Value;
                            // PageItemCount is the only count read as an Int32. "2147483647" fits,
                            // but "3000000000" throws OverflowException even though the same text
                            // is valid for ItemCount.
                            target.lhuob = Convert.ToInt32(valuePageItemCount);
                            break;
                        case "PageItemSize":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            var valuePageItemSize = reader.Value;
                            target.cycsw = Convert.ToInt64(valuePageItemSize);
                            break;
                        case "KeywordStats":
                            XmlReader subTreeReaderKeywordStatsKeywordStats =
                                reader.ReadSubtree();
                            var listKeywordStatsKeywordStats =
                                new List<vqdur>();
                            while (rzhry(subTreeReaderKeywordStatsKeywordStats))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderKeywordStatsKeywordStats.LocalName)
                                    {
                                        case "KeywordStat":
                                            keywordStatParser = pfobo.iavgd("KeywordStat");
                                            listKeywordStatsKeywordStats.Add(keywordStatParser.wfwje(subTreeReaderKeywordStatsKeywordStats.ReadSubtree()));
                                            bhzob(reader, "KeywordStat");
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderKeywordStatsKeywordStats);
                            }

                            // An empty KeywordStats container yields a zero-length array, so nlrww
                            // is not null whenever the element appeared.
                            target.nlrww =
                                listKeywordStatsKeywordStats.ToArray();
                            break;
                        case "Items":
                            XmlReader subTreeReaderItemsItems =
                                reader.ReadSubtree();
                            var listItemsItems =
                                new List<vcrer>();
                            while (rzhry(subTreeReaderItemsItems))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderItemsItems.LocalName)
                                    {
                                        case "SearchPreviewItem":
                                            previewItemParser = tgsax.tsvcx("SearchPreviewItem");
                                            // Each SearchPreviewItem is parsed into a vcrer by
                                            // tgsax, whose own pnnag reads the item's identifiers,
                                            // recipients, times and flags.
                                            listItemsItems.Add(previewItemParser.wfwje(subTreeReaderItemsItems.ReadSubtree()));
                                            bhzob(reader, "SearchPreviewItem");
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderItemsItems);
                            }

                            // The order of doqoh follows the order of the SearchPreviewItem
                            // elements in the document.
                            target.doqoh =
                                listItemsItems.ToArray();
                            break;
                        case "FailedMailboxes":
                            XmlReader subTreeReaderFailedMailboxesFailedMailboxes =
                                reader.ReadSubtree();
                            var listFailedMailboxesFailedMailboxes =
                                new List<ztcte>();
                            while (rzhry(subTreeReaderFailedMailboxesFailedMailboxes))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderFailedMailboxesFailedMailboxes.LocalName)
                                    {
                                        case "FailedMailbox":
                                            failedMailboxParser = aspfg.gazrp("FailedMailbox");
                                            // FailedMailbox children are converted by the aspfg
                                            // parser from aspfg.gazrp. The list only grows, so
                                            // duplicates in the XML give duplicate entries.
                                            listFailedMailboxesFailedMailboxes.Add(failedMailboxParser.wfwje(subTreeReaderFailedMailboxesFailedMailboxes.ReadSubtree()));
                                            bhzob(reader, "FailedMailbox");
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderFailedMailboxesFailedMailboxes);
                            }

                            target.nehut =
                                listFailedMailboxesFailedMailboxes.ToArray();
                            break;
                        case "Refiners":
                            XmlReader subTreeReaderRefinersRefiners =
                                reader.ReadSubtree();
                            var listRefinersRefiners =
                                new List<ivnks>();
                            while (rzhry(subTreeReaderRefinersRefiners))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderRefinersRefiners.LocalName)
                                    {
                                        case "Refiner":
                                            refinerParser = ptuba.olsug("Refiner");
                                            // Refiner elements are parsed by ptuba; children of
                                            // Refiners with other names add nothing to iozic.
                                            listRefinersRefiners.Add(refinerParser.wfwje(subTreeReaderRefinersRefiners.ReadSubtree()));
                                            bhzob(reader, "Refiner");
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderRefinersRefiners);
                            }

                            target.iozic = listRefinersRefiners.ToArray();
                            break;
                        case "MailboxStats":
                            XmlReader subTreeReaderMailboxStatsMailboxStats =
                                reader.ReadSubtree();
                            var listMailboxStatsMailboxStats =
                                new List<yzmjk>();
                            while (rzhry(subTreeReaderMailboxStatsMailboxStats))
                            {
                                if (reader.NodeType == XmlNodeType.Element)
                                {
                                    switch (subTreeReaderMailboxStatsMailboxStats.LocalName)
                                    {
                                        case "MailboxStat":
                                            mailboxStatParser = glwoc.gdvsz("MailboxStat");
                                            // MailboxStat children become yzmjk values through
                                            // glwoc and are collected the same way as the other
                                            // five groups.
                                            listMailboxStatsMailboxStats.Add(mailboxStatParser.wfwje(subTreeReaderMailboxStatsMailboxStats.ReadSubtree()));
                                            bhzob(reader, "MailboxStat");
                                            break;
                                    }
                                }

                                kauyc(subTreeReaderMailboxStatsMailboxStats);
                            }

                            target.wwnwm =
                                listMailboxStatsMailboxStats.ToArray();
                            break;
                    }
                }

                // When tmjpg is true, kauyc is called on the outer reader before xjgse is
                // consulted. By then, any container case has finished with its subtree reader.
                if (tmjpg)
                    kauyc(reader);
            } while (xjgse(reader));
        }
    }
}
