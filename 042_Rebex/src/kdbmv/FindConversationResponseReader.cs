/*
 * Fills an iadvi response from XML. acrsd walks the nodes in a do-while loop and reads the
 * Conversations and HighlightTerms subtrees into arrays, using item readers fetched by name. It
 * parses two integer counts, each with a flag that records the value was present, and passes every
 * other element or attribute to one zhxsz reader. GetOrCreate reuses an instance that kyvmi finds
 * for the element name.
 */
namespace kdbmv
{
    internal class FindConversationResponseReader : wmkpm<iadvi>
    {
        private zhxsz baseReader;
        private rxqsx conversationReader;
        private vdyjj termReader;

        /// <summary>
        /// Asks kyvmi.pzgoh for an instance by element name. Only on a null result does it
        /// construct one, pass it to kyvmi.dzxae, and return it.
        /// </summary>
        public static FindConversationResponseReader GetOrCreate(string elementName)
        {
            var reader = kyvmi.pzgoh<FindConversationResponseReader>(elementName);
            if (reader == null)
            {
                reader = new FindConversationResponseReader(elementName);
                kyvmi.dzxae(reader);
            }
            return reader;
        }

        public FindConversationResponseReader(string elementName) : base(elementName)
        {
            // The fallback reader is fetched once, with a null argument, and is then used for
            // every unmatched node in each acrsd call on this instance.
            this.baseReader = zhxsz.jhuyf(null);
        }

        public override void acrsd(global::System.Xml.XmlReader reader, iadvi response)
        {
            if (this.jxunj(reader))
                this.yvdwq(reader);
            // Because this is a do-while loop, the node the reader sits on after the optional
            // yvdwq step is examined before mnarx is first consulted.
            do
            {
                if (reader.NodeType == global::System.Xml.XmlNodeType.Element || reader.NodeType == global::System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Conversations":
                            // ReadSubtree returns a reader limited to this element and its
                            // descendants, so the inner loop stays inside Conversations.
                            global::System.Xml.XmlReader conversationsReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<lvfir> conversations = new global::System.Collections.Generic.List<lvfir>();
                            while (this.biwiw(conversationsReader))
                            {
                                if (reader.NodeType == global::System.Xml.XmlNodeType.Element)
                                {
                                    if (conversationsReader.LocalName == "Conversation")
                                    {
                                        // A reader is fetched by name for each item. Its weocm
                                        // gets a reader scoped to that single Conversation and
                                        // returns the parsed lvfir.
                                        this.conversationReader = rxqsx.ocpgw("Conversation");
                                        conversations.Add(this.conversationReader.weocm(conversationsReader.ReadSubtree()));
                                        this.fwmup(reader, "Conversation");
                                    }
                                }
                                this.yvdwq(conversationsReader);
                            }
                            // If there are no Conversation children the list stays empty, so uvtth
                            // gets an empty array rather than null.
                            response.uvtth = conversations.ToArray();
                            break;
                        case "HighlightTerms":
                            global::System.Xml.XmlReader termsReader = reader.ReadSubtree();
                            global::System.Collections.Generic.List<hghcx> terms = new global::System.Collections.Generic.List<hghcx>();
                            while (this.biwiw(termsReader))
                            {
                                if (reader.NodeType == global::System.Xml.XmlNodeType.Element)
                                {
                                    if (termsReader.LocalName == "Term")
                                    {
                                        this.termReader = vdyjj.zclxt("Term");
                                        terms.Add(this.termReader.weocm(termsReader.ReadSubtree()));
                                        this.fwmup(reader, "Term");
                                    }
                                }
                                this.yvdwq(termsReader);
                            }
                            response.ergmh = terms.ToArray();
                            break;
                        case "TotalConversationsInView":
                            if (reader.IsEmptyElement) break;
                            // Read moves onto the text child. For
                            // <TotalConversationsInView>42</TotalConversationsInView>, Value is
                            // "42", so qfien becomes 42 and doalc becomes true. Non-numeric text
                            // makes Convert.ToInt32 throw FormatException.
                            reader.Read();
                            string totalText = reader.Value;
                            response.qfien = global::System.Convert.ToInt32(totalText);
                            response.doalc = true;
                            break;
                        case "IndexedOffset":
                            if (reader.IsEmptyElement) break;
                            reader.Read();
                            string offsetText = reader.Value;
                            response.ymajj = global::System.Convert.ToInt32(offsetText);
                            response.rhpnf = true;
                            break;
                        default:
                            this.baseReader.acrsd(reader, response);
                            break;
                    }
                }
                if (this.yqwke)
                    this.yvdwq(reader);
            }
            while (this.mnarx(reader));
        }
    }
}
