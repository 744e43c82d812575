/*
 * Turns XML into object graphs: each class here fills one kind of object from an XmlReader by
 * matching element or attribute local names and copying their text into fields of the target. Each
 * reader is obtained through a static factory that first asks sjlds.unyqj for an instance
 * registered under a key and otherwise builds one and registers it with sjlds.qodtg. Names a
 * reader does not handle itself go to a base reader, usually lijye, which collects Position values
 * into a growing array. Lists of nested objects are read through ReadSubtree, with a per-item
 * reader fetched by key and filled through qhyjz. Dates, integers and booleans parsed with Convert
 * are each paired with a flag that is set only after the conversion returns.
 */
namespace swhhl {
    using System;
    using System.ComponentModel;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.Collections.Generic;

    /// <summary>
    /// Base reader that gathers every Position element or attribute into value.ptpxz. Most other
    /// readers in this namespace hand unmatched names to it, so it can run several times on one
    /// object, and it keeps what earlier calls collected instead of starting over.
    /// </summary>
    internal class lijye : jfyfr<ehcfw> {

        /// <summary>
        /// Returns the instance sjlds.unyqj finds for url, or builds one and registers it with
        /// sjlds.qodtg before returning it. Every other reader here calls this with null, so they
        /// all ask for the entry stored under the null key. Each factory in this namespace follows
        /// the same lookup-then-register pattern.
        /// </summary>
        public static lijye wqfew(string url) {
            lijye read = sjlds.unyqj<lijye>(url);
            if (read == null) {
                read = new lijye(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public lijye(string url) 
            : base(url) {
        }

        /// <summary>
        /// Writes no field of value except ptpxz. It is called directly or from another reader's
        /// default branch with that reader's object, so the same XmlReader is shared and this
        /// method runs its own loop on it before control goes back to the caller.
        /// </summary>
        public override void hvknw(System.Xml.XmlReader reader, ehcfw value) {
            // Every reader starts the same way: when qrglm reports true, ovlpi runs once before
            // the first pass, then the loop body runs at least once and repeats while zrglh
            // returns true.
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            // The list starts as a copy of any stored ptpxz, so earlier values survive a second
            // call. With two positions already stored and one Position read now, the array written
            // back has three. With no earlier array and no Position seen, ptpxz ends as an empty
            // array rather than null.
            List<yylbm> positionList;
            if (value.ptpxz == null) {
                positionList = new List<yylbm>();
            }
            else {
                positionList = new List<yylbm>(value.ptpxz);
            }
            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    // The comparison is exact and ignores namespaces, so only the local name
                    // Position matches. Read then steps off the start tag, and the Value of the
                    // node reached is what arxuu.lppta converts.
                    if ((reader.LocalName == "Position")) {
                        reader.Read();
                        string charValue = reader.Value;
                        positionList.Add(arxuu.lppta(charValue));
                    }
                }

                // This check runs on every pass whatever node was handled, including nodes no name
                // matched.
                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
            // The array is written back once, after the loop, so an exception from arxuu.lppta or
            // from the reader leaves ptpxz as it was before this call.
            value.ptpxz = positionList.ToArray();
        }
    }

    /// <summary>
    /// Reads one Address text into tragp and passes every other element or attribute to the shared
    /// lijye reader, so Position values land on the same object.
    /// </summary>
    internal class qbxzn : jfyfr<mwtum> {

        /// <summary>
        /// Set once in the constructor to the lijye registered under the null key and used for
        /// every name this reader does not handle itself.
        /// </summary>
        private lijye baseReader;

        public static qbxzn nzdkp(string url) {
            qbxzn read = sjlds.unyqj<qbxzn>(url);
            if (read == null) {
                read = new qbxzn(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public qbxzn(string url) 
            : base(url) {
            // Fetching the base reader here means the null-key lijye entry is found or created
            // when this reader is built, before any parsing starts.
            baseReader = lijye.wqfew(null);
        }

        public override void hvknw(System.Xml.XmlReader reader, mwtum value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "Address")) {
                        // An empty element such as <Address/> has no text child, so the read is
                        // skipped and tragp keeps whatever it held before.
                        if (!(reader.IsEmptyElement)) {
                            reader.Read();
                            string charValue = reader.Value;
                            value.tragp = charValue;
                        }
                    }
                    else {
                        // The same XmlReader goes to lijye.hvknw, which runs its own loop on it
                        // before control returns to this loop.
                        baseReader.hvknw(reader, value);
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills a gieyh with a TaskString text and an Assignees list of EmailUser entries, each read
    /// by the lmndc reader; any other name goes to lijye.
    /// </summary>
    internal class stali : jfyfr<gieyh> {

        private lijye baseReader;

        /// <summary>
        /// Holds the lmndc last fetched for an EmailUser item. It is reassigned from the factory
        /// for every item instead of being set in the constructor.
        /// </summary>
        private lmndc emailUserReader;

        public static stali skspn(string url) {
            stali read = sjlds.unyqj<stali>(url);
            if (read == null) {
                read = new stali(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public stali(string url) 
            : base(url) {
            baseReader = lijye.wqfew(null);
        }

        public override void hvknw(System.Xml.XmlReader reader, gieyh value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "TaskString": {
                            // An empty TaskString element is skipped and leaves azuad unchanged;
                            // otherwise Read steps to the child node and its Value is stored as
                            // is, with no trimming.
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.azuad = charValue;
                            }

                            break;
                        }
                        case "Assignees": {
                            // ReadSubtree returns a reader confined to the Assignees element and
                            // its descendants, so the item loop below cannot run past the list's
                            // closing tag.
                            System.Xml.XmlReader assigneesArrReader = reader.ReadSubtree();
                            List<skzlv> assigneesList = new List<skzlv>();
                            // Each pass advances through jvhgz, and every pass ends with ovlpi on
                            // the subtree reader, whether or not an item matched.
                            while ((jvhgz(assigneesArrReader) == true)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (assigneesArrReader.LocalName == "EmailUser"))) {
                                    // Each item gets its own nested ReadSubtree, so qhyjz sees
                                    // only that EmailUser element, and its result is appended in
                                    // document order.
                                    emailUserReader = lmndc.brbjv("EmailUser");
                                    assigneesList.Add(emailUserReader.qhyjz(assigneesArrReader.ReadSubtree()));
                                    hucxs(reader, "EmailUser");
                                }

                                ovlpi(assigneesArrReader);
                            }

                            // ToArray after the loop replaces any earlier yyzzz: a second
                            // Assignees element overwrites the first list instead of extending it,
                            // and an Assignees element with no EmailUser children gives a
                            // zero-length array.
                            value.yyzzz = assigneesList.ToArray();
                            break;
                        }
                        default: {
                            // Names other than TaskString and Assignees go to lijye, which stores
                            // only Position values.
                            baseReader.hvknw(reader, value);
                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills an skzlv from Name and UserId. It is also the per-item reader for EmailUser entries in
    /// the Assignees and Attendees lists. With no default branch, other names are ignored and no
    /// Position values are gathered for these objects.
    /// </summary>
    internal class lmndc : jfyfr<skzlv> {

        public static lmndc brbjv(string url) {
            lmndc read = sjlds.unyqj<lmndc>(url);
            if (read == null) {
                read = new lmndc(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public lmndc(string url) 
            : base(url) {
        }

        public override void hvknw(System.Xml.XmlReader reader, skzlv value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Name": {
                            // Text fields all follow one pattern: an empty element leaves the
                            // field as it was; otherwise Read steps to the child node and its
                            // Value is stored unchanged, without trimming or conversion.
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.gmdpu = charValue;
                            }

                            break;
                        }
                        case "UserId": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.wdnpw = charValue;
                            }

                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills a wutth with three phone strings, all kept as raw text. It matches the same names as
    /// vgucq but writes different fields, and it passes unknown names to lijye where vgucq ignores
    /// them.
    /// </summary>
    internal class spoju : jfyfr<wutth> {

        /// <summary>
        /// The lijye reader under the null key, set in the constructor and used for every name no
        /// case below matches.
        /// </summary>
        private lijye baseReader;

        public static spoju seuej(string url) {
            spoju read = sjlds.unyqj<spoju>(url);
            if (read == null) {
                read = new spoju(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public spoju(string url) 
            : base(url) {
            baseReader = lijye.wqfew(null);
        }

        public override void hvknw(System.Xml.XmlReader reader, wutth value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "OriginalPhoneString": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.hxyin = charValue;
                            }

                            break;
                        }
                        case "PhoneString": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.iwocb = charValue;
                            }

                            break;
                        }
                        // Type is stored as plain text; no mapping to a fixed set of values
                        // happens here.
                        case "Type": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.bohoo = charValue;
                            }

                            break;
                        }
                        default: {
                            baseReader.hvknw(reader, value);
                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills a zqqxk contact: two name strings, a ContactString, a list of Phone objects read by
    /// vgucq, and three lists of plain strings from Urls, EmailAddresses and Addresses. Any other
    /// name goes to lijye.
    /// </summary>
    internal class tozcj : jfyfr<zqqxk> {

        private lijye baseReader;

        /// <summary>
        /// Holds the vgucq last fetched for a Phone item; it is refreshed from the factory for
        /// every item.
        /// </summary>
        private vgucq phoneReader;

        public static tozcj vlylx(string url) {
            tozcj read = sjlds.unyqj<tozcj>(url);
            if (read == null) {
                read = new tozcj(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public tozcj(string url) 
            : base(url) {
            baseReader = lijye.wqfew(null);
        }

        public override void hvknw(System.Xml.XmlReader reader, zqqxk value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "PersonName": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.uioxj = charValue;
                            }

                            break;
                        }
                        case "BusinessName": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.vgmxp = charValue;
                            }

                            break;
                        }
                        case "PhoneNumbers": {
                            // PhoneNumbers is read like a nested-object list: a subtree reader
                            // bounds the loop, and each Phone element is read through its own
                            // subtree by the vgucq registered under the Phone key.
                            System.Xml.XmlReader phoneNumbersArrReader = reader.ReadSubtree();
                            List<dbunu> phoneNumbersList = new List<dbunu>();
                            while ((jvhgz(phoneNumbersArrReader) == true)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (phoneNumbersArrReader.LocalName == "Phone"))) {
                                    phoneReader = vgucq.hrydm("Phone");
                                    phoneNumbersList.Add(phoneReader.qhyjz(phoneNumbersArrReader.ReadSubtree()));
                                    hucxs(reader, "Phone");
                                }

                                ovlpi(phoneNumbersArrReader);
                            }

                            // Assigned after the loop, so with two PhoneNumbers elements only the
                            // second list is kept, and an empty one gives a zero-length array.
                            value.unpgh = phoneNumbersList.ToArray();
                            break;
                        }
                        // The string lists need no per-item reader: Read moves from the item's
                        // start tag to its content, and that node's Value is added, so an item
                        // <Url>a</Url> adds the string a.
                        case "Urls": {
                            System.Xml.XmlReader urlsArrReader = reader.ReadSubtree();
                            List<string> urlsList = new List<string>();
                            while ((jvhgz(urlsArrReader) == true)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (urlsArrReader.LocalName == "Url"))) {
                                    urlsArrReader.Read();
                                    string urlsItem = urlsArrReader.Value;
                                    urlsList.Add(urlsItem);
                                }

                                ovlpi(urlsArrReader);
                            }

                            // pwfhr holds only items whose local name is Url and is replaced, not
                            // merged; an empty Urls element gives a zero-length array.
                            value.pwfhr = urlsList.ToArray();
                            break;
                        }
                        case "EmailAddresses": {
                            System.Xml.XmlReader emailAddressesArrReader = reader.ReadSubtree();
                            List<string> emailAddressesList = new List<string>();
                            while ((jvhgz(emailAddressesArrReader) == true)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (emailAddressesArrReader.LocalName == "EmailAddress"))) {
                                    emailAddressesArrReader.Read();
                                    string emailAddressesItem = emailAddressesArrReader.Value;
                                    emailAddressesList.Add(emailAddressesItem);
                                }

                                ovlpi(emailAddressesArrReader);
                            }

                            // Same rules as the Urls list: only EmailAddress items are kept, in
                            // document order, and the array replaces any earlier gtvrt.
                            value.gtvrt = emailAddressesList.ToArray();
                            break;
                        }
                        case "Addresses": {
                            System.Xml.XmlReader addressesArrReader = reader.ReadSubtree();
                            List<string> addressesList = new List<string>();
                            while ((jvhgz(addressesArrReader) == true)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (addressesArrReader.LocalName == "Address"))) {
                                    addressesArrReader.Read();
                                    string addressesItem = addressesArrReader.Value;
                                    addressesList.Add(addressesItem);
                                }

                                ovlpi(addressesArrReader);
                            }

                            // Only items named Address inside this list are collected into adjhs;
                            // this is separate from the single Address text that qbxzn stores.
                            value.adjhs = addressesList.ToArray();
                            break;
                        }
                        case "ContactString": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // ContactString is stored as raw text, like the two name fields
                                // above.
                                value.ixdee = charValue;
                            }

                            break;
                        }
                        default: {
                            baseReader.hvknw(reader, value);
                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills one dbunu per Phone item for tozcj. It reads the three phone strings and ignores every
    /// other name, so Phone objects get no Position values.
    /// </summary>
    internal class vgucq : jfyfr<dbunu> {

        public static vgucq hrydm(string url) {
            vgucq read = sjlds.unyqj<vgucq>(url);
            if (read == null) {
                read = new vgucq(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public vgucq(string url) 
            : base(url) {
        }

        /// <summary>
        /// Called through qhyjz with a subtree reader holding one Phone element, so its loop ends
        /// at that element's closing tag.
        /// </summary>
        public override void hvknw(System.Xml.XmlReader reader, dbunu value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "OriginalPhoneString": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.udysg = charValue;
                            }

                            break;
                        }
                        case "PhoneString": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.wcdxg = charValue;
                            }

                            break;
                        }
                        case "Type": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.yimsd = charValue;
                            }

                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills a zbywy meeting: an Attendees list of EmailUser objects, Location, Subject and
    /// MeetingString text, and StartTime and EndTime parsed to DateTime with presence flags. Other
    /// names go to lijye.
    /// </summary>
    internal class rgzmh : jfyfr<zbywy> {

        private lijye baseReader;

        /// <summary>
        /// Same lmndc type and same EmailUser key that stali uses for Assignees, so both lists are
        /// read by the instance the registry holds for that key.
        /// </summary>
        private lmndc attendeeReader;

        public static rgzmh xshjw(string url) {
            rgzmh read = sjlds.unyqj<rgzmh>(url);
            if (read == null) {
                read = new rgzmh(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public rgzmh(string url) 
            : base(url) {
            baseReader = lijye.wqfew(null);
        }

        public override void hvknw(System.Xml.XmlReader reader, zbywy value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Attendees": {
                            // The attendee list is read the same way as Assignees: a subtree
                            // reader bounds the loop, and each EmailUser item is parsed through
                            // its own subtree.
                            System.Xml.XmlReader attendeesArrReader = reader.ReadSubtree();
                            List<skzlv> attendeesList = new List<skzlv>();
                            while ((jvhgz(attendeesArrReader) == true)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (attendeesArrReader.LocalName == "EmailUser"))) {
                                    attendeeReader = lmndc.brbjv("EmailUser");
                                    attendeesList.Add(attendeeReader.qhyjz(attendeesArrReader.ReadSubtree()));
                                    hucxs(reader, "EmailUser");
                                }

                                ovlpi(attendeesArrReader);
                            }

                            // Replaces any earlier xlsof; an Attendees element with no EmailUser
                            // children leaves a zero-length array.
                            value.xlsof = attendeesList.ToArray();
                            break;
                        }
                        case "Location": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // Location, Subject and MeetingString are kept as raw text; an
                                // empty element leaves the field unchanged.
                                value.mbeup = charValue;
                            }

                            break;
                        }
                        case "Subject": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.ukmie = charValue;
                            }

                            break;
                        }
                        case "MeetingString": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.pkqrp = charValue;
                            }

                            break;
                        }
                        case "StartTime": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // Convert.ToDateTime parses with the invariant culture and throws
                                // FormatException on text it cannot read. The dkkub flag is set
                                // only after the conversion returns, so it stays false when
                                // parsing fails.
                                value.rxyzi = System.Convert.ToDateTime(charValue,
                                    System.Globalization.CultureInfo.InvariantCulture);
                                value.dkkub = true;
                            }

                            break;
                        }
                        case "EndTime": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // vprrd is raised only after htnis parses, and an empty EndTime
                                // element leaves both untouched, so the flag, not the DateTime
                                // value, tells whether an end time was read.
                                value.htnis = System.Convert.ToDateTime(charValue,
                                    System.Globalization.CultureInfo.InvariantCulture);
                                value.vprrd = true;
                            }

                            break;
                        }
                        default: {
                            baseReader.hvknw(reader, value);
                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Reads a single Url text into xbjjv and passes every other name to lijye.
    /// </summary>
    internal class tmxcx : jfyfr<ehdbc> {

        /// <summary>
        /// Set in the constructor from the null-key lijye entry.
        /// </summary>
        private lijye baseReader;

        public static tmxcx xkzhr(string url) {
            tmxcx read = sjlds.unyqj<tmxcx>(url);
            if (read == null) {
                read = new tmxcx(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public tmxcx(string url) 
            : base(url) {
            baseReader = lijye.wqfew(null);
        }

        public override void hvknw(System.Xml.XmlReader reader, ehdbc value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "Url")) {
                        if (!(reader.IsEmptyElement)) {
                            reader.Read();
                            string charValue = reader.Value;
                            value.xbjjv = charValue;
                        }
                    }
                    else {
                        baseReader.hvknw(reader, value);
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Reads a single EmailAddress text into umvtg and passes every other name to lijye.
    /// </summary>
    internal class hqpjo : jfyfr<dqfqf> {

        /// <summary>
        /// Set in the constructor from the null-key lijye entry.
        /// </summary>
        private lijye baseReader;

        public static hqpjo wrbdz(string url) {
            hqpjo read = sjlds.unyqj<hqpjo>(url);
            if (read == null) {
                read = new hqpjo(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public hqpjo(string url) 
            : base(url) {
            baseReader = lijye.wqfew(null);
        }

        public override void hvknw(System.Xml.XmlReader reader, dqfqf value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "EmailAddress")) {
                        if (!(reader.IsEmptyElement)) {
                            reader.Read();
                            string charValue = reader.Value;
                            value.umvtg = charValue;
                        }
                    }
                    else {
                        baseReader.hvknw(reader, value);
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills a vznbr from an IsExplicit flag and body text. The flag is read from the matched node
    /// with ReadContentAsBoolean, and every Text node the loop visits is copied into jxbjc. There
    /// is no base reader.
    /// </summary>
    internal class cfypp : jfyfr<vznbr> {

        public static cfypp lawrw(string url) {
            cfypp read = sjlds.unyqj<cfypp>(url);
            if (read == null) {
                read = new cfypp(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public cfypp(string url) 
            : base(url) {
        }

        public override void hvknw(System.Xml.XmlReader reader, vznbr value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "IsExplicit")) {
                        // On an attribute node, ReadContentAsBoolean converts the value by XML
                        // Schema rules, so true, false, 1 and 0 are accepted. No presence flag is
                        // kept, so a false value cannot be told apart from an absent IsExplicit.
                        value.paksf = reader.ReadContentAsBoolean();
                    }
                }

                // This test sits outside the name check and runs on every pass, so each Text node
                // reached overwrites jxbjc and the last one wins; with a single text child that is
                // simply the body text.
                if ((reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    value.jxbjc = reader.Value;
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills a kzjre with template and permission settings: a decryption status as an integer, ten
    /// permission booleans, and several strings for template, owner and expiry. Each typed value
    /// has its own presence flag. Names outside this set are ignored, and there is no base reader.
    /// </summary>
    internal class hoixo : jfyfr<kzjre> {

        public static hoixo zifkh(string url) {
            hoixo read = sjlds.unyqj<hoixo>(url);
            if (read == null) {
                read = new hoixo(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public hoixo(string url) 
            : base(url) {
        }

        public override void hvknw(System.Xml.XmlReader reader, kzjre value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "RightsManagedMessageDecryptionStatus": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // Convert.ToInt32 parses with the current culture and throws
                                // FormatException for non-numeric text and OverflowException
                                // outside the Int32 range, for example on 3000000000. dkvhu is set
                                // only after parsing returns.
                                value.mzjfe = System.Convert.ToInt32(charValue); value.dkvhu = true;
                            }

                            break;
                        }
                        case "RmsTemplateId": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.zgdpw = charValue;
                            }

                            break;
                        }
                        case "TemplateName": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.sndga = charValue;
                            }

                            break;
                        }
                        case "TemplateDescription": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.zpacx = charValue;
                            }

                            break;
                        }
                        case "EditAllowed": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // Convert.ToBoolean accepts only True or False, in any letter case
                                // and with surrounding white space, so 1 or 0 raise
                                // FormatException, unlike ReadContentAsBoolean in cfypp. chvxh is
                                // set only after a successful parse; each permission case below
                                // repeats this pattern with its own flag.
                                value.bjfhb = System.Convert.ToBoolean(charValue); value.chvxh = true;
                            }

                            break;
                        }
                        case "ReplyAllowed": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.bjmeg = System.Convert.ToBoolean(charValue); value.lolju = true;
                            }

                            break;
                        }
                        case "ReplyAllAllowed": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.zfhfe = System.Convert.ToBoolean(charValue); value.ogccd = true;
                            }

                            break;
                        }
                        case "ForwardAllowed": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.vlrkw = System.Convert.ToBoolean(charValue); value.xpdcj = true;
                            }

                            break;
                        }
                        case "ModifyRecipientsAllowed": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.budza = System.Convert.ToBoolean(charValue); value.jombs = true;
                            }

                            break;
                        }
                        case "ExtractAllowed": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.tqfss = System.Convert.ToBoolean(charValue); value.zovlj = true;
                            }

                            break;
                        }
                        case "PrintAllowed": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.hdlnz = System.Convert.ToBoolean(charValue); value.djwpg = true;
                            }

                            break;
                        }
                        case "ExportAllowed": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.vllvx = System.Convert.ToBoolean(charValue); value.sfojs = true;
                            }

                            break;
                        }
                        case "ProgrammaticAccessAllowed": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.gaipl = System.Convert.ToBoolean(charValue); value.vexgc = true;
                            }

                            break;
                        }
                        case "IsOwner": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // IsOwner uses the same Convert.ToBoolean parse; yxxul records
                                // that a value was read, so a false iuara with yxxul false means
                                // the element was missing.
                                value.iuara = System.Convert.ToBoolean(charValue); value.yxxul = true;
                            }

                            break;
                        }
                        case "ContentOwner": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.yejga = charValue;
                            }

                            break;
                        }
                        case "ContentExpiryDate": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // ContentExpiryDate is kept as raw text rather than parsed like
                                // the meeting times in rgzmh, so its format is not checked here.
                                value.njrer = charValue;
                            }

                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills a jryum group: DisplayName and FileAs text, a ContactSource converted by gtusw.xaqvv
    /// with flag pnhye, and a Members list whose items are read by lwbux. Unmatched names go to
    /// iuzgx rather than lijye.
    /// </summary>
    internal class xysgm : jfyfr<jryum> {

        /// <summary>
        /// Fetched from iuzgx.omqpd under the null key in the constructor; every name not handled
        /// below is passed to it.
        /// </summary>
        private iuzgx baseReader;

        /// <summary>
        /// Holds the lwbux last fetched for a Member item; it is refreshed from the factory for
        /// every item.
        /// </summary>
        private lwbux memberReader;

        public static xysgm cxcog(string url) {
            xysgm read = sjlds.unyqj<xysgm>(url);
            if (read == null) {
                read = new xysgm(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public xysgm(string url) 
            : base(url) {
            baseReader = iuzgx.omqpd(null);
        }

        public override void hvknw(System.Xml.XmlReader reader, jryum value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "DisplayName": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.avmor = charValue;
                            }

                            break;
                        }
                        case "FileAs": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                value.oidqf = charValue;
                            }

                            break;
                        }
                        case "ContactSource": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // gtusw.xaqvv converts the text. pnhye is set only after it
                                // returns, so a conversion that throws leaves the flag false.
                                value.upkkj = gtusw.xaqvv(charValue); value.pnhye = true;
                            }

                            break;
                        }
                        case "Members": {
                            System.Xml.XmlReader membersArrReader = reader.ReadSubtree();
                            List<uhpou> membersList = new List<uhpou>();
                            // Members are read like the other nested-object lists: a subtree
                            // reader bounds the loop, and each Member item gets its own subtree
                            // parsed by the lwbux under the Member key.
                            while ((jvhgz(membersArrReader) == true)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (membersArrReader.LocalName == "Member"))) {
                                    memberReader = lwbux.fpzqf("Member");
                                    membersList.Add(memberReader.qhyjz(membersArrReader.ReadSubtree()));
                                    hucxs(reader, "Member");
                                }

                                ovlpi(membersArrReader);
                            }

                            // Replaces any earlier kiulc; a Members element with no Member
                            // children gives a zero-length array.
                            value.kiulc = membersList.ToArray();
                            break;
                        }
                        default: {
                            baseReader.hvknw(reader, value);
                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills one uhpou per Member: a nested Mailbox object read by ayarz, a Status mapped through
    /// zwoiq.jwcll with flag juqlr, and a Key string. Other names are ignored, and there is no base
    /// reader.
    /// </summary>
    internal class lwbux : jfyfr<uhpou> {

        /// <summary>
        /// Holds the ayarz last fetched under the Mailbox key; it is refreshed each time a Mailbox
        /// element is met.
        /// </summary>
        private ayarz mailboxReader;

        public static lwbux fpzqf(string url) {
            lwbux read = sjlds.unyqj<lwbux>(url);
            if (read == null) {
                read = new lwbux(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public lwbux(string url) 
            : base(url) {
        }

        public override void hvknw(System.Xml.XmlReader reader, uhpou value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Mailbox": {
                            mailboxReader = ayarz.fcakq("Mailbox");
                            // Mailbox is a single nested object rather than a list, so its subtree
                            // goes straight to the ayarz reader, and a later Mailbox element would
                            // replace pceqd.
                            value.pceqd = mailboxReader.qhyjz(reader.ReadSubtree());
                            hucxs(reader, "Mailbox");
                            break;
                        }
                        case "Status": {
                            if (!(reader.IsEmptyElement)) {
                                reader.Read();
                                string charValue = reader.Value;
                                // juqlr is set only after zwoiq.jwcll returns, so a conversion
                                // that throws leaves the flag false.
                                value.ufyha = zwoiq.jwcll(charValue); value.juqlr = true;
                            }

                            break;
                        }
                        case "Key": {
                            // On an attribute node, ReadContentAsString returns the attribute's
                            // value as a string.
                            value.ohmnp = reader.ReadContentAsString();
                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills a dfxsi by reading a nested NonIndexableItemDetailsResult object with itfpf into
    /// rvrpf; every other name goes to the gunta reader under the null key.
    /// </summary>
    internal class wpjbv : jfyfr<dfxsi> {

        /// <summary>
        /// Fetched from gunta.eonet under the null key in the constructor; it handles every name
        /// except NonIndexableItemDetailsResult.
        /// </summary>
        private gunta baseReader;

        private itfpf resultReader;

        public static wpjbv vknkt(string url) {
            wpjbv read = sjlds.unyqj<wpjbv>(url);
            if (read == null) {
                read = new wpjbv(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public wpjbv(string url) 
            : base(url) {
            baseReader = gunta.eonet(null);
        }

        public override void hvknw(System.Xml.XmlReader reader, dfxsi value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    if ((reader.LocalName == "NonIndexableItemDetailsResult")) {
                        resultReader = itfpf.vuxcy("NonIndexableItemDetailsResult");
                        // The result is a single nested object read from its own subtree; a second
                        // such element would replace rvrpf.
                        value.rvrpf = resultReader.qhyjz(reader.ReadSubtree());
                        hucxs(reader, "NonIndexableItemDetailsResult");
                    }
                    else {
                        baseReader.hvknw(reader, value);
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }

    /// <summary>
    /// Fills a plyjc with two lists: Items of NonIndexableItemDetail objects read by bqcbw, and
    /// FailedMailboxes of FailedMailbox objects read by qslif. Other names are ignored.
    /// </summary>
    internal class itfpf : jfyfr<plyjc> {

        /// <summary>
        /// Holds the bqcbw last fetched under the NonIndexableItemDetail key; it is refreshed for
        /// every item.
        /// </summary>
        private bqcbw itemDetailReader;

        /// <summary>
        /// Holds the qslif last fetched under the FailedMailbox key; it is refreshed for every
        /// item.
        /// </summary>
        private qslif failedMailboxReader;

        public static itfpf vuxcy(string url) {
            itfpf read = sjlds.unyqj<itfpf>(url);
            if (read == null) {
                read = new itfpf(url);
                sjlds.qodtg(read);
            }
            return read;
        }

        public itfpf(string url) 
            : base(url) {
        }

        public override void hvknw(System.Xml.XmlReader reader, plyjc value) {
            if (qrglm(reader)) {
                ovlpi(reader);
            }

            do {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Items": {
                            // Items follow the nested-list pattern: the subtree reader bounds the
                            // loop, and each NonIndexableItemDetail is parsed from its own subtree
                            // and appended in document order.
                            System.Xml.XmlReader itemsArrReader = reader.ReadSubtree();
                            List<mcfqy> itemsList = new List<mcfqy>();
                            while ((jvhgz(itemsArrReader) == true)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (itemsArrReader.LocalName == "NonIndexableItemDetail"))) {
                                    itemDetailReader = bqcbw.urdat("NonIndexableItemDetail");
                                    itemsList.Add(itemDetailReader.qhyjz(itemsArrReader.ReadSubtree()));
                                    hucxs(reader, "NonIndexableItemDetail");
                                }

                                ovlpi(itemsArrReader);
                            }

                            // ldmbi is replaced, not merged; an Items element with no
                            // NonIndexableItemDetail children gives a zero-length array.
                            value.ldmbi = itemsList.ToArray();
                            break;
                        }
                        case "FailedMailboxes": {
                            System.Xml.XmlReader failedMailboxesArrReader = reader.ReadSubtree();
                            List<kcjpa> failedMailboxesList = new List<kcjpa>();
                            while ((jvhgz(failedMailboxesArrReader) == true)) {
                                if (((reader.NodeType == System.Xml.XmlNodeType.Element) 
                                            && (failedMailboxesArrReader.LocalName == "FailedMailbox"))) {
                                    failedMailboxReader = qslif.nwrad("FailedMailbox");
                                    failedMailboxesList.Add(failedMailboxReader.qhyjz(failedMailboxesArrReader.ReadSubtree()));
                                    hucxs(reader, "FailedMailbox");
                                }

                                ovlpi(failedMailboxesArrReader);
                            }

                            // kxfkb is replaced in the same way; FailedMailboxes with no
                            // FailedMailbox children gives a zero-length array.
                            value.kxfkb = failedMailboxesList.ToArray();
                            break;
                        }
                    }
                }

                if (iamty) {
                    ovlpi(reader);
                }
            }
            while (zrglh(reader));
        }
    }
}
