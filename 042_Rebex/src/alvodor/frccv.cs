/*
 * Fills a kqkeh object from XML. The Conversations and HighlightTerms lists are each read through
 * a subtree reader, and every Conversation or Term child is parsed by its own parser and collected
 * into an array. Two integer counters are read together with presence flags. Every other element
 * goes to an edwcc parser created once in the constructor.
 */
namespace alvodor {
    using System.Xml;
    using System.Collections.Generic;
    using System;

    internal class frccv : loqhh<kqkeh> {
        /// <summary>
        /// Created once per instance with edwcc.xcolc(null) and reused for every unmatched node in
        /// every call.
        /// </summary>
        private edwcc baseParser;
        /// <summary>
        /// Reassigned from aokph.kdlkt on each Conversation element, so it holds the parser of the
        /// last one read.
        /// </summary>
        private aokph conversationParser;
        private vceia termParser;

        public static frccv coujw(string p0) {
            frccv @as = nddso.peips<frccv>(p0);
            if (@as == null) {
                @as = new frccv(p0);
                nddso.qovip(@as);
            }

            return @as;
        }

        public frccv(string p0) : base(p0) {
            baseParser = edwcc.xcolc(null);
        }

        public override void uyzam(XmlReader p0, kqkeh p1) {
            if (qqgqu(p0)) {
                uzcoh(p0);
            }

            do {
                if (p0.NodeType == XmlNodeType.Element
                    || p0.NodeType == XmlNodeType.Attribute) {
                    switch (p0.LocalName) {
                        case "Conversations": {
                                // The inner loop walks conversationsReader, which covers only this
                                // element and its descendants, calling stmtu before each pass and
                                // uzcoh after it. Child names other than Conversation are skipped
                                // with no effect.
                                var conversationsReader = p0.ReadSubtree();
                                var conversations = new List<xnpuc>();
                                while (stmtu(conversationsReader)) {
                                    if (p0.NodeType == XmlNodeType.Element) {
                                        switch (conversationsReader.LocalName) {
                                            case "Conversation": {
                                                    conversationParser = aokph.kdlkt("Conversation");
                                                    conversations.Add(conversationParser.vccpr(conversationsReader.ReadSubtree()));
                                                    uugem(p0, "Conversation");
                                                    break;
                                                }
                                        }
                                    }

                                    uzcoh(conversationsReader);
                                }

                                // The new array replaces whatever whwcy held. A Conversations
                                // element with no Conversation children yields an empty array, not
                                // null.
                                p1.whwcy = conversations.ToArray();

                                break;
                            }

                        case "HighlightTerms": {
                                var termsReader = p0.ReadSubtree();
                                var terms = new List<jxnro>();
                                while (stmtu(termsReader)) {
                                    if (p0.NodeType == XmlNodeType.Element) {
                                        switch (termsReader.LocalName) {
                                            case "Term": {
                                                    termParser = vceia.zmsgp("Term");
                                                    terms.Add(termParser.vccpr(termsReader.ReadSubtree()));
                                                    uugem(p0, "Term");
                                                    break;
                                                }
                                        }
                                    }

                                    uzcoh(termsReader);
                                }

                                p1.xmyhp = terms.ToArray();

                                break;
                            }

                        case "TotalConversationsInView": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var totalConversations = p0.Value;
                                // Convert.ToInt32 takes an optional sign and decimal digits, so
                                // <TotalConversationsInView>25</TotalConversationsInView> stores
                                // 25 and sets dbxai. Text outside the Int32 range, such as
                                // 3000000000, throws OverflowException, and non-numeric text
                                // throws FormatException; in both cases this happens before the
                                // flag is set.
                                p1.qrcpg = Convert.ToInt32(totalConversations);
                                p1.dbxai = true;
                                break;
                            }

                        case "IndexedOffset": {
                                if (p0.IsEmptyElement) {
                                    break;
                                }

                                p0.Read();
                                var indexedOffset = p0.Value;
                                p1.bledc = Convert.ToInt32(indexedOffset);
                                p1.vvija = true;
                                break;
                            }

                        // Any element or attribute not listed above is passed, with the same
                        // reader and target, to the shared base parser.
                        default: {
                                baseParser.uyzam(p0, p1);
                                break;
                            }
                    }
                }

                if (ibdvv) {
                    uzcoh(p0);
                }
            }
            while (ovvrv(p0));
        }
    }
}
