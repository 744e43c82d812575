/*
 * Reads XML elements for recurrence ranges, occurrences, deleted occurrences, time zones, time
 * zone definitions, periods and transitions into objects. Every reader has the same shape: a
 * static GetReader that hands out one cached instance per element name through ishkr, and an mtkvd
 * or ReadRange method that walks the reader with the same gzoxv, nkzhl and tlkha loop. Each method
 * dispatches on the local name of each element or attribute node. Simple values are read from the
 * text node that follows a non-empty start tag. Nested elements are handed to another reader
 * through ReadSubtree and psqsz, and jkkwj is then called on the outer reader with the same
 * element name. The recurrence readers pass the elements they do not handle themselves to one
 * shared RecurrenceRangeReader.
 */
using System;
using xxeeh;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace xxeeh {
    internal partial class ForwardingElementReader : qcrqy<czcuq> {
        /// <summary>
        /// Obtained once, in the constructor, from nvlsc.kgtfm with a null name; mtkvd hands every
        /// element or attribute node to it.
        /// </summary>
        private nvlsc innerReader;

        /// <summary>
        /// Looks up an instance already registered under this type and element name with
        /// ishkr.iscur; on a miss it builds one and registers it with ishkr.tznpd. Later calls with
        /// the same name get the same object, so any state held in its fields is shared by all
        /// callers. Every reader below repeats this factory.
        /// </summary>
        public static ForwardingElementReader GetReader(string elementName) {
            ForwardingElementReader res = ishkr.iscur<ForwardingElementReader>(elementName);
            if (res is null) {
                res = new ForwardingElementReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public ForwardingElementReader(string elementName) : base(elementName) {
            this.innerReader = nvlsc.kgtfm(null);
        }

        /// <summary>
        /// Loop skeleton shared by every reader in this file: if gzoxv returns true, mpjoc runs
        /// once before the loop. The body then runs at least once on the current node. After each
        /// node, mpjoc runs while nkzhl is true, and the loop continues for as long as tlkha
        /// returns true.
        /// </summary>
        public override void mtkvd(XmlReader reader, czcuq obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                // Only element and attribute nodes are dispatched; text, whitespace and end-tag
                // nodes fall through to the advance step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    {
                        // Forwards the node and target without checking its name, so this reader
                        // adds no mapping of its own.
                        this.innerReader.wiumx(reader, obj);
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    
    internal partial class RecurrenceRangeReader : avfhc {

        /// <summary>
        /// The three recurrence readers below request this reader with a null element name from
        /// their constructors.
        /// </summary>
        public static RecurrenceRangeReader GetReader(string elementName) {
            RecurrenceRangeReader res = ishkr.iscur<RecurrenceRangeReader>(elementName);
            if (res is null) {
                res = new RecurrenceRangeReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public RecurrenceRangeReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Not an override: other readers call it directly with their own target object, which is
        /// passed in as jesov. Only StartDate is recognised; any other name is ignored here.
        /// </summary>
        public void ReadRange(XmlReader reader, jesov obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "StartDate") {
                        // An empty StartDate element is skipped and leaves the previous value;
                        // otherwise the text node after the start tag is parsed as an XML date.
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            // RoundtripKind makes the resulting DateTime kind follow the text: a
                            // trailing Z gives Utc, an explicit offset gives Local, and no zone
                            // gives Unspecified.
                            var val = reader.Value;
                            { obj.uajfy = XmlConvert.ToDateTime(val,
                                XmlDateTimeSerializationMode.RoundtripKind); }
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    internal partial class EndDateRecurrenceReader : qcrqy<uvjtm> {
        /// <summary>
        /// The shared range reader. It fills the StartDate part of the same target object this
        /// reader fills.
        /// </summary>
        private RecurrenceRangeReader rangeReader;

        public static EndDateRecurrenceReader GetReader(string elementName) {
            EndDateRecurrenceReader res = ishkr.iscur<EndDateRecurrenceReader>(elementName);
            if (res is null) {
                res = new EndDateRecurrenceReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public EndDateRecurrenceReader(string elementName) : base(elementName) {
            this.rangeReader = RecurrenceRangeReader.GetReader(null);
        }

        /// <summary>
        /// EndDate is parsed here with the same round-trip rule as StartDate. Every other element
        /// or attribute is passed, with the same reader and target, to the range reader.
        /// </summary>
        public override void mtkvd(XmlReader reader, uvjtm obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "EndDate") {
                        // A self-closing EndDate leaves dxdfv as it was. Otherwise Read moves onto
                        // the content node, whose Value is the date text.
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            var val = reader.Value;
                            { obj.dxdfv = XmlConvert.ToDateTime(val,
                                XmlDateTimeSerializationMode.RoundtripKind); }
                        }
                    } else {
                        {
                            // ReadRange runs its own gzoxv and do-while loop over the same reader,
                            // so it returns wherever its tlkha stops. The outer loop then resumes
                            // with the nkzhl and tlkha checks.
                            this.rangeReader.ReadRange(reader, obj);
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    
    internal partial class NumberedRecurrenceReader : qcrqy<jvpaj> {
        /// <summary>
        /// Same shared range reader as in the end-date reader, requested with a null name.
        /// </summary>
        private RecurrenceRangeReader rangeReader;

        public static NumberedRecurrenceReader GetReader(string elementName) {
            NumberedRecurrenceReader res = ishkr.iscur<NumberedRecurrenceReader>(elementName);
            if (res is null) {
                res = new NumberedRecurrenceReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public NumberedRecurrenceReader(string elementName) : base(elementName) {
            this.rangeReader = RecurrenceRangeReader.GetReader(null);
        }

        /// <summary>
        /// Reads the occurrence count itself and leaves StartDate and any other name to the range
        /// reader.
        /// </summary>
        public override void mtkvd(XmlReader reader, jvpaj obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "NumberOfOccurrences") {
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            // Convert.ToInt32 parses the text with the current culture: the text
                            // 10 sets prcsp to 10. Non-numeric text throws FormatException, and a
                            // value outside the int range throws OverflowException.
                            var val = reader.Value;
                            { obj.prcsp = System.Convert.ToInt32(val); }
                        }
                    } else {
                        {
                            // Any name other than NumberOfOccurrences goes to ReadRange along with
                            // the same target object.
                            this.rangeReader.ReadRange(reader, obj);
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    
    internal partial class NoEndRecurrenceReader : qcrqy<vfsps> {
        /// <summary>
        /// Same shared range reader, requested with a null name.
        /// </summary>
        private RecurrenceRangeReader rangeReader;

        public static NoEndRecurrenceReader GetReader(string elementName) {
            NoEndRecurrenceReader res = ishkr.iscur<NoEndRecurrenceReader>(elementName);
            if (res is null) {
                res = new NoEndRecurrenceReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public NoEndRecurrenceReader(string elementName) : base(elementName) {
            this.rangeReader = RecurrenceRangeReader.GetReader(null);
        }

        /// <summary>
        /// Parses no field of its own: every element or attribute goes to ReadRange, so StartDate
        /// is the only value this reader can set.
        /// </summary>
        public override void mtkvd(XmlReader reader, vfsps obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    {
                        this.rangeReader.ReadRange(reader, obj);
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    
    internal partial class OccurrenceInfoReader : qcrqy<bpwgr> {
        /// <summary>
        /// Replaced by a fresh wrgra.sdukf lookup at each ItemId element. It holds only the reader
        /// used last.
        /// </summary>
        private wrgra itemIdReader;

        public static OccurrenceInfoReader GetReader(string elementName) {
            OccurrenceInfoReader res = ishkr.iscur<OccurrenceInfoReader>(elementName);
            if (res is null) {
                res = new OccurrenceInfoReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public OccurrenceInfoReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Unlike the range readers, Start, End and OriginalStart are parsed with
        /// Convert.ToDateTime, which uses current-culture rules rather than the XML round-trip
        /// rules. Empty elements leave their fields unchanged.
        /// </summary>
        public override void mtkvd(XmlReader reader, bpwgr obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "ItemId") {
                        // ReadSubtree gives psqsz a reader confined to the ItemId element, and its
                        // result is stored in zgpsc. jkkwj is then called on the outer reader with
                        // the same name.
                        this.itemIdReader = wrgra.sdukf("ItemId"); obj.zgpsc = this.itemIdReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "ItemId");
                    } else if (localName == "Start") {
                        if ((reader.IsEmptyElement == true) == false) {
                            // Read steps onto the text node; its Value is what Convert.ToDateTime
                            // parses into fxbfk.
                            reader.Read();
                            var val = reader.Value;
                            { obj.fxbfk = System.Convert.ToDateTime(val); }
                        }
                    } else if (localName == "End") {
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            var val = reader.Value;
                            { obj.bkmdj = System.Convert.ToDateTime(val); }
                        }
                    } else if (localName == "OriginalStart") {
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            var val = reader.Value;
                            { obj.zbpac = System.Convert.ToDateTime(val); }
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    internal partial class DeletedOccurrenceReader : qcrqy<wsamv> {

        public static DeletedOccurrenceReader GetReader(string elementName) {
            DeletedOccurrenceReader res = ishkr.iscur<DeletedOccurrenceReader>(elementName);
            if (res is null) {
                res = new DeletedOccurrenceReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public DeletedOccurrenceReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Start is the only element mapped; its text is parsed with Convert.ToDateTime into fbeiy.
        /// </summary>
        public override void mtkvd(XmlReader reader, wsamv obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "Start") {
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            var val = reader.Value;
                            { obj.fbeiy = System.Convert.ToDateTime(val); }
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    
    internal partial class TimeZoneReader : qcrqy<yorei> {
        /// <summary>
        /// Holds whichever of the Standard or Daylight readers was fetched last.
        /// </summary>
        private TimeChangeReader timeChangeReader;

        public static TimeZoneReader GetReader(string elementName) {
            TimeZoneReader res = ishkr.iscur<TimeZoneReader>(elementName);
            if (res is null) {
                res = new TimeZoneReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public TimeZoneReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Standard and Daylight are read as nested elements, TimeZoneName as a string, and
        /// BaseOffset as raw text.
        /// </summary>
        public override void mtkvd(XmlReader reader, yorei obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "Standard") {
                        // Standard and Daylight fetch TimeChangeReader under different element
                        // names, so each name has its own cached instance. Their results go to
                        // fawaj and kbpep respectively.
                        this.timeChangeReader = TimeChangeReader.GetReader("Standard"); obj.fawaj = this.timeChangeReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "Standard");
                    } else if (localName == "Daylight") {
                        this.timeChangeReader = TimeChangeReader.GetReader("Daylight"); obj.kbpep = this.timeChangeReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "Daylight");
                    } else if (localName == "TimeZoneName") { obj.babgz = reader.ReadContentAsString(); } else if (localName == "BaseOffset") {
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            var val = reader.Value;
                            { obj.suazg = val; }
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    
    internal partial class TimeChangeReader : qcrqy<gcbgx> {
        /// <summary>
        /// Replaced by a fresh gazny.repqn lookup each time a RelativeYearlyRecurrence element
        /// appears.
        /// </summary>
        private gazny recurrenceReader;

        public static TimeChangeReader GetReader(string elementName) {
            TimeChangeReader res = ishkr.iscur<TimeChangeReader>(elementName);
            if (res is null) {
                res = new TimeChangeReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public TimeChangeReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Offset is kept as text, Time and AbsoluteDate are parsed with Convert.ToDateTime, and
        /// RelativeYearlyRecurrence is read as a nested element.
        /// </summary>
        public override void mtkvd(XmlReader reader, gcbgx obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    // The offset text goes into mzqlr as written, with no conversion.
                    if (localName == "Offset") {
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            var val = reader.Value;
                            { obj.mzqlr = val; }
                        }
                    } else if (localName == "RelativeYearlyRecurrence") {
                        // This branch and the AbsoluteDate branch both write mnody, so whichever
                        // of the two elements comes later in the input sets the final value. mnody
                        // holds either the psqsz result or a DateTime.
                        this.recurrenceReader = gazny.repqn("RelativeYearlyRecurrence"); obj.mnody = this.recurrenceReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "RelativeYearlyRecurrence");
                    } else if (localName == "AbsoluteDate") {
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            var val = reader.Value;
                            { obj.mnody = System.Convert.ToDateTime(val); }
                        }
                    } else if (localName == "Time") {
                        // Time goes to vieoi through Convert.ToDateTime; a self-closing Time
                        // element leaves vieoi unchanged.
                        if ((reader.IsEmptyElement == true) == false) {
                            reader.Read();
                            var val = reader.Value;
                            { obj.vieoi = System.Convert.ToDateTime(val); }
                        }
                    } else if (localName == "TimeZoneName") { obj.qqamv = reader.ReadContentAsString(); }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    
    internal partial class TimeZoneDefinitionReader : qcrqy<xbuur> {
        /// <summary>
        /// Replaced at each Period child; holds only the reader used last.
        /// </summary>
        private PeriodReader periodReader;

        /// <summary>
        /// Shared by the TransitionsGroups children and the single Transitions element; each fetch
        /// replaces it.
        /// </summary>
        private TransitionsGroupReader transitionsGroupReader;

        public static TimeZoneDefinitionReader GetReader(string elementName) {
            TimeZoneDefinitionReader res = ishkr.iscur<TimeZoneDefinitionReader>(elementName);
            if (res is null) {
                res = new TimeZoneDefinitionReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public TimeZoneDefinitionReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Periods and TransitionsGroups are collection wrappers read through a sub-reader.
        /// Transitions, Id and Name map directly onto the target object.
        /// </summary>
        public override void mtkvd(XmlReader reader, xbuur obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "Periods") {
                        // The Period results collect in a fresh list. The array assigned after the
                        // loop replaces any earlier npuvm, and if no Period child is matched the
                        // field becomes an empty array rather than null.
                        var subReader = reader.ReadSubtree();
                        System.Collections.Generic.List<xlpjy> tmpList = new System.Collections.Generic.List<xlpjy>();
                        // The loop advances through qrwkp on the sub-reader, and mpjoc on the
                        // sub-reader runs at the end of every pass whether or not a child matched.
                        while (qrwkp(subReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                if (subReader.LocalName == "Period") {
                                    this.periodReader = PeriodReader.GetReader("Period"); tmpList.Add(this.periodReader.psqsz(subReader.ReadSubtree()));
                                    jkkwj(reader, "Period");
                                }
                            }
                            mpjoc(subReader);
                        }
                        obj.npuvm = tmpList.ToArray();
                    } else if (localName == "TransitionsGroups") {
                        // Same collection pattern as Periods: TransitionsGroup children build a
                        // new array that replaces obzrp.
                        var subReader = reader.ReadSubtree();
                        System.Collections.Generic.List<yulli> tmpList = new System.Collections.Generic.List<yulli>();
                        while (qrwkp(subReader)) {
                            if (reader.NodeType == XmlNodeType.Element) {
                                if (subReader.LocalName == "TransitionsGroup") {
                                    this.transitionsGroupReader = TransitionsGroupReader.GetReader("TransitionsGroup"); tmpList.Add(this.transitionsGroupReader.psqsz(subReader.ReadSubtree()));
                                    jkkwj(reader, "TransitionsGroup");
                                }
                            }
                            mpjoc(subReader);
                        }
                        obj.obzrp = tmpList.ToArray();
                    } else if (localName == "Transitions") {
                        // A single Transitions element is read by TransitionsGroupReader under the
                        // name Transitions into dkrks, not into the obzrp array. The Id and Name
                        // elements that follow are read with ReadContentAsString.
                        this.transitionsGroupReader = TransitionsGroupReader.GetReader("Transitions"); obj.dkrks = this.transitionsGroupReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "Transitions");
                    } else if (localName == "Id") { obj.twsvi = reader.ReadContentAsString(); } else if (localName == "Name") { obj.ouxsj = reader.ReadContentAsString(); }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    
    internal partial class PeriodReader : qcrqy<xlpjy> {

        public static PeriodReader GetReader(string elementName) {
            PeriodReader res = ishkr.iscur<PeriodReader>(elementName);
            if (res is null) {
                res = new PeriodReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public PeriodReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Bias, Name and Id are each stored as strings with ReadContentAsString; Bias is not
        /// converted to a number or a time span.
        /// </summary>
        public override void mtkvd(XmlReader reader, xlpjy obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "Bias") { obj.stywc = reader.ReadContentAsString(); } else if (localName == "Name") { obj.cmlvx = reader.ReadContentAsString(); } else if (localName == "Id") { obj.mpdrm = reader.ReadContentAsString(); }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
    
    internal partial class TransitionsGroupReader : qcrqy<yulli> {
        /// <summary>
        /// These four fields each hold the reader fetched for the most recent child of the matching
        /// kind; each lookup replaces the value.
        /// </summary>
        private vbujd absoluteDateTransitionReader;
        private ydqvk recurringDayTransitionReader;
        private ofyev recurringDateTransitionReader;
        private TransitionReader transitionReader;

        public static TransitionsGroupReader GetReader(string elementName) {
            TransitionsGroupReader res = ishkr.iscur<TransitionsGroupReader>(elementName);
            if (res is null) {
                res = new TransitionsGroupReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public TransitionsGroupReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// Gathers transitions of four element kinds into one dtvdv array, kept in document order,
        /// and reads Id as a string.
        /// </summary>
        public override void mtkvd(XmlReader reader, yulli obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            // The list is seeded from any existing yzvuw, so reading into an object that already
            // holds transitions appends to them: two existing entries plus three child transitions
            // give five.
            System.Collections.Generic.List<dtvdv> tmpList = (obj.yzvuw == null) ? new System.Collections.Generic.List<xxeeh.dtvdv>() : new System.Collections.Generic.List<xxeeh.dtvdv>(obj.yzvuw);
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "AbsoluteDateTransition") {
                        // All four branches add into the same dtvdv list, so each child reader's
                        // psqsz result is stored as a dtvdv.
                        this.absoluteDateTransitionReader = vbujd.pgcmo("AbsoluteDateTransition"); tmpList.Add(this.absoluteDateTransitionReader.psqsz(reader.ReadSubtree()));
                        jkkwj(reader, "AbsoluteDateTransition");
                    } else if (localName == "RecurringDayTransition") {
                        this.recurringDayTransitionReader = ydqvk.dvozr("RecurringDayTransition"); tmpList.Add(this.recurringDayTransitionReader.psqsz(reader.ReadSubtree()));
                        jkkwj(reader, "RecurringDayTransition");
                    } else if (localName == "RecurringDateTransition") {
                        this.recurringDateTransitionReader = ofyev.ximan("RecurringDateTransition"); tmpList.Add(this.recurringDateTransitionReader.psqsz(reader.ReadSubtree()));
                        jkkwj(reader, "RecurringDateTransition");
                    } else if (localName == "Transition") {
                        this.transitionReader = TransitionReader.GetReader("Transition"); tmpList.Add(this.transitionReader.psqsz(reader.ReadSubtree()));
                        jkkwj(reader, "Transition");
                    } else if (localName == "Id") { obj.obhrs = reader.ReadContentAsString(); }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
            // The array is written once, after the loop ends; if the loop throws part way, yzvuw
            // keeps its earlier value.
            obj.yzvuw = tmpList.ToArray();
        }
    }
    internal partial class TransitionReader : qcrqy<dtvdv> {
        /// <summary>
        /// Replaced at each To element with a fresh pcubv.upyyt lookup.
        /// </summary>
        private pcubv targetReader;

        public static TransitionReader GetReader(string elementName) {
            TransitionReader res = ishkr.iscur<TransitionReader>(elementName);
            if (res is null) {
                res = new TransitionReader(elementName);
                ishkr.tznpd(res);
            }
            return res;
        }

        public TransitionReader(string elementName) : base(elementName) {
        }

        /// <summary>
        /// To is the only element mapped; every other name is passed over by the advance step.
        /// </summary>
        public override void mtkvd(XmlReader reader, dtvdv obj) {
            if (gzoxv(reader)) {
                mpjoc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    var localName = reader.LocalName;
                    if (localName == "To") {
                        // The To subtree goes to psqsz, and its result is stored in dzhlh before
                        // jkkwj runs on the outer reader.
                        this.targetReader = pcubv.upyyt("To"); obj.dzhlh = this.targetReader.psqsz(reader.ReadSubtree());
                        jkkwj(reader, "To");
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
}
