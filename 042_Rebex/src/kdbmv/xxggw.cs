/*
 * Fills a zbtun from XML. Each element or attribute name is dispatched first on its length and
 * then, where two names share a length, on its second character; an exact string comparison
 * confirms the match. Integer and date values are parsed with Convert, and each is paired with a
 * boolean on target that is raised only after parsing succeeds. "MinimumSuggestionQuality" goes
 * through skonn.xproa, "DetailedSuggestionsWindow" is parsed by a kstgj from a subtree reader, and
 * "GlobalObjectId" is copied as text.
 */
namespace kdbmv
{
    using System;
    using System.Xml;

    internal class xxggw : wmkpm<zbtun>
    {
        private kstgj suggestionsWindowSerializer;

        public static xxggw xetsn(string elementName)
        {
            xxggw created;
            xxggw instance;

            instance = kyvmi.pzgoh<xxggw>(elementName);
            if (instance == null) {
                created = new xxggw(elementName);
                kyvmi.dzxae(created);
                instance = created;
            }

            return instance;
        }

        public xxggw(string elementName)
            : base(elementName)
        {
        }

        public override void acrsd(XmlReader reader, zbtun target)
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
                    // The length switch only narrows candidates. "GoodThreshold" has 13 characters
                    // and lands in case 13, but any other 13-character name reaches the same case,
                    // fails the equality test and is ignored.
                    if (name != null) {
                        int length = name.Length;
                        switch (length) {
                        case 24:
                            // Both 24-character names start with 'M', so index 1 separates them:
                            // 'e' for MeetingDurationInMinutes and 'i' for
                            // MinimumSuggestionQuality.
                            switch (name[1]) {
                            case 'e':
                                if (name == "MeetingDurationInMinutes") {
                                    // An empty element leaves both nlczk and vkbqy untouched.
                                    // <MeetingDurationInMinutes></MeetingDurationInMinutes> hands
                                    // Convert.ToInt32 an empty string, which throws
                                    // FormatException before vkbqy is set.
                                    if (reader.IsEmptyElement == false) {
                                        reader.Read();
                                        string text = reader.Value;
                                        target.nlczk = System.Convert.ToInt32(text);
                                        target.vkbqy = true;
                                    }
                                }

                                break;
                            case 'i':
                                if (name == "MinimumSuggestionQuality") {
                                    if (reader.IsEmptyElement == false) {
                                        reader.Read();
                                        string text = reader.Value;
                                        // zcwtp is raised only after skonn.xproa returns, so the
                                        // flag is set exactly when auecy has been assigned from
                                        // this element.
                                        target.auecy = skonn.xproa(text);
                                        target.zcwtp = true;
                                    }
                                }

                                break;
                            }

                            break;
                        case 13:
                            if (name == "GoodThreshold") {
                                if (reader.IsEmptyElement == false) {
                                    reader.Read();
                                    string text = reader.Value;
                                    // Convert.ToInt32 throws OverflowException for a value such as
                                    // "3000000000" and FormatException for "1.5"; in both cases
                                    // dmcdv is not set.
                                    target.hldtp = System.Convert.ToInt32(text);
                                    target.dmcdv = true;
                                }
                            }

                            break;
                        case 19:
                            if (name == "MaximumResultsByDay") {
                                if (reader.IsEmptyElement == false) {
                                    reader.Read();
                                    string text = reader.Value;
                                    target.wfamh = System.Convert.ToInt32(text);
                                    target.qxgag = true;
                                }
                            }

                            break;
                        case 30:
                            // At 30 characters this is the longest name handled, and it is the
                            // only candidate for its length case.
                            if (name == "MaximumNonWorkHourResultsByDay") {
                                if (reader.IsEmptyElement == false) {
                                    reader.Read();
                                    string text = reader.Value;
                                    target.cuvoq = System.Convert.ToInt32(text);
                                    target.jrpmt = true;
                                }
                            }

                            break;
                        case 25:
                            if (name == "DetailedSuggestionsWindow") {
                                // The kstgj is fetched by name for each occurrence and stored, and
                                // ReadSubtree limits its reading to the DetailedSuggestionsWindow
                                // element and its descendants.
                                this.suggestionsWindowSerializer = kstgj.slbpq("DetailedSuggestionsWindow");
                                target.ylfbm = this.suggestionsWindowSerializer.weocm(reader.ReadSubtree());
                                this.fwmup(reader, "DetailedSuggestionsWindow");
                            }

                            break;
                        case 18:
                            if (name == "CurrentMeetingTime") {
                                if (reader.IsEmptyElement == false) {
                                    reader.Read();
                                    string text = reader.Value;
                                    // Convert.ToDateTime parses with the current culture, so the
                                    // accepted formats depend on the thread's culture settings.
                                    // pnopq is raised only after parsing returns.
                                    target.ardnv = System.Convert.ToDateTime(text);
                                    target.pnopq = true;
                                }
                            }

                            break;
                        case 14:
                            if (name == "GlobalObjectId") {
                                if (reader.IsEmptyElement == false) {
                                    reader.Read();
                                    string text = reader.Value;
                                    // The identifier is stored as raw text without conversion and,
                                    // unlike the numeric fields, has no companion flag.
                                    target.ghveu = text;
                                }
                            }

                            break;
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
