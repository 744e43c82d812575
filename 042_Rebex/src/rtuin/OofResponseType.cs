/*
 * Builds object graphs from XML: each class reads one element type and fills a target of its own
 * type from an XmlReader. Each class is obtained through a static factory. The factory returns
 * whatever tjugs.dcvcu finds for that type and element name; otherwise it constructs a new
 * instance and hands it to tjugs.bxkbt. Each pnnag override walks nodes in a do-while loop driven
 * by the base members lbfyj, kauyc, tmjpg and xjgse. Leaf text is converted with System.Convert or
 * a static parse helper, and nested elements are handed to another class's wfwje over
 * reader.ReadSubtree(). The nesting runs ulcoo to cfbsa to dwnup to the four conflict readers, and
 * separately lndax to ovhov; the conflict readers send names they do not list to a shared zcuti.
 */
using System;
using System.Xml;
namespace rtuin
{
    /// <summary>
    /// Fills a jwizo-free jtwsx target: OofState and ExternalAudience are leaf text parsed by
    /// ocquf.tmdkj and bspmo.uhngh, while Duration, InternalReply and ExternalReply are nested
    /// elements read by anvjl and tecmx. Names not listed fall to the default branch and leave the
    /// target untouched.
    /// </summary>
    internal class lydax : dlzjm<jtwsx>
    {
        /// <summary>
        /// Holds the anvjl last fetched for a Duration child. It is reassigned from the factory
        /// each time that child appears and is never set in the constructor, so it stays null until
        /// the first Duration is read.
        /// </summary>
        private anvjl durationSerializer;
        /// <summary>
        /// Shared by both reply branches. Each branch replaces it with the tecmx looked up under
        /// its own element name before use, so after a call it holds whichever reply reader ran
        /// last.
        /// </summary>
        private tecmx replySerializer;
        /// <summary>
        /// Returns what tjugs.dcvcu yields for this element name when that is non-null. Otherwise
        /// it constructs a new lydax, passes it to tjugs.bxkbt, and returns that new instance.
        /// </summary>
        public static lydax sapsv(string elementName)
        {
            lydax cached = tjugs.dcvcu<lydax>(elementName);
            if (cached != null)
                return cached;
            lydax created = new lydax(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public lydax(string elementName) : base(elementName)
        {
        }
        /// <summary>
        /// lbfyj is tested once before the loop, and kauyc is called only if it returns true.
        /// Because the body is a do-while, the current node is examined at least once before xjgse
        /// is first consulted. Each pass ends with kauyc when tmjpg is set.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader reader, jtwsx target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                // Only element and attribute nodes are dispatched by name; text, whitespace and
                // end-tag nodes go straight to the conditional kauyc at the bottom of the pass.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string stateText;
                    switch (reader.LocalName)
                    {
                        case "OofState":
                            // A self-closing OofState has no child node, so sqnvb keeps its
                            // previous value. Otherwise Read moves onto the child node, and that
                            // node's raw Value is what ocquf.tmdkj receives.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                stateText = reader.Value;
                                target.sqnvb = ocquf.tmdkj(stateText);
                            }
                            break;
                        case "ExternalAudience":
                            // Follows the same pattern as OofState: the element is skipped when
                            // self-closing; otherwise the first child node's Value goes through
                            // bspmo.uhngh into eolpf.
                            if (!reader.IsEmptyElement)
                            {
                                string audienceText;
                                reader.Read();
                                audienceText = reader.Value;
                                target.eolpf = bspmo.uhngh(audienceText);
                            }
                            break;
                        case "Duration":
                            // The subtree reader limits anvjl to Duration and its descendants.
                            // Afterwards bhzob is called on the outer reader with the same element
                            // name, which is the pattern every nested single element in this file
                            // follows.
                            durationSerializer = anvjl.ufckj("Duration");
                            target.vymfr = durationSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Duration");
                            break;
                        case "InternalReply":
                            // Both reply elements use tecmx but look it up under different names,
                            // InternalReply here and ExternalReply below, with the results stored
                            // in fswop and cxsah respectively.
                            replySerializer = tecmx.lfxmu("InternalReply");
                            target.fswop = replySerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "InternalReply");
                            break;
                        case "ExternalReply":
                            replySerializer = tecmx.lfxmu("ExternalReply");
                            target.cxsah = replySerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ExternalReply");
                            break;
                        default:
                            break;
                    }
                }
                // When tmjpg is false, kauyc is not called here, and only xjgse is evaluated
                // before the next pass.
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Derives from jwizo rather than dlzjm&lt;T&gt; and has no pnnag override. It serves as the
    /// shared fallback that the conflict readers call for child names they do not list.
    /// </summary>
    internal class zcuti : jwizo
    {
        /// <summary>
        /// Uses the same lookup-then-register factory as the other classes, keyed on elementName;
        /// the conflict readers always call it with null.
        /// </summary>
        public static zcuti zwmeo(string elementName)
        {
            zcuti cached = tjugs.dcvcu<zcuti>(elementName);
            if (cached != null)
                return cached;
            zcuti created = new zcuti(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public zcuti(string elementName) : base(elementName)
        {
        }
        /// <summary>
        /// Runs the same lbfyj, kauyc, tmjpg and xjgse loop as the pnnag methods but never inspects
        /// node names or writes to target, so whatever it walks leaves the mdgoi unchanged. It uses
        /// the caller's own reader, so the caller's loop resumes wherever this loop stopped.
        /// </summary>
        public void xindf(System.Xml.XmlReader reader, mdgoi target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills a pbpcs with four integer counts; every other element name goes to baseSerializer.
    /// Because target is passed where xindf expects an mdgoi, a pbpcs must be usable as an mdgoi.
    /// </summary>
    internal class wistw : dlzjm<pbpcs>
    {
        /// <summary>
        /// Fetched once in the constructor, whereas the nested readers elsewhere in this file are
        /// fetched each time their element appears.
        /// </summary>
        private zcuti baseSerializer;
        public static wistw jfepw(string elementName)
        {
            wistw cached = tjugs.dcvcu<wistw>(elementName);
            if (cached != null)
                return cached;
            wistw created = new wistw(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public wistw(string elementName) : base(elementName)
        {
            // The fallback is requested with a null name, so any zcuti constructed and handed to
            // bxkbt at this point carries a null element name.
            baseSerializer = zcuti.zwmeo(null);
        }
        public override void pnnag(System.Xml.XmlReader reader, pbpcs target)
        {
            // Uses the same entry step and loop shape as lydax.pnnag, with four integer leaves
            // instead of nested elements.
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string membersText, availableText, conflictText, noDataText;
                    switch (reader.LocalName)
                    {
                        // Each count goes through Convert.ToInt32, which parses with the current
                        // culture and throws FormatException for non-numeric text and
                        // OverflowException outside Int32 range. For example, a NumberOfMembers
                        // element containing 12 sets uqstu to 12, while a self-closing one leaves
                        // uqstu unchanged.
                        case "NumberOfMembers":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                membersText = reader.Value;
                                target.uqstu = System.Convert.ToInt32(membersText);
                            }
                            break;
                        case "NumberOfMembersAvailable":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                availableText = reader.Value;
                                target.boqgq = System.Convert.ToInt32(availableText);
                            }
                            break;
                        case "NumberOfMembersWithConflict":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                conflictText = reader.Value;
                                target.njvgx = System.Convert.ToInt32(conflictText);
                            }
                            break;
                        case "NumberOfMembersWithNoData":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                noDataText = reader.Value;
                                target.mvraj = System.Convert.ToInt32(noDataText);
                            }
                            break;
                        default:
                            // Names other than the four counts are passed to the shared zcuti on
                            // the same reader. Since xindf reads no values, such elements add
                            // nothing to the target.
                            baseSerializer.xindf(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills an sscvk whose only field read here is BusyType, parsed by fhjqd.ytbfa; every other
    /// name goes to the shared zcuti fallback, as in the other conflict readers.
    /// </summary>
    internal class atjff : dlzjm<sscvk>
    {
        private zcuti baseSerializer;
        public static atjff dkdbr(string elementName)
        {
            atjff cached = tjugs.dcvcu<atjff>(elementName);
            if (cached != null)
                return cached;
            atjff created = new atjff(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public atjff(string elementName) : base(elementName)
        {
            // Obtains the same null-named fallback that wistw, ezlpj and pgisq request.
            baseSerializer = zcuti.zwmeo(null);
        }
        public override void pnnag(System.Xml.XmlReader reader, sscvk target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string busyText;
                    switch (reader.LocalName)
                    {
                        case "BusyType":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                busyText = reader.Value;
                                // The child node's raw Value is passed to fhjqd.ytbfa unchanged,
                                // so any trimming or validation rests with that helper.
                                target.adssv = fhjqd.ytbfa(busyText);
                            }
                            break;
                        default:
                            baseSerializer.xindf(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Has no named cases: every element or attribute node is sent straight to the zcuti fallback,
    /// so its pnnag sets no field on the ppgru.
    /// </summary>
    internal class ezlpj : dlzjm<ppgru>
    {
        private zcuti baseSerializer;
        public static ezlpj auqbp(string elementName)
        {
            ezlpj cached = tjugs.dcvcu<ezlpj>(elementName);
            if (cached != null)
                return cached;
            ezlpj created = new ezlpj(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public ezlpj(string elementName) : base(elementName)
        {
            baseSerializer = zcuti.zwmeo(null);
        }
        public override void pnnag(System.Xml.XmlReader reader, ppgru target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            baseSerializer.xindf(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Has the same shape as ezlpj but for yjxqc: the switch has only a default branch, so pnnag
    /// delegates each element to zcuti.xindf and assigns nothing itself.
    /// </summary>
    internal class pgisq : dlzjm<yjxqc>
    {
        private zcuti baseSerializer;
        public static pgisq swhgv(string elementName)
        {
            pgisq cached = tjugs.dcvcu<pgisq>(elementName);
            if (cached != null)
                return cached;
            pgisq created = new pgisq(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public pgisq(string elementName) : base(elementName)
        {
            baseSerializer = zcuti.zwmeo(null);
        }
        public override void pnnag(System.Xml.XmlReader reader, yjxqc target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        default:
                            baseSerializer.xindf(reader, target);
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills an fksml: three leaf values are parsed in place, and AttendeeConflictDataArray becomes
    /// an mdgoi array whose entries are built by one of four conflict readers chosen by child
    /// element name.
    /// </summary>
    internal class dwnup : dlzjm<fksml>
    {
        /// <summary>
        /// Each of these four fields is set from its factory when a matching child appears in the
        /// conflict array, overwriting any earlier value; all are null until then, because the
        /// constructor is empty.
        /// </summary>
        private wistw groupSerializer;
        private ezlpj tooBigGroupSerializer;
        private pgisq unknownSerializer;
        private atjff individualSerializer;
        public static dwnup kjniv(string elementName)
        {
            dwnup cached = tjugs.dcvcu<dwnup>(elementName);
            if (cached != null)
                return cached;
            dwnup created = new dwnup(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public dwnup(string elementName) : base(elementName)
        {
        }
        public override void pnnag(System.Xml.XmlReader reader, fksml target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string timeText, workTimeText, qualityText;
                    System.Collections.Generic.List<mdgoi> conflicts;
                    switch (reader.LocalName)
                    {
                        case "MeetingTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                timeText = reader.Value;
                                // Convert.ToDateTime parses with the current culture's rules, so
                                // the same text can give a different DateTime, or a
                                // FormatException, under another thread culture. A self-closing
                                // element leaves pdsht as it was.
                                target.pdsht = System.Convert.ToDateTime(timeText);
                            }
                            break;
                        case "IsWorkTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                workTimeText = reader.Value;
                                // Convert.ToBoolean accepts only True or False in any letter case,
                                // ignoring surrounding white space; text such as 1 or 0 throws
                                // FormatException.
                                target.tjcro = System.Convert.ToBoolean(workTimeText);
                            }
                            break;
                        case "SuggestionQuality":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                qualityText = reader.Value;
                                // Both SuggestionQuality here and DayQuality in cfbsa go through
                                // qbvmk.xfzhs, so the two fields share one parsing rule.
                                target.ikarq = qbvmk.xfzhs(qualityText);
                            }
                            break;
                        case "AttendeeConflictDataArray":
                            // The subtree reader confines this walk to the array's descendants.
                            // rzhry decides whether each pass runs, and kauyc is applied to the
                            // subtree reader at the end of every pass.
                            System.Xml.XmlReader arrayReader = reader.ReadSubtree();
                            // A new list is built each time this array element is met, so a second
                            // occurrence replaces wpili instead of adding to it.
                            conflicts = new System.Collections.Generic.List<mdgoi>();
                            while (rzhry(arrayReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    // The child's local name picks the reader, and results are
                                    // appended in document order: a Group child followed by an
                                    // Individual child yields a two-entry array, pbpcs first and
                                    // then sscvk.
                                    switch (arrayReader.LocalName)
                                    {
                                        case "GroupAttendeeConflictData":
                                            groupSerializer = wistw.jfepw("GroupAttendeeConflictData");
                                            // Results from wistw, ezlpj, pgisq and atjff all go
                                            // into one List<mdgoi>, so pbpcs, ppgru, yjxqc and
                                            // sscvk must each convert to mdgoi.
                                            conflicts.Add(groupSerializer.wfwje(arrayReader.ReadSubtree()));
                                            bhzob(reader, "GroupAttendeeConflictData");
                                            break;
                                        case "TooBigGroupAttendeeConflictData":
                                            tooBigGroupSerializer = ezlpj.auqbp("TooBigGroupAttendeeConflictData");
                                            conflicts.Add(tooBigGroupSerializer.wfwje(arrayReader.ReadSubtree()));
                                            bhzob(reader, "TooBigGroupAttendeeConflictData");
                                            break;
                                        case "UnknownAttendeeConflictData":
                                            unknownSerializer = pgisq.swhgv("UnknownAttendeeConflictData");
                                            conflicts.Add(unknownSerializer.wfwje(arrayReader.ReadSubtree()));
                                            bhzob(reader, "UnknownAttendeeConflictData");
                                            break;
                                        case "IndividualAttendeeConflictData":
                                            individualSerializer = atjff.dkdbr("IndividualAttendeeConflictData");
                                            conflicts.Add(individualSerializer.wfwje(arrayReader.ReadSubtree()));
                                            bhzob(reader, "IndividualAttendeeConflictData");
                                            break;
                                        // A child name not listed here gets no reader and adds no
                                        // entry, so wpili counts only the four recognised kinds.
                                        default:
                                            break;
                                    }
                                }
                                kauyc(arrayReader);
                            }
                            // This branch always sets wpili to a non-null array; if no recognised
                            // child was added, its length is zero.
                            target.wpili = conflicts.ToArray();
                            break;
                        default:
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills a zdldt for one day: Date and DayQuality are leaf values, and SuggestionArray becomes
    /// an fksml array with one dwnup read per Suggestion child.
    /// </summary>
    internal class cfbsa : dlzjm<zdldt>
    {
        /// <summary>
        /// Reassigned from dwnup.kjniv("Suggestion") on each Suggestion child and otherwise null,
        /// since the constructor is empty.
        /// </summary>
        private dwnup suggestionSerializer;
        public static cfbsa hbiac(string elementName)
        {
            cfbsa cached = tjugs.dcvcu<cfbsa>(elementName);
            if (cached != null)
                return cached;
            cfbsa created = new cfbsa(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public cfbsa(string elementName) : base(elementName)
        {
        }
        public override void pnnag(System.Xml.XmlReader reader, zdldt target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string dateText, qualityText;
                    System.Collections.Generic.List<fksml> suggestions;
                    switch (reader.LocalName)
                    {
                        case "Date":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                dateText = reader.Value;
                                // Parsed like MeetingTime in dwnup, using the current culture; a
                                // self-closing Date leaves mhypq untouched.
                                target.mhypq = System.Convert.ToDateTime(dateText);
                            }
                            break;
                        case "DayQuality":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                qualityText = reader.Value;
                                target.jojmo = qbvmk.xfzhs(qualityText);
                            }
                            break;
                        case "SuggestionArray":
                            // Uses the same array walk as in dwnup: the subtree reader isolates
                            // the array, and each Suggestion child adds one entry in document
                            // order.
                            System.Xml.XmlReader arrayReader = reader.ReadSubtree();
                            suggestions = new System.Collections.Generic.List<fksml>();
                            while (rzhry(arrayReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (arrayReader.LocalName)
                                    {
                                        case "Suggestion":
                                            suggestionSerializer = dwnup.kjniv("Suggestion");
                                            suggestions.Add(suggestionSerializer.wfwje(arrayReader.ReadSubtree()));
                                            bhzob(reader, "Suggestion");
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                kauyc(arrayReader);
                            }
                            // Assigned even when no Suggestion child was found, giving a
                            // zero-length rdiss; a second SuggestionArray in the same element
                            // replaces the first result.
                            target.rdiss = suggestions.ToArray();
                            break;
                        default:
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills an mblfa and sits at the top of the suggestion chain: ResponseMessage is read by
    /// vmnyu, and each SuggestionDayResult inside SuggestionDayResultArray goes through cfbsa,
    /// which in turn uses dwnup for each suggestion.
    /// </summary>
    internal class ulcoo : dlzjm<mblfa>
    {
        /// <summary>
        /// Both fields are refetched from their factories whenever their element appears and are
        /// null before that.
        /// </summary>
        private vmnyu responseMessageSerializer;
        private cfbsa dayResultSerializer;
        public static ulcoo bjwbz(string elementName)
        {
            ulcoo cached = tjugs.dcvcu<ulcoo>(elementName);
            if (cached != null)
                return cached;
            ulcoo created = new ulcoo(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public ulcoo(string elementName) : base(elementName)
        {
        }
        public override void pnnag(System.Xml.XmlReader reader, mblfa target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    System.Xml.XmlReader arrayReader;
                    System.Collections.Generic.List<zdldt> dayResults;
                    switch (reader.LocalName)
                    {
                        case "ResponseMessage":
                            // The whole ResponseMessage element is handed to vmnyu through a
                            // subtree reader, and its result is stored in zmwuh.
                            responseMessageSerializer = vmnyu.akmer("ResponseMessage");
                            target.zmwuh = responseMessageSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ResponseMessage");
                            break;
                        case "SuggestionDayResultArray":
                            // Each SuggestionDayResult child appends one zdldt in document order;
                            // for example, three such children give lqgrf three entries, and other
                            // child names add none.
                            arrayReader = reader.ReadSubtree();
                            dayResults = new System.Collections.Generic.List<zdldt>();
                            while (rzhry(arrayReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (arrayReader.LocalName)
                                    {
                                        case "SuggestionDayResult":
                                            dayResultSerializer = cfbsa.hbiac("SuggestionDayResult");
                                            dayResults.Add(dayResultSerializer.wfwje(arrayReader.ReadSubtree()));
                                            bhzob(reader, "SuggestionDayResult");
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                kauyc(arrayReader);
                            }
                            // A fresh array replaces lqgrf every time this array element is
                            // processed, and it is zero-length when no SuggestionDayResult was
                            // found.
                            target.lqgrf = dayResults.ToArray();
                            break;
                        default:
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills a jwhhs from a working-period element: DayOfWeek is kept as text and the two minute
    /// counts are parsed as Int32; no child element is delegated to another reader.
    /// </summary>
    internal class ovhov : dlzjm<jwhhs>
    {
        public static ovhov njuuy(string elementName)
        {
            ovhov cached = tjugs.dcvcu<ovhov>(elementName);
            if (cached != null)
                return cached;
            ovhov created = new ovhov(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public ovhov(string elementName) : base(elementName)
        {
        }
        public override void pnnag(System.Xml.XmlReader reader, jwhhs target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string dayText, startText, endText;
                    switch (reader.LocalName)
                    {
                        case "DayOfWeek":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                dayText = reader.Value;
                                // No conversion is applied: iiyvw receives the child node's Value
                                // exactly as returned.
                                target.iiyvw = dayText;
                            }
                            break;
                        case "StartTimeInMinutes":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                startText = reader.Value;
                                // For example, StartTimeInMinutes containing 480 stores 480 in
                                // scjck, and EndTimeInMinutes containing 1020 stores 1020 in
                                // hmtpy; this reader does not compare the two values or bound
                                // them.
                                target.scjck = System.Convert.ToInt32(startText);
                            }
                            break;
                        case "EndTimeInMinutes":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                endText = reader.Value;
                                target.hmtpy = System.Convert.ToInt32(endText);
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
    /// <summary>
    /// Fills an itnbe from a TimeZone element read by zsopr and a WorkingPeriodArray turned into a
    /// jwhhs array, with one ovhov read per WorkingPeriod child.
    /// </summary>
    internal class lndax : dlzjm<itnbe>
    {
        /// <summary>
        /// Neither field is set in the constructor; each is overwritten from its factory when the
        /// matching element appears.
        /// </summary>
        private zsopr timeZoneSerializer;
        private ovhov workingPeriodSerializer;
        public static lndax sdqie(string elementName)
        {
            lndax cached = tjugs.dcvcu<lndax>(elementName);
            if (cached != null)
                return cached;
            lndax created = new lndax(elementName);
            tjugs.bxkbt(created);
            return created;
        }
        public lndax(string elementName) : base(elementName)
        {
        }
        public override void pnnag(System.Xml.XmlReader reader, itnbe target)
        {
            bool started = lbfyj(reader);
            if (started)
                kauyc(reader);
            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    System.Xml.XmlReader arrayReader;
                    System.Collections.Generic.List<jwhhs> periods;
                    switch (reader.LocalName)
                    {
                        case "TimeZone":
                            // TimeZone is read whole by zsopr over a subtree reader, then bhzob is
                            // called on the outer reader with the same name.
                            timeZoneSerializer = zsopr.jxkoy("TimeZone");
                            target.qfbwg = timeZoneSerializer.wfwje(reader.ReadSubtree());
                            bhzob(reader, "TimeZone");
                            break;
                        case "WorkingPeriodArray":
                            // Uses the same subtree walk as the other arrays: rzhry drives it,
                            // unlisted child names add nothing, and uqiaw is replaced by a fresh
                            // array each time this element is seen.
                            arrayReader = reader.ReadSubtree();
                            periods = new System.Collections.Generic.List<jwhhs>();
                            while (rzhry(arrayReader))
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    switch (arrayReader.LocalName)
                                    {
                                        case "WorkingPeriod":
                                            workingPeriodSerializer = ovhov.njuuy("WorkingPeriod");
                                            periods.Add(workingPeriodSerializer.wfwje(arrayReader.ReadSubtree()));
                                            bhzob(reader, "WorkingPeriod");
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // kauyc runs on the subtree reader after every pass, whether or
                                // not a WorkingPeriod was read in that pass.
                                kauyc(arrayReader);
                            }
                            target.uqiaw = periods.ToArray();
                            break;
                        default:
                            break;
                    }
                }
                if (tmjpg)
                    kauyc(reader);
            }
            while (xjgse(reader));
        }
    }
}
