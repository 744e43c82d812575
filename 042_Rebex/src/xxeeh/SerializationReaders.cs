/*
 * Turns an XML entity-extraction response into object graphs. EntityExtractionResultReader walks
 * the top-level element and, for each collection it recognises, opens a subtree, hands every item
 * element to a per-type reader and stores the items as an array on the result. Every reader is
 * obtained through a static Get that first asks the ishkr cache for an instance keyed by element
 * name, and creates and registers one only when none comes back. The address, task, phone-entity
 * and contact readers pass any element they don't name to EntityBaseReader, which appends Position
 * values onto the entity. All readers share one loop shape built from members of the qcrqy base: a
 * gzoxv/mpjoc prologue, a do-while driven by tlkha, and an mpjoc step gated by nkzhl.
 */
namespace xxeeh {
    /// <summary>
    /// Reads the top-level result element into an xiupm, filling up to seven array fields, one per
    /// recognised collection element.
    /// </summary>
    internal class EntityExtractionResultReader : qcrqy<xiupm> {
        /// <summary>
        /// Each of the seven reader fields is overwritten by a Get call just before it is used
        /// inside its collection loop, so it only ever holds the reader for the item currently
        /// being parsed; nothing else in this class reads these fields.
        /// </summary>
        private AddressEntityReader addressEntityReader;

        private zbhoc meetingSuggestionReader;

        private TaskSuggestionReader taskSuggestionReader;

        private pxkpx emailAddressEntityReader;

        private ContactReader contactReader;

        private nqjjb urlEntityReader;

        private PhoneEntityReader phoneEntityReader;

        /// <summary>
        /// Returns the cached reader for this element name, or creates, registers and returns a new
        /// one when the cache has none, so repeated calls with the same name can reuse one
        /// instance.
        /// </summary>
        public static EntityExtractionResultReader Get(string elementName) {
            EntityExtractionResultReader cached = ishkr.iscur<EntityExtractionResultReader>(elementName);
            // The loop body runs at most once: after it, cached holds the freshly created,
            // non-null reader, so the condition fails and the loop ends.
            while (cached == null) {
                EntityExtractionResultReader created = new EntityExtractionResultReader(elementName);
                // Registration happens before the reader is returned, so a later Get with the same
                // name can find it through iscur instead of building another.
                ishkr.tznpd(created);
                cached = created;
            }
            return cached;
        }

        public EntityExtractionResultReader(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// Fills result in place from the current position of reader; nothing is returned, and
        /// fields whose collection element never appears keep whatever value they already had.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, xiupm result) {
            // The prologue's result decides whether mpjoc runs once before the main loop; the same
            // pair opens every mtkvd in this file.
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }

            // A do-while means the current node is examined at least once before tlkha is
            // consulted, so the first node after the prologue is never skipped.
            do {
                // Both element and attribute nodes are matched by LocalName; any other node type,
                // such as text or whitespace, falls straight through to the nkzhl step.
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    // There is no default case, so an unrecognised element name is ignored and
                    // leaves result unchanged.
                    switch (localName) {
                        case "Addresses":
                            {
                                // ReadSubtree scopes the inner loop to the Addresses element, so
                                // qrwkp on addressesReader cannot walk past its end into sibling
                                // collections.
                                System.Xml.XmlReader addressesReader = reader.ReadSubtree();
                                System.Collections.Generic.List<xqrhe> addresses = new System.Collections.Generic.List<xqrhe>();
                                while (qrwkp(addressesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (addressesReader.LocalName == "AddressEntity") {
                                            // Get is called per item rather than once per
                                            // collection; after the first call the cache lookup is
                                            // expected to return the same instance for
                                            // "AddressEntity".
                                            addressEntityReader = AddressEntityReader.Get("AddressEntity");
                                            // psqsz is handed a further subtree for this single
                                            // AddressEntity, so the item reader sees only that
                                            // element and its children.
                                            addresses.Add(addressEntityReader.psqsz(addressesReader.ReadSubtree()));
                                            // jkkwj receives the outer reader and the item's
                                            // element name after each item is parsed; the same
                                            // call follows every item in each collection below.
                                            jkkwj(reader, "AddressEntity");
                                        }
                                    }
                                    // mpjoc runs on the subtree reader on every pass, whether or
                                    // not the node was an item element, so unmatched children are
                                    // passed over too.
                                    mpjoc(addressesReader);
                                }

                                // The array replaces skwem outright, so a second Addresses element
                                // would discard the first one's items; an Addresses element with
                                // no AddressEntity children yields an empty array, not null.
                                result.skwem = addresses.ToArray();
                            }
                            break;
                        // Same subtree-and-collect pattern as Addresses, for MeetingSuggestion
                        // items via zbhoc, stored in hzmzk.
                        case "MeetingSuggestions":
                            {
                                System.Xml.XmlReader meetingsReader = reader.ReadSubtree();
                                System.Collections.Generic.List<xwoxi> meetings = new System.Collections.Generic.List<xwoxi>();
                                while (qrwkp(meetingsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (meetingsReader.LocalName == "MeetingSuggestion") {
                                            meetingSuggestionReader = zbhoc.obxen("MeetingSuggestion");
                                            meetings.Add(meetingSuggestionReader.psqsz(meetingsReader.ReadSubtree()));
                                            jkkwj(reader, "MeetingSuggestion");
                                        }
                                    }
                                    mpjoc(meetingsReader);
                                }

                                result.hzmzk = meetings.ToArray();
                            }
                            break;
                        // Same pattern for TaskSuggestion items, whose reader also parses nested
                        // assignees; the array goes to wnfft.
                        case "TaskSuggestions":
                            {
                                System.Xml.XmlReader tasksReader = reader.ReadSubtree();
                                System.Collections.Generic.List<xjiui> tasks = new System.Collections.Generic.List<xjiui>();
                                while (qrwkp(tasksReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (tasksReader.LocalName == "TaskSuggestion") {
                                            taskSuggestionReader = TaskSuggestionReader.Get("TaskSuggestion");
                                            tasks.Add(taskSuggestionReader.psqsz(tasksReader.ReadSubtree()));
                                            jkkwj(reader, "TaskSuggestion");
                                        }
                                    }
                                    mpjoc(tasksReader);
                                }

                                result.wnfft = tasks.ToArray();
                            }
                            break;
                        // Same pattern for EmailAddressEntity items read through pxkpx, stored in
                        // eizbx.
                        case "EmailAddresses":
                            {
                                System.Xml.XmlReader emailsReader = reader.ReadSubtree();
                                System.Collections.Generic.List<qhbss> emails = new System.Collections.Generic.List<qhbss>();
                                while (qrwkp(emailsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (emailsReader.LocalName == "EmailAddressEntity") {
                                            emailAddressEntityReader = pxkpx.htqfi("EmailAddressEntity");
                                            emails.Add(emailAddressEntityReader.psqsz(emailsReader.ReadSubtree()));
                                            jkkwj(reader, "EmailAddressEntity");
                                        }
                                    }
                                    mpjoc(emailsReader);
                                }

                                result.eizbx = emails.ToArray();
                            }
                            break;
                        // Contact items go through ContactReader, which parses its own nested
                        // phone, URL, email and address lists; the array goes to ukzzr.
                        case "Contacts":
                            {
                                System.Xml.XmlReader contactsReader = reader.ReadSubtree();
                                System.Collections.Generic.List<ptfii> contacts = new System.Collections.Generic.List<ptfii>();
                                while (qrwkp(contactsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (contactsReader.LocalName == "Contact") {
                                            contactReader = ContactReader.Get("Contact");
                                            contacts.Add(contactReader.psqsz(contactsReader.ReadSubtree()));
                                            jkkwj(reader, "Contact");
                                        }
                                    }
                                    mpjoc(contactsReader);
                                }

                                result.ukzzr = contacts.ToArray();
                            }
                            break;
                        // UrlEntity items read by nqjjb are stored in avoid.
                        case "Urls":
                            {
                                System.Xml.XmlReader urlsReader = reader.ReadSubtree();
                                System.Collections.Generic.List<oamxu> urls = new System.Collections.Generic.List<oamxu>();
                                while (qrwkp(urlsReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (urlsReader.LocalName == "UrlEntity") {
                                            urlEntityReader = nqjjb.pptda("UrlEntity");
                                            urls.Add(urlEntityReader.psqsz(urlsReader.ReadSubtree()));
                                            jkkwj(reader, "UrlEntity");
                                        }
                                    }
                                    mpjoc(urlsReader);
                                }

                                result.avoid = urls.ToArray();
                            }
                            break;
                        // Top-level phone items use PhoneEntityReader, which carries positions via
                        // the base reader, unlike the PhoneReader used inside contacts; the array
                        // goes to tyzgc.
                        case "PhoneNumbers":
                            {
                                System.Xml.XmlReader phonesReader = reader.ReadSubtree();
                                System.Collections.Generic.List<ayjsh> phones = new System.Collections.Generic.List<ayjsh>();
                                while (qrwkp(phonesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (phonesReader.LocalName == "Phone") {
                                            phoneEntityReader = PhoneEntityReader.Get("Phone");
                                            phones.Add(phoneEntityReader.psqsz(phonesReader.ReadSubtree()));
                                            jkkwj(reader, "Phone");
                                        }
                                    }
                                    mpjoc(phonesReader);
                                }

                                result.tyzgc = phones.ToArray();
                            }
                            break;
                    }
                }

                // nkzhl is a condition rather than a call, so whether mpjoc advances here depends
                // on state outside this method; every reader in this file ends its loop body with
                // this same step.
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads the fields common to all entities, which in this file means only Position values, into
    /// a vsgsz; the other readers call it for every element they don't handle themselves.
    /// </summary>
    internal class EntityBaseReader : qcrqy<vsgsz> {
        public static EntityBaseReader Get(string elementName) {
            EntityBaseReader cached = ishkr.iscur<EntityBaseReader>(elementName);
            while (cached == null) {
                EntityBaseReader created = new EntityBaseReader(elementName);
                ishkr.tznpd(created);
                cached = created;
            }
            return cached;
        }

        public EntityBaseReader(string elementName) : 
                base(elementName) {
        }

        /// <summary>
        /// Merges rather than replaces: positions already on the entity are kept and any new
        /// Position values are appended after them.
        /// </summary>
        public override void mtkvd(System.Xml.XmlReader reader, vsgsz entity) {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }

            // The list starts as a copy of the existing rsguk array, or empty when rsguk is null,
            // so repeated calls on one entity accumulate. For example, with two stored positions
            // and one Position element read now, rsguk ends with three entries.
            System.Collections.Generic.List<dbtsl> positions;
            if ((entity.rsguk == null)) {
                positions = new System.Collections.Generic.List<dbtsl>();
            } else {
                positions = new System.Collections.Generic.List<dbtsl>(entity.rsguk);
            }

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    // Read moves onto the node after the Position start tag, and that node's Value
                    // is converted by uykku.wipkd into a dbtsl.
                    if ((reader.LocalName == "Position")) {
                        reader.Read();
                        string value = reader.Value;
                        positions.Add(uykku.wipkd(value));
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));

            // Written even when no Position was found, so a null rsguk becomes an empty array
            // after any call.
            entity.rsguk = positions.ToArray();
        }
    }

    /// <summary>
    /// Reads an AddressEntity into an xqrhe: the Address text goes to wwovj, and everything else
    /// goes to the base entity reader.
    /// </summary>
    internal class AddressEntityReader : qcrqy<xqrhe> {
        private EntityBaseReader baseReader;

        public static AddressEntityReader Get(string elementName) {
            AddressEntityReader cached = ishkr.iscur<AddressEntityReader>(elementName);
            while (cached == null) {
                AddressEntityReader created = new AddressEntityReader(elementName);
                ishkr.tznpd(created);
                cached = created;
            }
            return cached;
        }

        public AddressEntityReader(string elementName) : 
                base(elementName) {
            // The base reader is fetched once per construction through the same cache, keyed by a
            // null element name; the task, phone-entity and contact readers do the same.
            this.baseReader = EntityBaseReader.Get(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, xqrhe entity) {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    // An empty Address element is skipped, so wwovj keeps its prior value instead
                    // of taking the Value of whatever node follows.
                    if ((reader.LocalName == "Address")) {
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            string address = reader.Value;
                            entity.wwovj = address;
                        }
                    } else {
                        // Any other element is handed to the base reader with the same XmlReader,
                        // so Position values inside an address entity still reach rsguk.
                        baseReader.mtkvd(reader, entity);
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a TaskSuggestion into an xjiui: TaskString text goes to gpgop, Assignees becomes an
    /// array of email users in fxlpm, and anything else goes to the base reader.
    /// </summary>
    internal class TaskSuggestionReader : qcrqy<xjiui> {
        private EntityBaseReader baseReader;

        private EmailUserReader emailUserReader;

        public static TaskSuggestionReader Get(string elementName) {
            TaskSuggestionReader cached = ishkr.iscur<TaskSuggestionReader>(elementName);
            while (cached == null) {
                TaskSuggestionReader created = new TaskSuggestionReader(elementName);
                ishkr.tznpd(created);
                cached = created;
            }
            return cached;
        }

        public TaskSuggestionReader(string elementName) : 
                base(elementName) {
            this.baseReader = EntityBaseReader.Get(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, xjiui suggestion) {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    if ((reader.LocalName == "TaskString")) {
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            string taskString = reader.Value;
                            suggestion.gpgop = taskString;
                        }
                    } else {
                        // Assignees follows the same subtree-and-collect pattern as the top-level
                        // collections, with EmailUserReader parsing each EmailUser item.
                        if ((reader.LocalName == "Assignees")) {
                            System.Xml.XmlReader assigneesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<xwboa> assignees = new System.Collections.Generic.List<xwboa>();
                            while (qrwkp(assigneesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    if (assigneesReader.LocalName == "EmailUser") {
                                        emailUserReader = EmailUserReader.Get("EmailUser");
                                        assignees.Add(emailUserReader.psqsz(assigneesReader.ReadSubtree()));
                                        jkkwj(reader, "EmailUser");
                                    }
                                }
                                mpjoc(assigneesReader);
                            }

                            // As with the top-level collections, a repeated Assignees element
                            // replaces the earlier array rather than adding to it.
                            suggestion.fxlpm = assignees.ToArray();
                        } else {
                            baseReader.mtkvd(reader, suggestion);
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads an EmailUser into an xwboa, taking Name into hckas and UserId into sgyzn; it has no
    /// base reader, so any other element is ignored.
    /// </summary>
    internal class EmailUserReader : qcrqy<xwboa> {
        public static EmailUserReader Get(string elementName) {
            EmailUserReader cached = ishkr.iscur<EmailUserReader>(elementName);
            while (cached == null) {
                EmailUserReader created = new EmailUserReader(elementName);
                ishkr.tznpd(created);
                cached = created;
            }
            return cached;
        }

        public EmailUserReader(string elementName) : 
                base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, xwboa user) {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    if ((reader.LocalName == "Name")) {
                        // Text is read only from non-empty elements; an empty Name or UserId
                        // leaves the corresponding field unchanged.
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            string name = reader.Value;
                            user.hckas = name;
                        }
                    } else {
                        if ((reader.LocalName == "UserId")) {
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string userId = reader.Value;
                                user.sgyzn = userId;
                            }
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a top-level Phone entity into an ayjsh, with OriginalPhoneString, PhoneString and Type
    /// as text fields and the rest sent to the base reader for positions.
    /// </summary>
    internal class PhoneEntityReader : qcrqy<ayjsh> {
        private EntityBaseReader baseReader;

        public static PhoneEntityReader Get(string elementName) {
            PhoneEntityReader cached = ishkr.iscur<PhoneEntityReader>(elementName);
            while (cached == null) {
                PhoneEntityReader created = new PhoneEntityReader(elementName);
                ishkr.tznpd(created);
                cached = created;
            }
            return cached;
        }

        public PhoneEntityReader(string elementName) : 
                base(elementName) {
            this.baseReader = EntityBaseReader.Get(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, ayjsh phone) {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    // The three text elements are tested in turn through nested else branches, so
                    // each element matches at most one branch.
                    if ((reader.LocalName == "OriginalPhoneString")) {
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            string originalPhoneString = reader.Value;
                            phone.tuanv = originalPhoneString;
                        }
                    } else {
                        if ((reader.LocalName == "PhoneString")) {
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string phoneString = reader.Value;
                                phone.tugii = phoneString;
                            }
                        } else {
                            if ((reader.LocalName == "Type")) {
                                if (!reader.IsEmptyElement) {
                                    reader.Read();
                                    string type = reader.Value;
                                    phone.rrxtm = type;
                                }
                            } else {
                                // Reached for any element that is none of the three phone names,
                                // including Position, which the base reader then appends.
                                baseReader.mtkvd(reader, phone);
                            }
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a Contact into a ptfii: two name strings, a phone list parsed by PhoneReader, three
    /// plain string lists, a ContactString, and base-reader fallback for everything else.
    /// </summary>
    internal class ContactReader : qcrqy<ptfii> {
        private EntityBaseReader baseReader;

        private PhoneReader phoneReader;

        public static ContactReader Get(string elementName) {
            ContactReader cached = ishkr.iscur<ContactReader>(elementName);
            while (cached == null) {
                ContactReader created = new ContactReader(elementName);
                ishkr.tznpd(created);
                cached = created;
            }
            return cached;
        }

        public ContactReader(string elementName) : 
                base(elementName) {
            this.baseReader = EntityBaseReader.Get(null);
        }

        public override void mtkvd(System.Xml.XmlReader reader, ptfii contact) {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    if ((reader.LocalName == "PersonName")) {
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            string personName = reader.Value;
                            contact.zimof = personName;
                        }
                    } else {
                        if ((reader.LocalName == "BusinessName")) {
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string businessName = reader.Value;
                                contact.vrpah = businessName;
                            }
                        } else {
                            // Contact phones use PhoneReader and the zilgf type, not the
                            // PhoneEntityReader used for the top-level PhoneNumbers collection, so
                            // they carry no positions.
                            if ((reader.LocalName == "PhoneNumbers")) {
                                System.Xml.XmlReader phonesReader = reader.ReadSubtree();
                                System.Collections.Generic.List<zilgf> phones = new System.Collections.Generic.List<zilgf>();
                                while (qrwkp(phonesReader)) {
                                    if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                        if (phonesReader.LocalName == "Phone") {
                                            phoneReader = PhoneReader.Get("Phone");
                                            phones.Add(phoneReader.psqsz(phonesReader.ReadSubtree()));
                                            jkkwj(reader, "Phone");
                                        }
                                    }
                                    mpjoc(phonesReader);
                                }

                                contact.ctxqk = phones.ToArray();
                            } else {
                                // Urls, EmailAddresses and Addresses inside a contact are lists of
                                // plain strings: each matching child is read by stepping the
                                // subtree reader once and taking its Value, with no item reader
                                // involved.
                                if ((reader.LocalName == "Urls")) {
                                    System.Xml.XmlReader urlsReader = reader.ReadSubtree();
                                    System.Collections.Generic.List<string> urls = new System.Collections.Generic.List<string>();
                                    while (qrwkp(urlsReader)) {
                                        if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                            if (urlsReader.LocalName == "Url") {
                                                // Read here advances the subtree reader, not the
                                                // outer one, so the Value taken is the node that
                                                // follows the Url start tag within this subtree.
                                                urlsReader.Read();
                                                string url = urlsReader.Value;
                                                urls.Add(url);
                                            }
                                        }
                                        mpjoc(urlsReader);
                                    }

                                    contact.spklv = urls.ToArray();
                                } else {
                                    if ((reader.LocalName == "EmailAddresses")) {
                                        System.Xml.XmlReader emailsReader = reader.ReadSubtree();
                                        System.Collections.Generic.List<string> emails = new System.Collections.Generic.List<string>();
                                        while (qrwkp(emailsReader)) {
                                            if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                                if (emailsReader.LocalName == "EmailAddress") {
                                                    emailsReader.Read();
                                                    string email = emailsReader.Value;
                                                    emails.Add(email);
                                                }
                                            }
                                            mpjoc(emailsReader);
                                        }

                                        contact.kxlik = emails.ToArray();
                                    } else {
                                        if ((reader.LocalName == "Addresses")) {
                                            System.Xml.XmlReader addressesReader = reader.ReadSubtree();
                                            System.Collections.Generic.List<string> addresses = new System.Collections.Generic.List<string>();
                                            while (qrwkp(addressesReader)) {
                                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                                    if (addressesReader.LocalName == "Address") {
                                                        addressesReader.Read();
                                                        string address = addressesReader.Value;
                                                        addresses.Add(address);
                                                    }
                                                }
                                                mpjoc(addressesReader);
                                            }

                                            // Contact addresses are plain strings in wdmxs, unlike
                                            // the structured AddressEntity items collected at the
                                            // top level.
                                            contact.wdmxs = addresses.ToArray();
                                        } else {
                                            if ((reader.LocalName == "ContactString")) {
                                                if (!reader.IsEmptyElement) {
                                                    reader.Read();
                                                    string contactString = reader.Value;
                                                    contact.kxiak = contactString;
                                                }
                                            } else {
                                                // Reached only when none of the seven contact
                                                // element names match.
                                                baseReader.mtkvd(reader, contact);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }

    /// <summary>
    /// Reads a contact's Phone into a zilgf, taking OriginalPhoneString into funfh, PhoneString
    /// into mrzak and Type into fqxeo; with no base reader, other elements are ignored.
    /// </summary>
    internal class PhoneReader : qcrqy<zilgf> {
        public static PhoneReader Get(string elementName) {
            PhoneReader cached = ishkr.iscur<PhoneReader>(elementName);
            while (cached == null) {
                PhoneReader created = new PhoneReader(elementName);
                ishkr.tznpd(created);
                cached = created;
            }
            return cached;
        }

        public PhoneReader(string elementName) : 
                base(elementName) {
        }

        public override void mtkvd(System.Xml.XmlReader reader, zilgf phone) {
            bool hasContent = gzoxv(reader);
            if (hasContent) {
                mpjoc(reader);
            }

            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element) || (reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
                    if ((reader.LocalName == "OriginalPhoneString")) {
                        if (!reader.IsEmptyElement) {
                            reader.Read();
                            string originalPhoneString = reader.Value;
                            phone.funfh = originalPhoneString;
                        }
                    } else {
                        if ((reader.LocalName == "PhoneString")) {
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string phoneString = reader.Value;
                                phone.mrzak = phoneString;
                            }
                        } else {
                            // The Type branch is the last in the chain and has no else, so
                            // unmatched element names fall through to the nkzhl step with phone
                            // unchanged.
                            if ((reader.LocalName == "Type")) {
                                if (!reader.IsEmptyElement) {
                                    reader.Read();
                                    string type = reader.Value;
                                    phone.fqxeo = type;
                                }
                            }
                        }
                    }
                }
                if (nkzhl) {
                    mpjoc(reader);
                }
            } while (tlkha(reader));
        }
    }
}
