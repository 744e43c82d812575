/*
 * Fills a tjdws from XML. "ConversationId" is parsed by a czfdu from a subtree reader into
 * target.jppnq, and "SyncState" text is Base64-decoded into target.mmqhm; other names are ignored.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    internal class iexzr : wmkpm<tjdws>
    {
        private czfdu conversationIdSerializer;

        public static iexzr orwtu(string elementName)
        {
            iexzr created;
            iexzr instance;

            instance = kyvmi.pzgoh<iexzr>(elementName);
            if (instance == null) {
                created = new iexzr(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public iexzr(string elementName)
            : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, tjdws target)
        {
            bool advance;

            advance = this.jxunj(reader);
            if (advance) {
                this.yvdwq(reader);
            }

            do {
                if (reader.NodeType == XmlNodeType.Element
                    || reader.NodeType == XmlNodeType.Attribute)
                {
                    string name;

                    name = reader.LocalName;
                    if (name == "ConversationId") {
                        // A czfdu is fetched by name on each ConversationId occurrence and kept in
                        // the field; a repeated element replaces jppnq.
                        this.conversationIdSerializer = czfdu.aflis("ConversationId");
                        target.jppnq = this.conversationIdSerializer.weocm(reader.ReadSubtree());
                        this.fwmup(reader, "ConversationId");
                    }
                    else {
                        if (name == "SyncState") {
                            // Convert.FromBase64String turns "AQI=" into the bytes {1, 2}.
                            // <SyncState></SyncState> yields an empty array because the reader
                            // lands on the end tag with an empty Value. <SyncState/> leaves mmqhm
                            // unchanged, and malformed Base64 throws FormatException.
                            if (reader.IsEmptyElement == false) {
                                reader.Read();
                                string text = reader.Value;
                                target.mmqhm = System.Convert.FromBase64String(text);
                            }
                        }
                    }
                }

                if (this.yqwke) {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
