/*
 * Fills an OZJ object from an XML reader. Conversations and HighlightTerms children are gathered
 * into arrays by passing each Conversation or Term child to a WRR or UWR reader obtained from
 * GetReader. Two integer counters are read from element text. Every other element or attribute
 * name is passed, with the same target object, to the UA reader held in _item0. GetReader reuses
 * whatever EmbeddedPool.Get returns for a name and only builds and adds a new reader when that
 * lookup gives null.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

using Rebex.Exchange.WebServices;

namespace Rebex.Exchange
{
    class EWR : PA<OZJ>
    {
        /// <summary>
        /// Set once in the constructor with a null name and used for every node name the switch
        /// does not list.
        /// </summary>
        private UA _item0;
        /// <summary>
        /// These two fields are reassigned from GetReader on each Conversation or Term match, so
        /// they only hold the most recently fetched reader.
        /// </summary>
        private WRR _item22;
        private UWR _item21;

        public EWR(string p_name)
            : base(p_name)
        {
            // Fetched here so that it is already non-null when the default branch of Parse first
            // runs.
            _item0 = UA.GetReader(null);
        }

        /// <summary>
        /// Returns the pooled reader registered under p_name, or constructs one, adds it to
        /// EmbeddedPool and returns it when Get finds nothing.
        /// </summary>
        public static EWR GetReader(string p_name)
        {
            EWR t_item = EmbeddedPool.Get<EWR>(p_name);
            if (t_item == null)
            {
                t_item = new EWR(p_name);
                EmbeddedPool.Add(t_item);
            }
            return t_item;
        }

        /// <summary>
        /// The do...while looks at the node the reader is on before advancing, so the node current
        /// at entry is itself dispatched; the loop ends when ReadNext returns false.
        /// </summary>
        public override void Parse(XmlReader p_reader, OZJ p_obj)
        {
            // The if covers only the FastSkip call; the do loop below runs whether or not the
            // schema check matched.
            if (CheckSchemaMatch(p_reader))
                FastSkip(p_reader);

                do
                {
                    // Elements and attributes are dispatched alike by local name; text, whitespace
                    // and end tags fall through to the skip step.
                    if (p_reader.NodeType == XmlNodeType.Element || p_reader.NodeType == XmlNodeType.Attribute)
                    {
                        switch (p_reader.LocalName)
                        {
                            case "Conversations":
                                {
                                    // The subtree reader is bounded to the Conversations element,
                                    // so the inner loop stops at its end instead of running on
                                    // into sibling elements.
                                    var r = p_reader.ReadSubtree();
                                    // A new list is created on each match, so a second
                                    // Conversations element replaces the earlier array rather than
                                    // extending it; with no Conversation child the property
                                    // becomes an empty array, not null.
                                    var conv = new List<GZJ>();
                                    while (ReadNode(r))
                                    {
                                        if (p_reader.NodeType == XmlNodeType.Element)
                                        {
                                            switch (r.LocalName)
                                            {
                                                case "Conversation":
                                                    _item22 = WRR.GetReader("Conversation");
                                                    // Each Conversation gets its own subtree reader, and
                                                    // the resulting GZJ values are appended in document
                                                    // order.
                                                    conv.Add(_item22.Parse(r.ReadSubtree()));
                                                    SkipElement(p_reader, "Conversation");
                                                    break;
                                            }
                                        }
                                        FastSkip(r);
                                    }
                                    p_obj.Conversations = conv.ToArray();
                                    break;
                                }
                            case "HighlightTerms":
                                {
                                    var r = p_reader.ReadSubtree();
                                    // Same pattern as Conversations: a fresh list per
                                    // HighlightTerms element, Term children only, giving an empty
                                    // array when there are none.
                                    var highlightTerms = new List<LZJ>();
                                    while (ReadNode(r))
                                    {
                                        if (p_reader.NodeType == XmlNodeType.Element)
                                        {
                                            switch (r.LocalName)
                                            {
                                                case "Term":
                                                    _item21 = UWR.GetReader("Term");
                                                    highlightTerms.Add(_item21.Parse(r.ReadSubtree()));
                                                    SkipElement(p_reader, "Term");
                                                    break;
                                            }
                                        }
                                        FastSkip(r);
                                    }
                                    p_obj.HighlightTerms = highlightTerms.ToArray();
                                    break;
                                }
                            // A self-closing element is skipped, leaving the counter and its
                            // Specified flag untouched. Otherwise Read moves onto the text and
                            // Convert.ToInt32 parses it: "25" gives 25. For an open-and-close pair
                            // with no text, the reader lands on the end tag and Value is empty,
                            // which throws FormatException. Numbers outside the Int32 range throw
                            // OverflowException.
                            case "TotalConversationsInView":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var totalLen = p_reader.Value;
                                    p_obj.TotalConversationsInView = Convert.ToInt32(totalLen);
                                    // The flag is set only after the conversion succeeds, so it
                                    // marks a value that was really read, including an explicit 0.
                                    p_obj.TotalConversationsInViewSpecified = true;
                                }
                                    break;
                            // Follows the same empty-element and conversion rules as
                            // TotalConversationsInView.
                            case "IndexedOffset":
                                if (!p_reader.IsEmptyElement)
                                {
                                    p_reader.Read();
                                    var index = p_reader.Value;
                                    p_obj.IndexedOffset = Convert.ToInt32(index);
                                    p_obj.IndexedOffsetSpecified = true;
                                }
                                    break;
                            // Unlisted names go to _item0 with the same p_obj, so both readers
                            // write into one object.
                            default:
                                        _item0.Parse(p_reader, p_obj);
                                        break;
                        }
                    }
                    if (SchemaMatched)
                        FastSkip(p_reader);
                }
                while (ReadNext(p_reader));
        }

    }
}
