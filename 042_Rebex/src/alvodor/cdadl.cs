/*
 * Fills a tzolh object from XML by walking an XmlReader node by node and routing each element,
 * matched on its local name, to one member of that object. Single-value elements store the first
 * node found after their start tag as a string; two of them are first converted to a date-time or
 * an Int32, and each of those also raises a matching flag. Container elements are read through a
 * subtree reader, and each matching child is handed to a per-type parser's vccpr; the results are
 * collected, in order, into an array that replaces the member's previous value. The static askha
 * asks nddso for an instance for a key and builds and registers one when it gets null back. The
 * parser fields are instance state, reassigned from static factories while uyzam runs, and after a
 * call they hold the last parser used.
 */
namespace alvodor {
    using System;
    using System.Xml;
    using System.Collections.Generic;

    /// <summary>
    /// Maps element local names to tzolh members inside uyzam. Apart from the base built from the
    /// constructor string, its only state is the twelve parser fields below, and none of them is
    /// assigned until uyzam meets an element that needs it.
    /// </summary>
    internal class cdadl : loqhh<tzolh> {
        /// <summary>
        /// Reassigned from eeeik.vkrdm("PersonaId") each time a PersonaId element is met, so after
        /// uyzam returns it holds the parser used for the last one.
        /// </summary>
        eeeik personaIdParser;
        /// <summary>
        /// Set only in the Bodies case, once per BodyContentAttributedValue child. A Bodies element
        /// with three such children calls eiybu.qafix three times and keeps the third result.
        /// </summary>
        eiybu bodyContentParser;
        /// <summary>
        /// Shared by two cases. The single EmailAddress element builds it with the name
        /// "EmailAddress", and each Address child inside EmailAddresses rebuilds it with "Address",
        /// so its final value depends on which of the two was read last.
        /// </summary>
        pqdec emailAddressParser;
        /// <summary>
        /// Built from fadfd.dvzeb for each PhoneNumber element. What it parses goes to the single
        /// psmka member, not to any of the phone arrays.
        /// </summary>
        fadfd phoneNumberParser;
        /// <summary>
        /// Rebuilt once per FolderId child inside a FolderIds container; a container with no
        /// FolderId children leaves it as it was.
        /// </summary>
        nnaxe folderIdParser;
        /// <summary>
        /// Rebuilt once per Attribution child inside an Attributions container.
        /// </summary>
        daxvy attributionParser;
        /// <summary>
        /// Used by every container whose children are StringAttributedValue elements, and each of
        /// those cases calls rpynr.pkmrf with that same name. The string-list cases therefore
        /// differ only in which tzolh member receives the finished array.
        /// </summary>
        rpynr stringValueParser;
        /// <summary>
        /// Shared by the run of containers from BusinessPhoneNumbers to WorkFaxes, all of which
        /// collect PhoneNumberAttributedValue children into rzjce arrays.
        /// </summary>
        rdsxo phoneValueParser;
        /// <summary>
        /// Shared by Emails1, Emails2 and Emails3, which each collect EmailAddressAttributedValue
        /// children into their own nwmgk array.
        /// </summary>
        ubirk emailValueParser;
        /// <summary>
        /// Shared by BusinessAddresses, HomeAddresses and OtherAddresses, which each turn
        /// PostalAddressAttributedValue children into ijtou items.
        /// </summary>
        lecxg postalAddressParser;
        /// <summary>
        /// Used only by the Children case. It yields kcjhp items, a different element type from the
        /// nzord items of the string-list containers.
        /// </summary>
        rkfsm stringArrayValueParser;
        /// <summary>
        /// Used only by the ExtendedProperties case, once per ExtendedPropertyAttributedValue
        /// child.
        /// </summary>
        laoef extendedPropertyParser;

        /// <summary>
        /// Lookup-or-create by key. peips&lt;cdadl&gt;(p0) is asked first, and only a null answer
        /// leads to building a new cdadl from p0. Any non-null answer is returned exactly as peips
        /// gave it.
        /// </summary>
        public static cdadl askha(string p0) {
            cdadl info = nddso.peips<cdadl>(p0);
            if (info == null) {
                // The instance is fully constructed before qovip receives it, and the same object
                // is then returned to the caller.
                info = new cdadl(p0);
                nddso.qovip(info);
            }
            return info;
        }

        /// <summary>
        /// Passes p0 to the loqhh&lt;tzolh&gt; base and sets nothing else, so all parser fields
        /// stay unassigned until uyzam needs them.
        /// </summary>
        public cdadl(string p0)
            :
                base(p0) {
        }

        /// <summary>
        /// Reads from p0 and writes into p1 in place. In each loop turn the current node is
        /// inspected and may be consumed along with its content, and ovvrv(p0) then decides whether
        /// another turn follows. Members of p1 whose elements never appear keep the values they had
        /// before the call. Exceptions from Convert or from a child parser leave the method with p1
        /// holding everything set before the failing element.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader p0, tzolh p1) {
            // uzcoh is applied to p0 before the loop only when qqgqu(p0) is true. Either way the
            // do-while body below runs at least once on whatever node p0 is on at that point.
            if (qqgqu(p0)) {
                uzcoh(p0);
            }

            // The continuation test comes at the end, so an element on the starting node is
            // handled before ovvrv is consulted for the first time.
            do {
                // check NODE TYPE
                if (p0.NodeType == System.Xml.XmlNodeType.Element || p0.NodeType == System.Xml.XmlNodeType.Attribute) {

                    // call element handlers
                    switch (p0.LocalName) {
                    // LocalName drops any namespace prefix, so t:PersonaId and PersonaId both land
                    // here. A name with no case, or one that differs only in letter case such as
                    // personaid, falls through the switch and changes nothing.
                    case "PersonaId":
                        // The whole PersonaId element is given to the parser as a subtree reader
                        // of its own, and the single result overwrites gaeuh. A second PersonaId
                        // later in the input replaces the first.
                        personaIdParser = eeeik.vkrdm("PersonaId");
                        p1.gaeuh = personaIdParser.vccpr(p0.ReadSubtree());
                        // Runs only after vccpr has finished with the subtree reader. It receives
                        // the outer reader and the element name.
                        uugem(p0, "PersonaId");
                        break;

                    // A self-closing <PersonaType/> leaves mrxkp untouched. Otherwise Read steps
                    // to the first node inside the element, and that node's Value is stored. For
                    // <PersonaType>Person</PersonaType> the stored value is "Person". For
                    // <PersonaType></PersonaType>, Read lands on the end tag, whose Value is an
                    // empty string, so mrxkp becomes "".
                    case "PersonaType":
                        if (p0.IsEmptyElement)
                            break;

                        // Only this first inner node is taken. In <X>ab<!--c-->d</X> the stored
                        // value is "ab", and the reader is left on that text node for the
                        // bottom-of-loop step.
                        p0.Read();
                        var personaType = p0.Value;
                        p1.mrxkp = personaType;
                        break;

                    // Follows the same empty-element rule as PersonaType. A later
                    // PersonaObjectStatus in the same input overwrites zvxqb.
                    case "PersonaObjectStatus":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var objectStatus = p0.Value;
                        p1.zvxqb = objectStatus;
                        break;

                    // Unlike the plain string cases, the text is converted before it is stored,
                    // and the obpja flag is raised only after ptzky has been assigned.
                    case "CreationTime":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var creationTime = p0.Value;
                        // Convert.ToDateTime parses with the current culture's formats. Text it
                        // cannot read, including the empty string produced by
                        // <CreationTime></CreationTime>, throws FormatException, and in that case
                        // this element never reaches the flag assignment.
                        p1.ptzky= System.Convert.ToDateTime(creationTime);
                        // Marks ptzky as taken from the input. A self-closing CreationTime leaves
                        // both ptzky and obpja as they were.
                        p1.obpja = true;
                        break;

                    // Bodies is not tested with IsEmptyElement. A self-closing <Bodies/> has no
                    // BodyContentAttributedValue children, so nothing is added and oorqe becomes a
                    // zero-length array.
                    case "Bodies":
                        // The subtree reader is confined to this Bodies element and starts before
                        // its start tag. Its first read therefore returns Bodies itself, whose
                        // name matches no inner case.
                        var bodiesReader = p0.ReadSubtree();
                        // A new list is made for each Bodies element, so items from an earlier
                        // Bodies element are never mixed in.
                        List<qhiii> bodies = new List<qhiii>();
                        // The loop continues while stmtu(bodiesReader) is true, and the uzcoh call
                        // at the end of each turn works on this same subtree reader, not on p0.
                        while (stmtu(bodiesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (bodiesReader.LocalName) {
                                // Each match passes the child to the parser from eiybu.qafix
                                // through a further nested subtree reader and adds one qhiii, in
                                // document order; other child names add nothing. For example, two
                                // BodyContentAttributedValue children plus one Foo child give a
                                // two-item oorqe.
                                case "BodyContentAttributedValue":
                                    bodyContentParser = eiybu.qafix("BodyContentAttributedValue");
                                    bodies.Add(bodyContentParser.vccpr(bodiesReader.ReadSubtree()));
                                    uugem(p0, "BodyContentAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(bodiesReader);
                        }
                        // ToArray copies the list into a new array. The result is empty rather
                        // than null when no child matched, and it replaces any array set by an
                        // earlier Bodies element.
                        p1.oorqe = bodies.ToArray();
                        break;

                    // From here to Location the cases share one shape: a self-closing element is
                    // skipped; otherwise the reader steps into the content and stores the first
                    // inner node's Value as a string, with no trimming or conversion.
                    case "DisplayNameFirstLastSortKey":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var firstLastSortKey = p0.Value;
                        p1.zhuqs = firstLastSortKey;
                        break;

                    // Stored in qhkxu, separate from zhuqs above. Input that carries only one of
                    // the two sort keys leaves the other member as it was.
                    case "DisplayNameLastFirstSortKey":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var lastFirstSortKey = p0.Value;
                        p1.qhkxu = lastFirstSortKey;
                        break;

                    // Filled independently of the CompanyName case further down; the sort key goes
                    // to upuwt and the name itself goes to gbxed.
                    case "CompanyNameSortKey":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var companySortKey = p0.Value;
                        p1.upuwt = companySortKey;
                        break;

                    // Only the sort key text goes into opjkm. The HomeCity case further down
                    // writes the separate wfokd member.
                    case "HomeCitySortKey":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var homeCitySortKey = p0.Value;
                        p1.opjkm = homeCitySortKey;
                        break;

                    // Sort key for mmfck. The WorkCity case below writes amwqz, so the two members
                    // can hold different text.
                    case "WorkCitySortKey":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var workCitySortKey = p0.Value;
                        p1.mmfck = workCitySortKey;
                        break;

                    // A header split into several text pieces around a comment keeps only the
                    // first piece, because a single Read is all that happens before the Value is
                    // taken.
                    case "DisplayNameFirstLastHeader":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var firstLastHeader = p0.Value;
                        p1.wmjyg = firstLastHeader;
                        break;

                    // Writes cnwla, which is independent of wmjyg above. The order of the two
                    // elements in the input does not matter.
                    case "DisplayNameLastFirstHeader":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var lastFirstHeader = p0.Value;
                        p1.cnwla = lastFirstHeader;
                        break;

                    // Fills only hxumk. The DisplayNames container below writes the separate array
                    // member xwxjw, so both forms can be present on one object.
                    case "DisplayName":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var displayName = p0.Value;
                        p1.hxumk = displayName;
                        break;

                    // Stored in bvwgj, kept apart from the plain DisplayName in hxumk even when
                    // the two texts are equal.
                    case "DisplayNameFirstLast":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var displayNameFirstLast = p0.Value;
                        p1.bvwgj = displayNameFirstLast;
                        break;

                    // Stored in fbddk. An empty-content element stores "" here, while a
                    // self-closing one leaves fbddk unchanged.
                    case "DisplayNameLastFirst":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var displayNameLastFirst = p0.Value;
                        p1.fbddk = displayNameLastFirst;
                        break;

                    // FileAs and the FileAses container fill different members: xghmr here and
                    // njgqj below.
                    case "FileAs":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var fileAs = p0.Value;
                        p1.xghmr = fileAs;
                        break;

                    // The FileAsId text is stored unchanged in gixip; no conversion to any other
                    // type happens here.
                    case "FileAsId":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var fileAsId = p0.Value;
                        p1.gixip = fileAsId;
                        break;

                    // Singular prefix text for kxgxq. The DisplayNamePrefixes container below
                    // writes the attributed array furxt.
                    case "DisplayNamePrefix":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var displayNamePrefix = p0.Value;
                        p1.kxgxq = displayNamePrefix;
                        break;

                    // Each name part has a singular case that stores one string and a plural case
                    // further down that stores an attributed array. GivenName pairs with
                    // GivenNames, writing ghxnu and rocho respectively.
                    case "GivenName":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var givenName = p0.Value;
                        p1.ghxnu = givenName;
                        break;

                    // Stores into znnxx; the plural MiddleNames container writes yqjmw.
                    case "MiddleName":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var middleName = p0.Value;
                        p1.znnxx = middleName;
                        break;

                    // Stores into rypje; the plural Surnames container writes vjspl.
                    case "Surname":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var surname = p0.Value;
                        p1.rypje = surname;
                        break;

                    // Stores into dwcxa; the plural Generations container writes lzedj.
                    case "Generation":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var generation = p0.Value;
                        p1.dwcxa = generation;
                        break;

                    // Stores into safbf; the plural Nicknames container writes isgqs.
                    case "Nickname":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var nickname = p0.Value;
                        p1.safbf = nickname;
                        break;

                    // The three Yomi singular cases write wmeiu, bqpej and xsvaj. Their plural
                    // counterparts write uwtgx, kzpin and bxotv.
                    case "YomiCompanyName":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var yomiCompanyName = p0.Value;
                        p1.wmeiu = yomiCompanyName;
                        break;

                    case "YomiFirstName":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var yomiFirstName = p0.Value;
                        p1.bqpej = yomiFirstName;
                        break;

                    case "YomiLastName":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var yomiLastName = p0.Value;
                        p1.xsvaj = yomiLastName;
                        break;

                    // Stores into edswi; the Titles container writes pulkk.
                    case "Title":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var title = p0.Value;
                        p1.edswi = title;
                        break;

                    // Stores into zouan; the Departments container writes tlyql.
                    case "Department":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var department = p0.Value;
                        p1.zouan = department;
                        break;

                    // Stores into gbxed, separate from the sort key in upuwt and the CompanyNames
                    // array in vzngj.
                    case "CompanyName":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var companyName = p0.Value;
                        p1.gbxed = companyName;
                        break;

                    // Last of the plain string cases. The single Location text goes to iiqgc,
                    // while the Locations container near the end writes cnoar.
                    case "Location":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var location = p0.Value;
                        p1.iiqgc = location;
                        break;

                    // The EmailAddress element is parsed as a whole into one scuaw stored in
                    // ltwih, while EmailAddresses below collects its Address children into iotbz.
                    // Both paths use pqdec parsers, so they produce the same item type. No
                    // IsEmptyElement check is made, so a self-closing EmailAddress is still passed
                    // to vccpr.
                    case "EmailAddress":
                        emailAddressParser = pqdec.rqahu("EmailAddress");
                        p1.ltwih = emailAddressParser.vccpr(p0.ReadSubtree());
                        uugem(p0, "EmailAddress");
                        break;

                    // Reuses the emailAddressParser field that the single EmailAddress case also
                    // sets, but the children it looks for are named Address, not EmailAddress.
                    case "EmailAddresses":
                        var emailAddressesReader = p0.ReadSubtree();
                        List<scuaw> emailAddresses = new List<scuaw>();
                        while (stmtu(emailAddressesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (emailAddressesReader.LocalName) {
                                // One scuaw per Address child in document order. Three Address
                                // children give iotbz a length of 3, and an EmailAddress child
                                // inside this container is not matched here.
                                case "Address":
                                    emailAddressParser = pqdec.rqahu("Address");
                                    emailAddresses.Add(emailAddressParser.vccpr(emailAddressesReader.ReadSubtree()));
                                    uugem(p0, "Address");
                                    break;

                                }
                            }
                            uzcoh(emailAddressesReader);
                        }
                        // Replaces iotbz with a new array, which has zero length when no Address
                        // child matched.
                        p1.iotbz = emailAddresses.ToArray();
                        break;

                    // The PhoneNumber element as a whole goes to the fadfd parser. With no
                    // IsEmptyElement check, a self-closing PhoneNumber is still passed to vccpr.
                    case "PhoneNumber":
                        phoneNumberParser = fadfd.dvzeb("PhoneNumber");
                        p1.psmka = phoneNumberParser.vccpr(p0.ReadSubtree());
                        uugem(p0, "PhoneNumber");
                        break;

                    // ImAddress stores plain text in xdqdw. The ImAddresses, ImAddresses2 and
                    // ImAddresses3 containers write three other members.
                    case "ImAddress":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var imAddress = p0.Value;
                        p1.xdqdw = imAddress;
                        break;

                    // The city text goes to wfokd, independently of the HomeCitySortKey value in
                    // opjkm.
                    case "HomeCity":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var homeCity = p0.Value;
                        p1.wfokd = homeCity;
                        break;

                    // The city text goes to amwqz, independently of the WorkCitySortKey value in
                    // mmfck.
                    case "WorkCity":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var workCity = p0.Value;
                        p1.amwqz = workCity;
                        break;

                    // Converted with Convert.ToInt32 under the current culture. "42" gives 42 and
                    // " 7 " gives 7. "3000000000" exceeds Int32.MaxValue and throws
                    // OverflowException, and "4.5" or an empty string throws FormatException; any
                    // such throw leaves apttc unset by this element.
                    case "RelevanceScore":
                        if (p0.IsEmptyElement)
                            break;

                        p0.Read();
                        var relevanceScore = p0.Value;
                        p1.vhfyv = System.Convert.ToInt32(relevanceScore);
                        // Set only after a successful conversion, so a stored score of 0 and a
                        // score that never appeared differ in apttc.
                        p1.apttc = true;
                        break;

                    // Collects FolderId children into a jjddm array. A self-closing FolderIds
                    // still ends with jyhbe set to an empty array rather than left unchanged.
                    case "FolderIds":
                        var folderIdsReader = p0.ReadSubtree();
                        List<jjddm> folderIds = new List<jjddm>();
                        while (stmtu(folderIdsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (folderIdsReader.LocalName) {
                                // Each FolderId child gets a newly obtained nnaxe parser and adds
                                // exactly one jjddm; children with any other name are skipped.
                                case "FolderId":
                                    folderIdParser = nnaxe.qzfuq("FolderId");
                                    folderIds.Add(folderIdParser.vccpr(folderIdsReader.ReadSubtree()));
                                    uugem(p0, "FolderId");
                                    break;

                                }
                            }
                            uzcoh(folderIdsReader);
                        }
                        // The new array replaces jyhbe outright; folder ids from an earlier
                        // FolderIds element are not merged in.
                        p1.jyhbe = folderIds.ToArray();
                        break;

                    // Attribution children become fbdzc items in uodwy. As with every container
                    // case here, a repeated Attributions element overwrites the earlier array.
                    case "Attributions":
                        var attributionsReader = p0.ReadSubtree();
                        List<fbdzc> attributions = new List<fbdzc>();
                        while (stmtu(attributionsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (attributionsReader.LocalName) {
                                // One fbdzc per Attribution child, in document order. Two
                                // Attribution children give a two-element uodwy.
                                case "Attribution":
                                    attributionParser = daxvy.zejco("Attribution");
                                    attributions.Add(attributionParser.vccpr(attributionsReader.ReadSubtree()));
                                    uugem(p0, "Attribution");
                                    break;

                                }
                            }
                            uzcoh(attributionsReader);
                        }
                        // An empty list becomes a zero-length uodwy, so after any Attributions
                        // element the member is not null.
                        p1.uodwy = attributions.ToArray();
                        break;

                    // Each StringAttributedValue child becomes one nzord in document order, and
                    // children with other names are passed over. Two StringAttributedValue
                    // children and one unknown child yield a two-element xwxjw.
                    case "DisplayNames":
                        var displayNamesReader = p0.ReadSubtree();
                        List<nzord> displayNames = new List<nzord>();
                        while (stmtu(displayNamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (displayNamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    displayNames.Add(stringValueParser.vccpr(displayNamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(displayNamesReader);
                        }
                        p1.xwxjw = displayNames.ToArray();
                        break;

                    // Same pattern as DisplayNames, filling njgqj. It is independent of the
                    // singular FileAs string in xghmr.
                    case "FileAses":
                        var fileAsesReader = p0.ReadSubtree();
                        List<nzord> fileAses = new List<nzord>();
                        while (stmtu(fileAsesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (fileAsesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    fileAses.Add(stringValueParser.vccpr(fileAsesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(fileAsesReader);
                        }
                        p1.njgqj = fileAses.ToArray();
                        break;

                    // Fills kjcva from StringAttributedValue children; the singular FileAsId case
                    // writes gixip.
                    case "FileAsIds":
                        var fileAsIdsReader = p0.ReadSubtree();
                        List<nzord> fileAsIds = new List<nzord>();
                        while (stmtu(fileAsIdsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (fileAsIdsReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    fileAsIds.Add(stringValueParser.vccpr(fileAsIdsReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(fileAsIdsReader);
                        }
                        p1.kjcva = fileAsIds.ToArray();
                        break;

                    // Fills furxt. A DisplayNamePrefixes element with no StringAttributedValue
                    // children sets furxt to an empty array.
                    case "DisplayNamePrefixes":
                        var prefixesReader = p0.ReadSubtree();
                        List<nzord> prefixes = new List<nzord>();
                        while (stmtu(prefixesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (prefixesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    prefixes.Add(stringValueParser.vccpr(prefixesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(prefixesReader);
                        }
                        p1.furxt = prefixes.ToArray();
                        break;

                    // Fills rocho with attributed given names; the GivenName case stores the plain
                    // string in ghxnu.
                    case "GivenNames":
                        var givenNamesReader = p0.ReadSubtree();
                        List<nzord> givenNames = new List<nzord>();
                        while (stmtu(givenNamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (givenNamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    givenNames.Add(stringValueParser.vccpr(givenNamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(givenNamesReader);
                        }
                        p1.rocho = givenNames.ToArray();
                        break;

                    // Fills yqjmw, the array form paired with the MiddleName string in znnxx.
                    case "MiddleNames":
                        var middleNamesReader = p0.ReadSubtree();
                        List<nzord> middleNames = new List<nzord>();
                        while (stmtu(middleNamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (middleNamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    middleNames.Add(stringValueParser.vccpr(middleNamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(middleNamesReader);
                        }
                        p1.yqjmw = middleNames.ToArray();
                        break;

                    // Fills vjspl. One StringAttributedValue child gives a one-element array.
                    case "Surnames":
                        var surnamesReader = p0.ReadSubtree();
                        List<nzord> surnames = new List<nzord>();
                        while (stmtu(surnamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (surnamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    surnames.Add(stringValueParser.vccpr(surnamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(surnamesReader);
                        }
                        p1.vjspl = surnames.ToArray();
                        break;

                    // Fills lzedj, the array form paired with the Generation string in dwcxa.
                    case "Generations":
                        var generationsReader = p0.ReadSubtree();
                        List<nzord> generations = new List<nzord>();
                        while (stmtu(generationsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (generationsReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    generations.Add(stringValueParser.vccpr(generationsReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(generationsReader);
                        }
                        p1.lzedj = generations.ToArray();
                        break;

                    // Fills isgqs, the array form paired with the Nickname string in safbf.
                    case "Nicknames":
                        var nicknamesReader = p0.ReadSubtree();
                        List<nzord> nicknames = new List<nzord>();
                        while (stmtu(nicknamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (nicknamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    nicknames.Add(stringValueParser.vccpr(nicknamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(nicknamesReader);
                        }
                        p1.isgqs = nicknames.ToArray();
                        break;

                    // Initials has only this container form; no singular Initials case exists, so
                    // lpowj is the one member that receives it.
                    case "Initials":
                        var initialsReader = p0.ReadSubtree();
                        List<nzord> initials = new List<nzord>();
                        while (stmtu(initialsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (initialsReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    initials.Add(stringValueParser.vccpr(initialsReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(initialsReader);
                        }
                        p1.lpowj = initials.ToArray();
                        break;

                    // Fills uwtgx from StringAttributedValue children, alongside the singular
                    // YomiCompanyName in wmeiu.
                    case "YomiCompanyNames":
                        var yomiCompanyNamesReader = p0.ReadSubtree();
                        List<nzord> yomiCompanyNames = new List<nzord>();
                        while (stmtu(yomiCompanyNamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (yomiCompanyNamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    yomiCompanyNames.Add(stringValueParser.vccpr(yomiCompanyNamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(yomiCompanyNamesReader);
                        }
                        p1.uwtgx = yomiCompanyNames.ToArray();
                        break;

                    // Fills kzpin, the array form paired with the YomiFirstName string in bqpej.
                    case "YomiFirstNames":
                        var yomiFirstNamesReader = p0.ReadSubtree();
                        List<nzord> yomiFirstNames = new List<nzord>();
                        while (stmtu(yomiFirstNamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (yomiFirstNamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    yomiFirstNames.Add(stringValueParser.vccpr(yomiFirstNamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(yomiFirstNamesReader);
                        }
                        p1.kzpin = yomiFirstNames.ToArray();
                        break;

                    // Fills bxotv, the array form paired with the YomiLastName string in xsvaj.
                    case "YomiLastNames":
                        var yomiLastNamesReader = p0.ReadSubtree();
                        List<nzord> yomiLastNames = new List<nzord>();
                        while (stmtu(yomiLastNamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (yomiLastNamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    yomiLastNames.Add(stringValueParser.vccpr(yomiLastNamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(yomiLastNamesReader);
                        }
                        p1.bxotv = yomiLastNames.ToArray();
                        break;

                    // First of the phone containers. Each PhoneNumberAttributedValue child becomes
                    // one rzjce, and the array goes to qojbg. Three such children give a
                    // three-element qojbg.
                    case "BusinessPhoneNumbers":
                        var businessPhonesReader = p0.ReadSubtree();
                        List<rzjce> businessPhones = new List<rzjce>();
                        while (stmtu(businessPhonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (businessPhonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    businessPhones.Add(phoneValueParser.vccpr(businessPhonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(businessPhonesReader);
                        }
                        p1.qojbg = businessPhones.ToArray();
                        break;

                    // Kept apart from BusinessPhoneNumbers: this container writes sohky, so the
                    // two arrays never merge.
                    case "BusinessPhoneNumbers2":
                        var businessPhones2Reader = p0.ReadSubtree();
                        List<rzjce> businessPhones2 = new List<rzjce>();
                        while (stmtu(businessPhones2Reader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (businessPhones2Reader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    businessPhones2.Add(phoneValueParser.vccpr(businessPhones2Reader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(businessPhones2Reader);
                        }
                        p1.sohky = businessPhones2.ToArray();
                        break;

                    // Fills ceuga; a HomePhones element whose children all have other names yields
                    // an empty array.
                    case "HomePhones":
                        var homePhonesReader = p0.ReadSubtree();
                        List<rzjce> homePhones = new List<rzjce>();
                        while (stmtu(homePhonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (homePhonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    homePhones.Add(phoneValueParser.vccpr(homePhonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(homePhonesReader);
                        }
                        p1.ceuga = homePhones.ToArray();
                        break;

                    // Fills kpyrj, separate from the HomePhones array in ceuga.
                    case "HomePhones2":
                        var homePhones2Reader = p0.ReadSubtree();
                        List<rzjce> homePhones2 = new List<rzjce>();
                        while (stmtu(homePhones2Reader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (homePhones2Reader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    homePhones2.Add(phoneValueParser.vccpr(homePhones2Reader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(homePhones2Reader);
                        }
                        p1.kpyrj = homePhones2.ToArray();
                        break;

                    // Fills fqrim with one rzjce per PhoneNumberAttributedValue child.
                    case "MobilePhones":
                        var mobilePhonesReader = p0.ReadSubtree();
                        List<rzjce> mobilePhones = new List<rzjce>();
                        while (stmtu(mobilePhonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (mobilePhonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    mobilePhones.Add(phoneValueParser.vccpr(mobilePhonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(mobilePhonesReader);
                        }
                        p1.fqrim = mobilePhones.ToArray();
                        break;

                    // Fills ujmpm, separate from the MobilePhones array in fqrim.
                    case "MobilePhones2":
                        var mobilePhones2Reader = p0.ReadSubtree();
                        List<rzjce> mobilePhones2 = new List<rzjce>();
                        while (stmtu(mobilePhones2Reader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (mobilePhones2Reader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    mobilePhones2.Add(phoneValueParser.vccpr(mobilePhones2Reader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(mobilePhones2Reader);
                        }
                        p1.ujmpm = mobilePhones2.ToArray();
                        break;

                    // Fills ycspd. A repeated AssistantPhoneNumbers element replaces the earlier
                    // array rather than appending to it.
                    case "AssistantPhoneNumbers":
                        var assistantPhonesReader = p0.ReadSubtree();
                        List<rzjce> assistantPhones = new List<rzjce>();
                        while (stmtu(assistantPhonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (assistantPhonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    assistantPhones.Add(phoneValueParser.vccpr(assistantPhonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(assistantPhonesReader);
                        }
                        p1.ycspd = assistantPhones.ToArray();
                        break;

                    // Fills npbaf from PhoneNumberAttributedValue children.
                    case "CallbackPhones":
                        var callbackPhonesReader = p0.ReadSubtree();
                        List<rzjce> callbackPhones = new List<rzjce>();
                        while (stmtu(callbackPhonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (callbackPhonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    callbackPhones.Add(phoneValueParser.vccpr(callbackPhonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(callbackPhonesReader);
                        }
                        p1.npbaf = callbackPhones.ToArray();
                        break;

                    // Fills pirlh; a self-closing CarPhones still sets pirlh to an empty array.
                    case "CarPhones":
                        var carPhonesReader = p0.ReadSubtree();
                        List<rzjce> carPhones = new List<rzjce>();
                        while (stmtu(carPhonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (carPhonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    carPhones.Add(phoneValueParser.vccpr(carPhonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(carPhonesReader);
                        }
                        p1.pirlh = carPhones.ToArray();
                        break;

                    // Fax numbers use the same rzjce item type and parser as phone numbers; this
                    // one fills cywon.
                    case "HomeFaxes":
                        var homeFaxesReader = p0.ReadSubtree();
                        List<rzjce> homeFaxes = new List<rzjce>();
                        while (stmtu(homeFaxesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (homeFaxesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    homeFaxes.Add(phoneValueParser.vccpr(homeFaxesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(homeFaxesReader);
                        }
                        p1.cywon = homeFaxes.ToArray();
                        break;

                    // Fills broqm with one rzjce per matching child.
                    case "OrganizationMainPhones":
                        var mainPhonesReader = p0.ReadSubtree();
                        List<rzjce> mainPhones = new List<rzjce>();
                        while (stmtu(mainPhonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (mainPhonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    mainPhones.Add(phoneValueParser.vccpr(mainPhonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(mainPhonesReader);
                        }
                        p1.broqm = mainPhones.ToArray();
                        break;

                    // Fills mkbdm, separate from the HomeFaxes array in cywon and the WorkFaxes
                    // array in metux.
                    case "OtherFaxes":
                        var otherFaxesReader = p0.ReadSubtree();
                        List<rzjce> otherFaxes = new List<rzjce>();
                        while (stmtu(otherFaxesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (otherFaxesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    otherFaxes.Add(phoneValueParser.vccpr(otherFaxesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(otherFaxesReader);
                        }
                        p1.mkbdm = otherFaxes.ToArray();
                        break;

                    // Fills tmjzu, separate from the OtherPhones2 array in cjzsl.
                    case "OtherTelephones":
                        var otherTelephonesReader = p0.ReadSubtree();
                        List<rzjce> otherTelephones = new List<rzjce>();
                        while (stmtu(otherTelephonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (otherTelephonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    otherTelephones.Add(phoneValueParser.vccpr(otherTelephonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(otherTelephonesReader);
                        }
                        p1.tmjzu = otherTelephones.ToArray();
                        break;

                    // Fills cjzsl from PhoneNumberAttributedValue children.
                    case "OtherPhones2":
                        var otherPhones2Reader = p0.ReadSubtree();
                        List<rzjce> otherPhones2 = new List<rzjce>();
                        while (stmtu(otherPhones2Reader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (otherPhones2Reader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    otherPhones2.Add(phoneValueParser.vccpr(otherPhones2Reader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(otherPhones2Reader);
                        }
                        p1.cjzsl = otherPhones2.ToArray();
                        break;

                    // Fills pslct; two matching children give a two-element array.
                    case "Pagers":
                        var pagersReader = p0.ReadSubtree();
                        List<rzjce> pagers = new List<rzjce>();
                        while (stmtu(pagersReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (pagersReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    pagers.Add(phoneValueParser.vccpr(pagersReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(pagersReader);
                        }
                        p1.pslct = pagers.ToArray();
                        break;

                    // Fills qhzdw with one rzjce per matching child.
                    case "RadioPhones":
                        var radioPhonesReader = p0.ReadSubtree();
                        List<rzjce> radioPhones = new List<rzjce>();
                        while (stmtu(radioPhonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (radioPhonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    radioPhones.Add(phoneValueParser.vccpr(radioPhonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(radioPhonesReader);
                        }
                        p1.qhzdw = radioPhones.ToArray();
                        break;

                    // Fills drquh; non-matching children inside TelexNumbers are ignored.
                    case "TelexNumbers":
                        var telexNumbersReader = p0.ReadSubtree();
                        List<rzjce> telexNumbers = new List<rzjce>();
                        while (stmtu(telexNumbersReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (telexNumbersReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    telexNumbers.Add(phoneValueParser.vccpr(telexNumbersReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(telexNumbersReader);
                        }
                        p1.drquh = telexNumbers.ToArray();
                        break;

                    // Matching on LocalName is case-sensitive, so only the exact spelling
                    // TTYTDDPhoneNumbers reaches this case, which fills dfphr.
                    case "TTYTDDPhoneNumbers":
                        var ttyPhonesReader = p0.ReadSubtree();
                        List<rzjce> ttyPhones = new List<rzjce>();
                        while (stmtu(ttyPhonesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (ttyPhonesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    ttyPhones.Add(phoneValueParser.vccpr(ttyPhonesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(ttyPhonesReader);
                        }
                        p1.dfphr = ttyPhones.ToArray();
                        break;

                    // Last phone container; fills metux.
                    case "WorkFaxes":
                        var workFaxesReader = p0.ReadSubtree();
                        List<rzjce> workFaxes = new List<rzjce>();
                        while (stmtu(workFaxesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (workFaxesReader.LocalName) {
                                case "PhoneNumberAttributedValue":
                                    phoneValueParser = rdsxo.aeowe("PhoneNumberAttributedValue");
                                    workFaxes.Add(phoneValueParser.vccpr(workFaxesReader.ReadSubtree()));
                                    uugem(p0, "PhoneNumberAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(workFaxesReader);
                        }
                        p1.metux = workFaxes.ToArray();
                        break;

                    // Each EmailAddressAttributedValue child becomes one nwmgk from the ubirk
                    // parser, and the array goes to iiejd. Two children give a two-element iiejd.
                    case "Emails1":
                        var emails1Reader = p0.ReadSubtree();
                        List<nwmgk> emails1 = new List<nwmgk>();
                        while (stmtu(emails1Reader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (emails1Reader.LocalName) {
                                case "EmailAddressAttributedValue":
                                    emailValueParser = ubirk.iowbc("EmailAddressAttributedValue");
                                    emails1.Add(emailValueParser.vccpr(emails1Reader.ReadSubtree()));
                                    uugem(p0, "EmailAddressAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(emails1Reader);
                        }
                        p1.iiejd = emails1.ToArray();
                        break;

                    // Same as Emails1 but fills kcysa; the three Emails containers never share an
                    // array.
                    case "Emails2":
                        var emails2Reader = p0.ReadSubtree();
                        List<nwmgk> emails2 = new List<nwmgk>();
                        while (stmtu(emails2Reader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (emails2Reader.LocalName) {
                                case "EmailAddressAttributedValue":
                                    emailValueParser = ubirk.iowbc("EmailAddressAttributedValue");
                                    emails2.Add(emailValueParser.vccpr(emails2Reader.ReadSubtree()));
                                    uugem(p0, "EmailAddressAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(emails2Reader);
                        }
                        p1.kcysa = emails2.ToArray();
                        break;

                    // Same as Emails1 but fills itmwa.
                    case "Emails3":
                        var emails3Reader = p0.ReadSubtree();
                        List<nwmgk> emails3 = new List<nwmgk>();
                        while (stmtu(emails3Reader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (emails3Reader.LocalName) {
                                case "EmailAddressAttributedValue":
                                    emailValueParser = ubirk.iowbc("EmailAddressAttributedValue");
                                    emails3.Add(emailValueParser.vccpr(emails3Reader.ReadSubtree()));
                                    uugem(p0, "EmailAddressAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(emails3Reader);
                        }
                        p1.itmwa = emails3.ToArray();
                        break;

                    // Home pages are collected as StringAttributedValue strings, with no URL
                    // parsing here; this one fills kpeor.
                    case "BusinessHomePages":
                        var businessHomePagesReader = p0.ReadSubtree();
                        List<nzord> businessHomePages = new List<nzord>();
                        while (stmtu(businessHomePagesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (businessHomePagesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    businessHomePages.Add(stringValueParser.vccpr(businessHomePagesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(businessHomePagesReader);
                        }
                        p1.kpeor = businessHomePages.ToArray();
                        break;

                    // Fills tzvtg, separate from the business home pages in kpeor.
                    case "PersonalHomePages":
                        var personalHomePagesReader = p0.ReadSubtree();
                        List<nzord> personalHomePages = new List<nzord>();
                        while (stmtu(personalHomePagesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (personalHomePagesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    personalHomePages.Add(stringValueParser.vccpr(personalHomePagesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(personalHomePagesReader);
                        }
                        p1.tzvtg = personalHomePages.ToArray();
                        break;

                    // Fills hiegd from StringAttributedValue children.
                    case "OfficeLocations":
                        var officeLocationsReader = p0.ReadSubtree();
                        List<nzord> officeLocations = new List<nzord>();
                        while (stmtu(officeLocationsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (officeLocationsReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    officeLocations.Add(stringValueParser.vccpr(officeLocationsReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(officeLocationsReader);
                        }
                        p1.hiegd = officeLocations.ToArray();
                        break;

                    // Fills bgdju, independently of the singular ImAddress string in xdqdw.
                    case "ImAddresses":
                        var imAddressesReader = p0.ReadSubtree();
                        List<nzord> imAddresses = new List<nzord>();
                        while (stmtu(imAddressesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (imAddressesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    imAddresses.Add(stringValueParser.vccpr(imAddressesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(imAddressesReader);
                        }
                        p1.bgdju = imAddresses.ToArray();
                        break;

                    // Fills miorp, separate from bgdju and xmwat.
                    case "ImAddresses2":
                        var imAddresses2Reader = p0.ReadSubtree();
                        List<nzord> imAddresses2 = new List<nzord>();
                        while (stmtu(imAddresses2Reader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (imAddresses2Reader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    imAddresses2.Add(stringValueParser.vccpr(imAddresses2Reader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(imAddresses2Reader);
                        }
                        p1.miorp = imAddresses2.ToArray();
                        break;

                    // Fills xmwat, the third of the three ImAddresses arrays.
                    case "ImAddresses3":
                        var imAddresses3Reader = p0.ReadSubtree();
                        List<nzord> imAddresses3 = new List<nzord>();
                        while (stmtu(imAddresses3Reader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (imAddresses3Reader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    imAddresses3.Add(stringValueParser.vccpr(imAddresses3Reader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(imAddresses3Reader);
                        }
                        p1.xmwat = imAddresses3.ToArray();
                        break;

                    // Each PostalAddressAttributedValue child becomes one ijtou from the lecxg
                    // parser, and the array goes to ksejd.
                    case "BusinessAddresses":
                        var businessAddressesReader = p0.ReadSubtree();
                        List<ijtou> businessAddresses = new List<ijtou>();
                        while (stmtu(businessAddressesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (businessAddressesReader.LocalName) {
                                case "PostalAddressAttributedValue":
                                    postalAddressParser = lecxg.eybwo("PostalAddressAttributedValue");
                                    businessAddresses.Add(postalAddressParser.vccpr(businessAddressesReader.ReadSubtree()));
                                    uugem(p0, "PostalAddressAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(businessAddressesReader);
                        }
                        p1.ksejd = businessAddresses.ToArray();
                        break;

                    // Fills jzvkx. A HomeAddresses element with one matching child gives a
                    // one-element array.
                    case "HomeAddresses":
                        var homeAddressesReader = p0.ReadSubtree();
                        List<ijtou> homeAddresses = new List<ijtou>();
                        while (stmtu(homeAddressesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (homeAddressesReader.LocalName) {
                                case "PostalAddressAttributedValue":
                                    postalAddressParser = lecxg.eybwo("PostalAddressAttributedValue");
                                    homeAddresses.Add(postalAddressParser.vccpr(homeAddressesReader.ReadSubtree()));
                                    uugem(p0, "PostalAddressAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(homeAddressesReader);
                        }
                        p1.jzvkx = homeAddresses.ToArray();
                        break;

                    // Fills mwciq, the third address array.
                    case "OtherAddresses":
                        var otherAddressesReader = p0.ReadSubtree();
                        List<ijtou> otherAddresses = new List<ijtou>();
                        while (stmtu(otherAddressesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (otherAddressesReader.LocalName) {
                                case "PostalAddressAttributedValue":
                                    postalAddressParser = lecxg.eybwo("PostalAddressAttributedValue");
                                    otherAddresses.Add(postalAddressParser.vccpr(otherAddressesReader.ReadSubtree()));
                                    uugem(p0, "PostalAddressAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(otherAddressesReader);
                        }
                        p1.mwciq = otherAddresses.ToArray();
                        break;

                    // Fills pulkk with attributed titles, separate from the single Title string in
                    // edswi.
                    case "Titles":
                        var titlesReader = p0.ReadSubtree();
                        List<nzord> titles = new List<nzord>();
                        while (stmtu(titlesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (titlesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    titles.Add(stringValueParser.vccpr(titlesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(titlesReader);
                        }
                        p1.pulkk = titles.ToArray();
                        break;

                    // Fills tlyql, separate from the single Department string in zouan.
                    case "Departments":
                        var departmentsReader = p0.ReadSubtree();
                        List<nzord> departments = new List<nzord>();
                        while (stmtu(departmentsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (departmentsReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    departments.Add(stringValueParser.vccpr(departmentsReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(departmentsReader);
                        }
                        p1.tlyql = departments.ToArray();
                        break;

                    // Fills vzngj, separate from CompanyName (gbxed) and CompanyNameSortKey
                    // (upuwt).
                    case "CompanyNames":
                        var companyNamesReader = p0.ReadSubtree();
                        List<nzord> companyNames = new List<nzord>();
                        while (stmtu(companyNamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (companyNamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    companyNames.Add(stringValueParser.vccpr(companyNamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(companyNamesReader);
                        }
                        p1.vzngj = companyNames.ToArray();
                        break;

                    // Managers are collected as StringAttributedValue strings into iqaaz.
                    case "Managers":
                        var managersReader = p0.ReadSubtree();
                        List<nzord> managers = new List<nzord>();
                        while (stmtu(managersReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (managersReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    managers.Add(stringValueParser.vccpr(managersReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(managersReader);
                        }
                        p1.iqaaz = managers.ToArray();
                        break;

                    // Fills geexd from StringAttributedValue children.
                    case "AssistantNames":
                        var assistantNamesReader = p0.ReadSubtree();
                        List<nzord> assistantNames = new List<nzord>();
                        while (stmtu(assistantNamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (assistantNamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    assistantNames.Add(stringValueParser.vccpr(assistantNamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(assistantNamesReader);
                        }
                        p1.geexd = assistantNames.ToArray();
                        break;

                    // Fills cxnbo; duplicates within the container are kept as separate items.
                    case "Professions":
                        var professionsReader = p0.ReadSubtree();
                        List<nzord> professions = new List<nzord>();
                        while (stmtu(professionsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (professionsReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    professions.Add(stringValueParser.vccpr(professionsReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(professionsReader);
                        }
                        p1.cxnbo = professions.ToArray();
                        break;

                    // Fills nvfmj with one nzord per matching child.
                    case "SpouseNames":
                        var spouseNamesReader = p0.ReadSubtree();
                        List<nzord> spouseNames = new List<nzord>();
                        while (stmtu(spouseNamesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (spouseNamesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    spouseNames.Add(stringValueParser.vccpr(spouseNamesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(spouseNamesReader);
                        }
                        p1.nvfmj = spouseNames.ToArray();
                        break;

                    // The only container whose children are StringArrayAttributedValue. Each child
                    // is parsed by the rkfsm parser into one kcjhp, so Children with two such
                    // children gives a two-element wytrj whose items may each hold several
                    // strings.
                    case "Children":
                        var childrenReader = p0.ReadSubtree();
                        List<kcjhp> children = new List<kcjhp>();
                        while (stmtu(childrenReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (childrenReader.LocalName) {
                                case "StringArrayAttributedValue":
                                    stringArrayValueParser = rkfsm.pcyfy("StringArrayAttributedValue");
                                    children.Add(stringArrayValueParser.vccpr(childrenReader.ReadSubtree()));
                                    uugem(p0, "StringArrayAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(childrenReader);
                        }
                        p1.wytrj = children.ToArray();
                        break;

                    // Fills sdtas from StringAttributedValue children.
                    case "Schools":
                        var schoolsReader = p0.ReadSubtree();
                        List<nzord> schools = new List<nzord>();
                        while (stmtu(schoolsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (schoolsReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    schools.Add(stringValueParser.vccpr(schoolsReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(schoolsReader);
                        }
                        p1.sdtas = schools.ToArray();
                        break;

                    // Fills piwbl from StringAttributedValue children.
                    case "Hobbies":
                        var hobbiesReader = p0.ReadSubtree();
                        List<nzord> hobbies = new List<nzord>();
                        while (stmtu(hobbiesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (hobbiesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    hobbies.Add(stringValueParser.vccpr(hobbiesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(hobbiesReader);
                        }
                        p1.piwbl = hobbies.ToArray();
                        break;

                    // Kept as nzord string values; unlike CreationTime, nothing is converted to a
                    // date here. Fills chxvl.
                    case "WeddingAnniversaries":
                        var anniversariesReader = p0.ReadSubtree();
                        List<nzord> anniversaries = new List<nzord>();
                        while (stmtu(anniversariesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (anniversariesReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    anniversaries.Add(stringValueParser.vccpr(anniversariesReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(anniversariesReader);
                        }
                        p1.chxvl = anniversaries.ToArray();
                        break;

                    // Also kept as strings without date conversion; fills nzgop.
                    case "Birthdays":
                        var birthdaysReader = p0.ReadSubtree();
                        List<nzord> birthdays = new List<nzord>();
                        while (stmtu(birthdaysReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (birthdaysReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    birthdays.Add(stringValueParser.vccpr(birthdaysReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(birthdaysReader);
                        }
                        p1.nzgop = birthdays.ToArray();
                        break;

                    // Fills cnoar as an array, separate from the single Location string in iiqgc.
                    case "Locations":
                        var locationsReader = p0.ReadSubtree();
                        List<nzord> locations = new List<nzord>();
                        while (stmtu(locationsReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (locationsReader.LocalName) {
                                case "StringAttributedValue":
                                    stringValueParser = rpynr.pkmrf("StringAttributedValue");
                                    locations.Add(stringValueParser.vccpr(locationsReader.ReadSubtree()));
                                    uugem(p0, "StringAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(locationsReader);
                        }
                        p1.cnoar = locations.ToArray();
                        break;

                    // Last case. Each ExtendedPropertyAttributedValue child becomes one tybqn from
                    // the laoef parser, and the array replaces kibev.
                    case "ExtendedProperties":
                        var extendedPropertiesReader = p0.ReadSubtree();
                        List<tybqn> extendedProperties = new List<tybqn>();
                        while (stmtu(extendedPropertiesReader)) {
                            if (p0.NodeType == System.Xml.XmlNodeType.Element) {
                                switch (extendedPropertiesReader.LocalName) {
                                case "ExtendedPropertyAttributedValue":
                                    extendedPropertyParser = laoef.yhyta("ExtendedPropertyAttributedValue");
                                    extendedProperties.Add(extendedPropertyParser.vccpr(extendedPropertiesReader.ReadSubtree()));
                                    uugem(p0, "ExtendedPropertyAttributedValue");
                                    break;

                                }
                            }
                            uzcoh(extendedPropertiesReader);
                        }
                        // Like every container case, this yields a zero-length array rather than
                        // null when nothing matched.
                        p1.kibev = extendedProperties.ToArray();
                        break;

                    }
                }

                // Runs on every turn, whether or not a case matched, but only while the ibdvv
                // member is true. The loop then repeats for as long as ovvrv(p0) returns true.
                if (ibdvv)
                    uzcoh(p0);
            } while (ovvrv(p0));
        }
    }
}
