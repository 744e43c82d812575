/*
 * Maps a task's XML elements onto a kryla object and its recurrence onto a heaci object.
 * TaskItemReader.pnnag switches on each element's local name. Scalar values are read from the node
 * after the start tag and converted. Lists of String children are gathered into arrays. Recurrence
 * is handed to TaskRecurrenceReader, and any other name goes to the fehph item reader.
 * TaskRecurrenceReader sends each pattern element to a dedicated reader whose result goes into
 * tibaw, and each range element to one whose result goes into xaosw. Both use the loop shape
 * shared by the other readers: optional kauyc on entry, kauyc when tmjpg is set, and exit once
 * xjgse returns false.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace rtuin {

  /// <summary>
  /// Reads task-specific elements. For non-string values, a companion boolean is set beside the
  /// value so the target records that the element was present and parsed.
  /// </summary>
  internal class TaskItemReader : dlzjm<kryla> {

    /// <summary>
    /// Built once in the constructor from fehph.geucr(null); it receives every element whose name
    /// is not listed in the switch.
    /// </summary>
    private fehph itemReader;

    /// <summary>
    /// Not set in the constructor; assigned only when a Recurrence element is met.
    /// </summary>
    private TaskRecurrenceReader recurrenceReader;

    public static TaskItemReader GetInstance(string elementName) {
        TaskItemReader instance = tjugs.dcvcu<TaskItemReader>(elementName);
        if ((instance == null)) {
            instance = new TaskItemReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    public TaskItemReader(string elementName) : base(elementName) {
        this.itemReader = fehph.geucr(null);
    }

    public override void pnnag(XmlReader reader, kryla targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                string localName = reader.LocalName;
                switch (localName) {
                    case ("ActualWork"): 
                        // Empty elements such as <ActualWork/> are skipped, leaving spvac and
                        // fpfmh untouched. Otherwise Read moves to the first child, whose Value is
                        // the text, so <ActualWork>120</ActualWork> sets spvac to 120 and fpfmh to
                        // true. Convert.ToInt32 throws FormatException on non-integer text before
                        // the flag is set.
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string actualWork = reader.Value;
                            targetObject.spvac = Convert.ToInt32(actualWork);
                            targetObject.fpfmh = true;
                        }
                        break;
                    case ("AssignedTime"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string assignedTime = reader.Value;
                            // Convert.ToDateTime parses with the current thread culture;
                            // unparsable text throws FormatException and leaves dlexi unchanged.
                            targetObject.inbba = Convert.ToDateTime(assignedTime);
                            targetObject.dlexi = true;
                        }
                        break;
                    case ("BillingInformation"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string billingInformation = reader.Value;
                            // String-valued fields like this one have no presence flag, and an
                            // empty element leaves aiicp as it was.
                            targetObject.aiicp = billingInformation;
                        }
                        break;
                    case ("ChangeCount"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string changeCount = reader.Value;
                            // For example, <ChangeCount>3</ChangeCount> gives ohzrl 3 and zzpsv
                            // true.
                            targetObject.ohzrl = Convert.ToInt32(changeCount);
                            targetObject.zzpsv = true;
                        }
                        break;
                    case ("Companies"): 
                        // ReadSubtree gives a reader scoped to Companies. rzhry is called on it
                        // each pass, and the loop ends when it returns false. When the node-type
                        // check passes and the subtree node is named String, the text node after
                        // it is added, and kauyc then advances the subtree reader.
                        XmlReader companiesReader = reader.ReadSubtree();
                        List<string> companies = new List<string>();
                        for (; rzhry(companiesReader); ) {
                            if ((reader.NodeType == XmlNodeType.Element)) {
                                if ((companiesReader.LocalName == "String")) {
                                    companiesReader.Read();
                                    string company = companiesReader.Value;
                                    companies.Add(company);
                                }
                            }
                            kauyc(companiesReader);
                        }
                        // ToArray makes a new array, which is empty when no String child was
                        // collected; jobel is replaced, not appended to.
                        targetObject.jobel = companies.ToArray();
                        break;
                    case ("CompleteDate"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string completeDate = reader.Value;
                            targetObject.eacug = Convert.ToDateTime(completeDate);
                            targetObject.zpimt = true;
                        }
                        break;
                    case ("Contacts"): 
                        // Same gathering pattern as Companies; the result replaces cldpl.
                        XmlReader contactsReader = reader.ReadSubtree();
                        List<string> contacts = new List<string>();
                        for (; rzhry(contactsReader); ) {
                            if ((reader.NodeType == XmlNodeType.Element)) {
                                if ((contactsReader.LocalName == "String")) {
                                    contactsReader.Read();
                                    string contact = contactsReader.Value;
                                    contacts.Add(contact);
                                }
                            }
                            kauyc(contactsReader);
                        }
                        targetObject.cldpl = contacts.ToArray();
                        break;
                    case ("DelegationState"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string delegationState = reader.Value;
                            // The text is converted by pyhnu.ofchu, and nhpfd is set only after
                            // that call returns.
                            targetObject.dybkg = pyhnu.ofchu(delegationState);
                            targetObject.nhpfd = true;
                        }
                        break;
                    case ("Delegator"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string delegator = reader.Value;
                            targetObject.xpgjv = delegator;
                        }
                        break;
                    case ("DueDate"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string dueDate = reader.Value;
                            targetObject.drciq = Convert.ToDateTime(dueDate);
                            targetObject.fcxzi = true;
                        }
                        break;
                    case ("IsAssignmentEditable"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string isAssignmentEditable = reader.Value;
                            // Parsed as an integer, not a boolean, so text such as 0 or 1 works,
                            // while true makes Convert.ToInt32 throw FormatException.
                            targetObject.uhsjx = Convert.ToInt32(isAssignmentEditable);
                            targetObject.hpbsa = true;
                        }
                        break;
                    case ("IsComplete"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string isComplete = reader.Value;
                            // Convert.ToBoolean accepts True or False in any letter case, ignoring
                            // surrounding white space, and throws FormatException on other text
                            // such as 1. So <IsComplete>true</IsComplete> sets llubp and tsrhn to
                            // true.
                            targetObject.llubp = Convert.ToBoolean(isComplete);
                            targetObject.tsrhn = true;
                        }
                        break;
                    case ("IsRecurring"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string isRecurring = reader.Value;
                            // Same boolean conversion as above; ngaew holds the value and fgiez
                            // marks it present.
                            targetObject.ngaew = Convert.ToBoolean(isRecurring);
                            targetObject.fgiez = true;
                        }
                        break;
                    case ("IsTeamTask"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string isTeamTask = reader.Value;
                            // Same boolean conversion; fahcv holds the value and uldyy marks it
                            // present.
                            targetObject.fahcv = Convert.ToBoolean(isTeamTask);
                            targetObject.uldyy = true;
                        }
                        break;
                    case ("Mileage"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string mileage = reader.Value;
                            // Kept as raw text with no numeric conversion and no presence flag.
                            targetObject.kcjzw = mileage;
                        }
                        break;
                    case ("Owner"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string owner = reader.Value;
                            targetObject.egblp = owner;
                        }
                        break;
                    case ("PercentComplete"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string percentComplete = reader.Value;
                            // Parsed with the invariant culture, so the decimal separator is a
                            // period whatever the thread culture: 87.5 gives 87.5.
                            targetObject.dgefz = Convert.ToDouble(percentComplete,
                                System.Globalization.CultureInfo.InvariantCulture);
                            targetObject.afrme = true;
                        }
                        break;
                    case ("Recurrence"): 
                        // A reader is requested on every Recurrence element. Its wfwje parses the
                        // subtree into azitk, and bhzob is then called on the outer reader with
                        // the same name. The outer reader must not be moved while the subtree
                        // reader is in use.
                        this.recurrenceReader = TaskRecurrenceReader.GetInstance("Recurrence");
                        targetObject.azitk = this.recurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "Recurrence");
                        break;
                    case ("StartDate"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string startDate = reader.Value;
                            targetObject.hjboz = Convert.ToDateTime(startDate);
                            targetObject.gawdv = true;
                        }
                        break;
                    case ("Status"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string status = reader.Value;
                            // The text is converted by qaczz.qwnqn, and tnxhl then marks qxpps as
                            // set.
                            targetObject.qxpps = qaczz.qwnqn(status);
                            targetObject.tnxhl = true;
                        }
                        break;
                    case ("StatusDescription"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string statusDescription = reader.Value;
                            targetObject.bwijj = statusDescription;
                        }
                        break;
                    case ("TotalWork"): 
                        if ((reader.IsEmptyElement == false)) {
                            reader.Read();
                            string totalWork = reader.Value;
                            // Same integer handling as ActualWork; wdzzz marks fswlm as present.
                            targetObject.fswlm = Convert.ToInt32(totalWork);
                            targetObject.wdzzz = true;
                        }
                        break;
                    default: 
                        // Unlisted names are passed with the same reader to the fehph reader, so
                        // kryla must convert to the type its pnnag takes.
                        this.itemReader.pnnag(reader, targetObject);
                        break;
                }
            }
            // Loop tail shared with the other readers: kauyc when tmjpg is set, then stop once
            // xjgse returns false.
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

  /// <summary>
  /// Fills a heaci from a Recurrence subtree. The ten pattern elements each write tibaw, and the
  /// three range elements each write xaosw, so when several elements of one group appear, the last
  /// one read wins. Names not listed are ignored, because the switch has no default.
  /// </summary>
  internal class TaskRecurrenceReader : dlzjm<heaci> {

    /// <summary>
    /// Each of these thirteen fields holds the reader last created for its element. None is set in
    /// the constructor, so a field stays null until its element has been seen.
    /// </summary>
    private rxaxs monthlyRegenerationReader;

    private egekj weeklyRegenerationReader;

    private avllk yearlyRegenerationReader;

    private iddwp relativeMonthlyRecurrenceReader;

    private cyccu relativeYearlyRecurrenceReader;

    private ogimt weeklyRecurrenceReader;

    private nbbff absoluteMonthlyRecurrenceReader;

    private lrqvz absoluteYearlyRecurrenceReader;

    private orrtw dailyRecurrenceReader;

    private xmewd dailyRegenerationReader;

    private dhadz noEndRecurrenceReader;

    private iawdy endDateRecurrenceReader;

    private kzpbu numberedRecurrenceReader;

    public static TaskRecurrenceReader GetInstance(string elementName) {
        TaskRecurrenceReader instance = tjugs.dcvcu<TaskRecurrenceReader>(elementName);
        if ((instance == null)) {
            instance = new TaskRecurrenceReader(elementName);
            tjugs.bxkbt(instance);
        }
        return instance;
    }

    /// <summary>
    /// No delegates are built here; each nested reader is requested only when its element appears.
    /// </summary>
    public TaskRecurrenceReader(string elementName) : base(elementName) {
    }

    public override void pnnag(XmlReader reader, heaci targetObject) {
        if (lbfyj(reader)) {
            kauyc(reader);
        }
        for (; ; ) {
            if (((reader.NodeType == XmlNodeType.Element) 
                        || (reader.NodeType == XmlNodeType.Attribute))) {
                string localName = reader.LocalName;
                switch (localName) {
                    case ("MonthlyRegeneration"): 
                        this.monthlyRegenerationReader = rxaxs.akamr("MonthlyRegeneration");
                        // Every case follows the same steps: obtain the reader by element name,
                        // let its wfwje parse reader.ReadSubtree(), store the result, then call
                        // bhzob on the outer reader with the same name.
                        targetObject.tibaw = this.monthlyRegenerationReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "MonthlyRegeneration");
                        break;
                    case ("WeeklyRegeneration"): 
                        this.weeklyRegenerationReader = egekj.lsofr("WeeklyRegeneration");
                        targetObject.tibaw = this.weeklyRegenerationReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "WeeklyRegeneration");
                        break;
                    case ("YearlyRegeneration"): 
                        this.yearlyRegenerationReader = avllk.soske("YearlyRegeneration");
                        targetObject.tibaw = this.yearlyRegenerationReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "YearlyRegeneration");
                        break;
                    case ("RelativeMonthlyRecurrence"): 
                        this.relativeMonthlyRecurrenceReader = iddwp.cyiic("RelativeMonthlyRecurrence");
                        targetObject.tibaw = this.relativeMonthlyRecurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "RelativeMonthlyRecurrence");
                        break;
                    case ("RelativeYearlyRecurrence"): 
                        this.relativeYearlyRecurrenceReader = cyccu.gapug("RelativeYearlyRecurrence");
                        targetObject.tibaw = this.relativeYearlyRecurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "RelativeYearlyRecurrence");
                        break;
                    case ("WeeklyRecurrence"): 
                        this.weeklyRecurrenceReader = ogimt.dbhuj("WeeklyRecurrence");
                        targetObject.tibaw = this.weeklyRecurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "WeeklyRecurrence");
                        break;
                    case ("AbsoluteMonthlyRecurrence"): 
                        this.absoluteMonthlyRecurrenceReader = nbbff.jvcej("AbsoluteMonthlyRecurrence");
                        targetObject.tibaw = this.absoluteMonthlyRecurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "AbsoluteMonthlyRecurrence");
                        break;
                    case ("AbsoluteYearlyRecurrence"): 
                        this.absoluteYearlyRecurrenceReader = lrqvz.uyfls("AbsoluteYearlyRecurrence");
                        targetObject.tibaw = this.absoluteYearlyRecurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "AbsoluteYearlyRecurrence");
                        break;
                    case ("DailyRecurrence"): 
                        this.dailyRecurrenceReader = orrtw.ntyrk("DailyRecurrence");
                        targetObject.tibaw = this.dailyRecurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "DailyRecurrence");
                        break;
                    case ("DailyRegeneration"): 
                        this.dailyRegenerationReader = xmewd.kkpgg("DailyRegeneration");
                        targetObject.tibaw = this.dailyRegenerationReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "DailyRegeneration");
                        break;
                    case ("NoEndRecurrence"): 
                        this.noEndRecurrenceReader = dhadz.vqlan("NoEndRecurrence");
                        // Range elements fill xaosw instead of tibaw, so one recurrence can hold a
                        // pattern and a range together; for example, WeeklyRecurrence followed by
                        // NumberedRecurrence sets both fields.
                        targetObject.xaosw = this.noEndRecurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "NoEndRecurrence");
                        break;
                    case ("EndDateRecurrence"): 
                        this.endDateRecurrenceReader = iawdy.tvcjq("EndDateRecurrence");
                        targetObject.xaosw = this.endDateRecurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "EndDateRecurrence");
                        break;
                    case ("NumberedRecurrence"): 
                        this.numberedRecurrenceReader = kzpbu.agyyn("NumberedRecurrence");
                        targetObject.xaosw = this.numberedRecurrenceReader.wfwje(reader.ReadSubtree());
                        bhzob(reader, "NumberedRecurrence");
                        break;
                }
            }
            // Same loop tail as TaskItemReader: kauyc when tmjpg is set, then exit once xjgse
            // returns false.
            if (tmjpg) {
                kauyc(reader);
            }
            if ((xjgse(reader) == false)) {
                break;
            }
        }
    }

  }

}
