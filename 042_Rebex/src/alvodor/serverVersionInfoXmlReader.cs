/*
 * Reads time zones and address entries from XML into objects. TimeZoneReader keeps the base offset
 * as text and reads the Standard and Daylight changes through TimeChangeReader.
 * TimeZoneDefinitionReader builds arrays of periods and transition groups, and each group gathers
 * transitions whose readers end in TransitionReader, which reads a To target. Each reader repeats
 * one loop of base-class steps: a first uzcoh when qqgqu holds, then a body that switches on
 * LocalName and repeats while ovvrv is true. Structured children go to another reader over
 * ReadSubtree, and unmatched names are passed over or sent to a helper reader.
 */
namespace alvodor
{
    #region usings
    using System;
    using System.Xml; 
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// Builds a wzzyq: BaseOffset and TimeZoneName become strings, and the Standard and Daylight
    /// elements each become a separate object read by TimeChangeReader.
    /// </summary>
    internal class TimeZoneReader : loqhh<wzzyq>
    {
        /// <summary>
        /// Overwritten on each Standard or Daylight element with the reader fetched under that
        /// element's name, so the two cases use readers requested under different names.
        /// </summary>
        TimeChangeReader timeChangeReader;

#region ReaderInstance
#endregion ReaderInstance

        /// <summary>
        /// Returns the reader nddso.peips yields for elementName; when that is null, a new one is
        /// built for the name and handed to nddso.qovip before it is returned.
        /// </summary>
        public static TimeZoneReader GetInstance(string elementName)
        {
            TimeZoneReader instance = nddso.peips<TimeZoneReader>(elementName);
            if (instance == null)
            {
                instance = new TimeZoneReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public TimeZoneReader(string elementName) : base(elementName)
        {
        }

        public override void uyzam(System.Xml.XmlReader reader, wzzyq target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                // Attribute nodes pass the same test, so an attribute with one of these local
                // names would hit its case just as an element would.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "BaseOffset":
                            // BaseOffset is stored as raw text, so no parse error can arise here;
                            // a self-closed BaseOffset leaves xlben unchanged.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.xlben = value;
                            }
                            break;
                        case "Standard":
                            // Standard and Daylight are both read by TimeChangeReader but fetched
                            // under their own element names. vccpr gets a ReadSubtree reader
                            // limited to this element, and the outer reader is left alone until
                            // vccpr returns, as XmlReader requires.
                            timeChangeReader = TimeChangeReader.GetInstance("Standard");
                            target.qarbx = timeChangeReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "Standard");
                            break;
                        case "Daylight":
                            timeChangeReader = TimeChangeReader.GetInstance("Daylight");
                            target.vnajl = timeChangeReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "Daylight");
                            break;
                        case "TimeZoneName":
                            {
                                // ReadContentAsString returns the text content at the current
                                // position, which for an attribute node is its value.
                                target.arojs = reader.ReadContentAsString();
                            }
                            break;
                        }
                    }
                    if (this.ibdvv)
                    {
                        this.uzcoh(reader);
                    }
                }
                while (this.ovvrv(reader));
        }

    }


    /// <summary>
    /// Builds a usmie for one time change: Offset as raw text, Time as a DateTime, and either a
    /// RelativeYearlyRecurrence object or an AbsoluteDate value in egyga.
    /// </summary>
    internal class TimeChangeReader : loqhh<usmie>
    {
        /// <summary>
        /// Holds the xvqhk reader from xmens, replaced each time a RelativeYearlyRecurrence element
        /// is met.
        /// </summary>
        xvqhk recurrenceReader;

#region ReaderInstance
#endregion ReaderInstance

        public static TimeChangeReader GetInstance(string elementName)
        {
            TimeChangeReader instance = nddso.peips<TimeChangeReader>(elementName);
            if (instance == null)
            {
                instance = new TimeChangeReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public TimeChangeReader(string elementName) : base(elementName)
        {
        }


public override void uyzam(System.Xml.XmlReader reader, usmie target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Offset, like BaseOffset in TimeZoneReader, is stored as raw text, with
                        // no parsing.
                        case "Offset":
                        {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.vkbha = value;
                                }
                            }
                            break;

                        case "RelativeYearlyRecurrence":
                            // The recurrence is read from a subtree limited to this element and
                            // stored in egyga, the same field AbsoluteDate writes, so when both
                            // appear the one read last is kept.
                            recurrenceReader = xvqhk.xmens("RelativeYearlyRecurrence");
                            target.egyga = recurrenceReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "RelativeYearlyRecurrence");
                            break;

                        case "AbsoluteDate":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    // Convert.ToDateTime follows the current culture rather than
                                    // the XML date format used by the range readers, and throws
                                    // FormatException on text it cannot read.
                                    target.egyga = System.Convert.ToDateTime(value);
                                }
                            }
                            break;

                        // A time-only string such as 02:00:00 parses to the current day's date
                        // with that time, because Convert.ToDateTime fills in today when no date
                        // is given.
                        case "Time":
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.ensgm = System.Convert.ToDateTime(value);
                                }
                            }
                            break;
                        case "TimeZoneName":
                            {
                                // TimeChangeReader keeps its own TimeZoneName in lkeun, apart from
                                // the one TimeZoneReader stores in arojs.
                                target.lkeun = reader.ReadContentAsString();
                            }
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));

        }
    }

    /// <summary>
    /// Builds an mmmnv: Id and Name as strings, a Periods list, a TransitionsGroups list and a
    /// single Transitions group read by TransitionsGroupReader.
    /// </summary>
    internal class TimeZoneDefinitionReader : loqhh<mmmnv>
    {
        /// <summary>
        /// Both readers are fetched again for each child element they read.
        /// </summary>
        PeriodReader periodReader;
        TransitionsGroupReader transitionsGroupReader;

#region ReaderInstance
#endregion ReaderInstance

        public static TimeZoneDefinitionReader GetInstance(string elementName)
        {
            TimeZoneDefinitionReader instance = nddso.peips<TimeZoneDefinitionReader>(elementName);
            if (instance == null)
            {
                instance = new TimeZoneDefinitionReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public TimeZoneDefinitionReader(string elementName) : base(elementName)
        {
        }


        public override void uyzam(System.Xml.XmlReader reader, mmmnv target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Periods":
                            {
                                // Periods is walked through its own subtree reader. stmtu and
                                // uzcoh drive that inner loop, and each Period inside is handed to
                                // PeriodReader over a further nested subtree.
                                System.Xml.XmlReader subtreeReader = reader.ReadSubtree();

                                // A new list is made for each Periods element, so its items
                                // replace, rather than add to, any earlier anpwv.
                                List<zwerc> periods = new List<zwerc>();

                                {
                                    while (this.stmtu(subtreeReader))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            switch (subtreeReader.LocalName)
                                            {
                                                case "Period":
                                                    // One zwerc is added per Period, in document order.
                                                    periodReader = PeriodReader.GetInstance("Period");
                                                    periods.Add(periodReader.vccpr(subtreeReader.ReadSubtree()));
                                                    uugem(reader, "Period");
                                                    break;
                                            }
                                        }
                                        uzcoh(subtreeReader);
                                    }
                                }

                                // ToArray on an empty list gives a zero-length array, so a Periods
                                // element with no Period children sets anpwv to an empty array,
                                // not null.
                                target.anpwv = periods.ToArray();
                            }
                            break;
                        // TransitionsGroups follows the same pattern as Periods, collecting
                        // TransitionsGroup children into wnzrs.
                        case "TransitionsGroups":
                        {
                                System.Xml.XmlReader subtreeReader = reader.ReadSubtree();

                                List<iqjyj> groups = new List<iqjyj>();

                                {
                                    while (this.stmtu(subtreeReader))
                                    {
                                        if (reader.NodeType == XmlNodeType.Element)
                                        {
                                            switch (subtreeReader.LocalName)
                                            {
                                                case "TransitionsGroup":
                                                    // Each TransitionsGroup yields one iqjyj, added in
                                                    // document order.
                                                    transitionsGroupReader = TransitionsGroupReader.GetInstance("TransitionsGroup");
                                                    groups.Add(transitionsGroupReader.vccpr(subtreeReader.ReadSubtree()));
                                                    uugem(reader, "TransitionsGroup");
                                                    break;
                                            }
                                        }
                                        uzcoh(subtreeReader);
                                    }
                                }

                                // Assigned after the inner loop ends, so if a nested read throws,
                                // wnzrs keeps its earlier value.
                                target.wnzrs = groups.ToArray();
                            }
                            break;
                        case "Transitions":
                            {
                                // Transitions holds one group rather than a list; it is read by
                                // the same TransitionsGroupReader type, fetched under the name
                                // Transitions, into huqnm.
                                transitionsGroupReader = TransitionsGroupReader.GetInstance("Transitions");
                                target.huqnm = transitionsGroupReader.vccpr(reader.ReadSubtree());
                                uugem(reader, "Transitions");
                            }
                            break;
                        case "Id":
                            {
                                target.jlfba = reader.ReadContentAsString();
                            }
                            break;
                        case "Name":
                            {
                                target.xgsdi = reader.ReadContentAsString();
                            }
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }

    /// <summary>
    /// Reads a zwerc whose Bias, Name and Id are all read with ReadContentAsString and kept as
    /// strings; Bias gets no numeric parse.
    /// </summary>
    internal class PeriodReader : loqhh<zwerc>
    {
#region ReaderInstance
#endregion ReaderInstance

        public static PeriodReader GetInstance(string elementName)
        {
            PeriodReader instance = nddso.peips<PeriodReader>(elementName);
            if (instance == null)
            {
                instance = new PeriodReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public PeriodReader(string elementName) : base(elementName)
        {
        }

        public override void uyzam(System.Xml.XmlReader reader, zwerc target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {


                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Bias":
                            {
                                target.rkslk = reader.ReadContentAsString();
                            }
                            break;
                        case "Name":
                            {
                                target.uwptk = reader.ReadContentAsString();
                            }
                            break;
                        case "Id":
                            {
                                target.erxgj = reader.ReadContentAsString();
                            }
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }

    /// <summary>
    /// Builds an iqjyj: Id as a string, plus the intdb array of transitions, where each kind of
    /// transition element is read by its own reader and the results are kept in the order met.
    /// </summary>
    internal class TransitionsGroupReader : loqhh<iqjyj>
    {
        /// <summary>
        /// Each is fetched again by element name when its element appears.
        /// </summary>
        AbsoluteDateTransitionReader absoluteDateReader;
        RecurringDayTransitionReader recurringDayReader;
        RecurringDateTransitionReader recurringDateReader;
        TransitionReader transitionReader;

#region ReaderInstance
#endregion ReaderInstance

        public static TransitionsGroupReader GetInstance(string elementName)
        {
            TransitionsGroupReader instance = nddso.peips<TransitionsGroupReader>(elementName);
            if (instance == null)
            {
                instance = new TransitionsGroupReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public TransitionsGroupReader(string elementName) : base(elementName)
        {
        }

        public override void uyzam(System.Xml.XmlReader reader, iqjyj target)
        {
            // The opening qqgqu and uzcoh step runs before the list is built, so it sees the
            // reader as the caller left it.
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }

            List<ufjpk> transitions;
            // The list starts from any transitions already in target.intdb, copied by the List
            // constructor, so reading into the same target twice appends rather than replaces.
            // Example: a target holding two transitions, read against a group with one
            // RecurringDayTransition and one Transition, ends with four, the two old ones first.
            if (target.intdb == null)
            {
                transitions = new List<ufjpk>();
            }
            else
            {
                transitions = new List<ufjpk>(target.intdb);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "AbsoluteDateTransition":
                            absoluteDateReader = AbsoluteDateTransitionReader.GetInstance("AbsoluteDateTransition");
                            // Each transition reader's result is added as a ufjpk, so all four
                            // result types must convert to ufjpk; the subtree keeps each read
                            // inside its own element.
                            transitions.Add(absoluteDateReader.vccpr(reader.ReadSubtree()));
                            uugem(reader, "AbsoluteDateTransition");
                            break;
                        case "RecurringDayTransition":
                            recurringDayReader = RecurringDayTransitionReader.GetInstance("RecurringDayTransition");
                            transitions.Add(recurringDayReader.vccpr(reader.ReadSubtree()));
                            uugem(reader, "RecurringDayTransition");
                            break;
                        case "RecurringDateTransition":
                            recurringDateReader = RecurringDateTransitionReader.GetInstance("RecurringDateTransition");
                            transitions.Add(recurringDateReader.vccpr(reader.ReadSubtree()));
                            uugem(reader, "RecurringDateTransition");
                            break;
                        case "Transition":
                            transitionReader = TransitionReader.GetInstance("Transition");
                            transitions.Add(transitionReader.vccpr(reader.ReadSubtree()));
                            uugem(reader, "Transition");
                            break;
                        case "Id":
                            {
                                target.xhvki = reader.ReadContentAsString();
                            }
                            break;
                    }
                }

                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));

            // The array is written back only after the loop, so an exception part way through
            // leaves target.intdb as it was before this call.
            target.intdb = transitions.ToArray();
        }
    }

    /// <summary>
    /// Reads the To child of a transition into kdwrp through TransitionTargetReader. The absolute
    /// and recurring transition readers also fall back to it, calling uyzam directly with their own
    /// targets.
    /// </summary>
    internal class TransitionReader : loqhh<ufjpk>
    {
        TransitionTargetReader targetReader;

#region ReaderInstance
#endregion ReaderInstance

        public static TransitionReader GetInstance(string elementName)
        {
            TransitionReader instance = nddso.peips<TransitionReader>(elementName);
            if (instance == null)
            {
                instance = new TransitionReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public TransitionReader(string elementName) : base(elementName)
        {
        }


        /// <summary>
        /// The switch lists only To; any other element or attribute name is passed over, and the
        /// loop goes on to ibdvv and ovvrv.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, ufjpk target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "To":
                            // To is read from a subtree limited to that element, so the reader
                            // vccpr gets stops at its end tag; uugem then gets the outer reader
                            // and the name To.
                            targetReader = TransitionTargetReader.GetInstance("To");
                            target.kdwrp = targetReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "To");
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }

    }

    /// <summary>
    /// Reads a cplcv. DateTime text goes through Convert.ToDateTime, and any other name is handed,
    /// with the same reader and target, to TransitionReader.uyzam, which needs cplcv to be usable
    /// as a ufjpk.
    /// </summary>
    internal class AbsoluteDateTransitionReader : loqhh<cplcv>
    {
        TransitionReader transitionReader;

#region ReaderInstance
#endregion ReaderInstance

        public static AbsoluteDateTransitionReader GetInstance(string elementName)
        {
            AbsoluteDateTransitionReader instance = nddso.peips<AbsoluteDateTransitionReader>(elementName);
            if (instance == null)
            {
                instance = new AbsoluteDateTransitionReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public AbsoluteDateTransitionReader(string elementName) : base(elementName)
        {
            // Got with a null element name; the field is used for every node that is not DateTime.
            this.transitionReader = TransitionReader.GetInstance(null);
        }


        public override void uyzam(System.Xml.XmlReader reader, cplcv target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "DateTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.pyqis = System.Convert.ToDateTime(value);
                            }
                            break;
                        default:
                            // This call runs TransitionReader's whole loop on the shared reader,
                            // so a To element reaching this point is handled by that reader's
                            // switch even though this one does not list it.
                            this.transitionReader.uyzam(reader, target);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }

    }
    /// <summary>
    /// Reads an xgreb from a To element: the Kind value is read as a string and converted by
    /// uzrya.kfwxi into evjzx, and element text lands in ltklj.
    /// </summary>
    internal class TransitionTargetReader : loqhh<xgreb>
    {
        #region ReaderInstance
        #endregion ReaderInstance

        public static TransitionTargetReader GetInstance(string elementName)
        {
            TransitionTargetReader instance = nddso.peips<TransitionTargetReader>(elementName);
            if (instance == null)
            {
                instance = new TransitionTargetReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public TransitionTargetReader(string elementName) : base(elementName)
        {
        }


        public override void uyzam(System.Xml.XmlReader reader, xgreb target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader); 
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // ReadContentAsString takes the content at the current position, which for
                        // a Kind attribute is its value; uzrya.kfwxi then turns that string into
                        // evjzx.
                        case "Kind":
                            {
                                string value = reader.ReadContentAsString();
                                target.evjzx = uzrya.kfwxi(value);
                            }
                            break;
                    }
                }

                // This test sits outside the element and attribute branch, so text nodes are
                // caught too. Each Text node seen overwrites ltklj, so the last one wins, and
                // CDATA or whitespace nodes, having other node types, are not stored.
                if (reader.NodeType == XmlNodeType.Text)
                {
                    target.ltklj = reader.Value;
                }

                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }

    /// <summary>
    /// Reads the TimeOffset and Month values that both recurring transition readers send here, into
    /// a bfiev target; it derives from hzbur, so callers use ReadRecurringTransitionBase rather
    /// than an override.
    /// </summary>
    internal class RecurringTransitionBaseReader : hzbur
    {
        TransitionReader transitionReader;

#region ReaderInstance
#endregion ReaderInstance

        public static RecurringTransitionBaseReader GetInstance(string elementName)
        {
            RecurringTransitionBaseReader instance = nddso.peips<RecurringTransitionBaseReader>(elementName);
            if (instance == null)
            {
                instance = new RecurringTransitionBaseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public RecurringTransitionBaseReader(string elementName) : base(elementName)
        {
            // Got with a null element name; the same field serves every name this reader does not
            // match.
            this.transitionReader = TransitionReader.GetInstance(null);
        }

        public void ReadRecurringTransitionBase(System.Xml.XmlReader reader, bfiev target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // TimeOffset is stored as text, so no parse error can arise from it.
                        case "TimeOffset":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.sydyd = value;
                            }
                            break;

                        case "Month":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Any text Convert.ToInt32 can parse is stored as is; non-numeric
                                // text throws FormatException and values beyond the int range
                                // throw OverflowException.
                                target.iqcrx = System.Convert.ToInt32(value);
                            }
                            break;
                        default:
                            // Names other than TimeOffset and Month go to TransitionReader.uyzam
                            // with the same target, so bfiev must convert to ufjpk.
                            this.transitionReader.uyzam(reader, target);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }

    /// <summary>
    /// Reads a bzdnp: DayOfWeek stays text and Occurrence becomes an int. Other names pass to
    /// RecurringTransitionBaseReader and from there to TransitionReader, three switches deep.
    /// </summary>
    internal class RecurringDayTransitionReader : loqhh<bzdnp>
    {
        RecurringTransitionBaseReader baseReader;

#region ReaderInstance
#endregion ReaderInstance

        public static RecurringDayTransitionReader GetInstance(string elementName)
        {
            RecurringDayTransitionReader instance = nddso.peips<RecurringDayTransitionReader>(elementName);
            if (instance == null)
            {
                instance = new RecurringDayTransitionReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public RecurringDayTransitionReader(string elementName) : base(elementName)
        {
            // Taken with a null element name, regardless of this reader's own elementName.
            this.baseReader = RecurringTransitionBaseReader.GetInstance(null);
        }


        public override void uyzam(System.Xml.XmlReader reader, bzdnp target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {

                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // DayOfWeek is kept as the raw text, with no conversion to a day type.
                        case "DayOfWeek":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.oseko = value;
                            }
                            break;

                        case "Occurrence":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Occurrence is converted with Convert.ToInt32, so text such as 1
                                // or -1 is accepted and non-numeric text throws FormatException.
                                target.ujnvz = System.Convert.ToInt32(value);
                            }
                            break;

                        default:
                            this.baseReader.ReadRecurringTransitionBase(reader, target);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }
    }

    /// <summary>
    /// Reads an edgdg whose Day child becomes an int, passing every other name down the same chain
    /// as RecurringDayTransitionReader.
    /// </summary>
    internal class RecurringDateTransitionReader : loqhh<edgdg>
    {
        RecurringTransitionBaseReader baseReader;

#region ReaderInstance
#endregion ReaderInstance

        public static RecurringDateTransitionReader GetInstance(string elementName)
        {
            RecurringDateTransitionReader instance = nddso.peips<RecurringDateTransitionReader>(elementName);
            if (instance == null)
            {
                instance = new RecurringDateTransitionReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public RecurringDateTransitionReader(string elementName) : base(elementName)
        {
            this.baseReader = RecurringTransitionBaseReader.GetInstance(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, edgdg target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Day":
                        // A self-closed Day leaves ofqan unchanged; otherwise the child text is
                        // parsed by Convert.ToInt32.
                        if (!reader.IsEmptyElement)
                        {
                                reader.Read();
                                string value = reader.Value;
                                target.ofqan = System.Convert.ToInt32(value);
                        }
                        break;
                        default:
                            this.baseReader.ReadRecurringTransitionBase(reader, target);
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }

    }

    /// <summary>
    /// Reads a grxhv: DisplayName and Annotation are taken as raw text, and PostalAddress is read
    /// by a kqmfg reader over a subtree of that element.
    /// </summary>
    internal class AddressEntryReader : loqhh<grxhv>
    {
        /// <summary>
        /// Replaced by kqmfg.kyrdk on each PostalAddress element.
        /// </summary>
        kqmfg postalAddressReader;

#region ReaderInstance
#endregion ReaderInstance

        public static AddressEntryReader GetInstance(string elementName)
        {
            AddressEntryReader instance = nddso.peips<AddressEntryReader>(elementName);
            if (instance == null)
            {
                instance = new AddressEntryReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public AddressEntryReader(string elementName) : base(elementName)
        {
        }


        public override void uyzam(System.Xml.XmlReader reader, grxhv target)
        {
            if (this.qqgqu(reader))
            {
                this.uzcoh(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "DisplayName":
                            // A self-closed DisplayName leaves ibcub unchanged; otherwise Read
                            // moves onto the first child and its Value is stored as given, without
                            // trimming.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.ibcub = value;
                            }
                            break;

                        case "Annotation":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                target.qytrz = value;
                            }
                            break;

                        case "PostalAddress":
                            // The subtree reader keeps the kqmfg read inside PostalAddress; uugem
                            // is called with the outer reader once vccpr returns.
                            postalAddressReader = kqmfg.kyrdk("PostalAddress");
                            target.vfsjt = postalAddressReader.vccpr(reader.ReadSubtree());
                            uugem(reader, "PostalAddress");
                            break;
                    }
                }
                if (this.ibdvv)
                {
                    this.uzcoh(reader);
                }
            }
            while (this.ovvrv(reader));
        }

    }



}
