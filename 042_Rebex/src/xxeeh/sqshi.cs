/*
 * Fills an efkpy contact object from its XML element, reading each child by local name and storing
 * its content in a field of the value passed in. Plain text children are copied as strings.
 * FileAsMapping, ContactSource and PostalAddressIndex go through conversion helpers, dates go
 * through Convert.ToDateTime and HasPicture through Convert.ToBoolean, and each of these six also
 * sets a companion flag field to true. List elements are read through ReadSubtree and handed entry
 * by entry to the serializer for that entry type; extev, for example, handles CompleteName, and
 * each psqsz result is collected into an array. Names the switch does not list go to the
 * serializer built from puipy.coclb.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace xxeeh
{
    internal class sqshi : qcrqy<efkpy>
    {
        /// <summary>
        /// Works like extev.ulnqn. It returns what ishkr.iscur finds for elementName and builds a
        /// new instance, handing it to ishkr.tznpd, only when the lookup returns null.
        /// </summary>
        public static sqshi cdnhd(string elementName)
        {
            var serializer = ishkr.iscur<sqshi>(elementName);
            if (serializer == null)
            {
                serializer = new sqshi(elementName);
                ishkr.tznpd(serializer);
            }
            return serializer;
        }

        /// <summary>
        /// The fallback serializer is created once per instance here, so every call of mtkvd on
        /// this instance shares it for unlisted names.
        /// </summary>
        public sqshi(string elementName) : base(elementName)
        {
            itemSerializer = puipy.coclb(null);
        }

        /// <summary>
        /// Fills value in place. The gzoxv test decides whether mpjoc advances the reader first,
        /// and the do-while handles the current node before tlkha is first tested. Each case reads
        /// only its own element's content and leaves moving on to mpjoc and tlkha.
        /// </summary>
        public override void mtkvd(XmlReader reader, efkpy value)
        {
            if (gzoxv(reader))
            {
                mpjoc(reader);
            }
            do
            {
                // Matching is on LocalName, so a namespace prefix on a child element does not
                // change which case runs.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // <FileAs>
                        case "FileAs":
                            // An empty element leaves the field unchanged. Otherwise Read steps
                            // onto the child text node and Value gives its text; every plain
                            // string case below follows this same pattern.
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var fileAs = reader.Value;
                            value.hpfai = fileAs;
                            break;

                        // <FileAsMapping>
                        case "FileAsMapping":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var fileAsMapping = reader.Value;
                            // The text is converted by yyewk.lrqrc, and frzri is then set true.
                            // Within mtkvd this is the only assignment to frzri, and it runs only
                            // for a non-empty FileAsMapping element whose conversion returned.
                            value.kaife = yyewk.lrqrc(fileAsMapping);
                            value.frzri = true;
                            break;

                        // <DisplayName>
                        case "DisplayName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var displayName = reader.Value;
                            value.pclhh = displayName;
                            break;

                        // <GivenName>
                        case "GivenName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var givenName = reader.Value;
                            value.lsqqm = givenName;
                            break;

                        // <Initials>
                        case "Initials":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var initials = reader.Value;
                            value.clsog = initials;
                            break;

                        // <MiddleName>
                        case "MiddleName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var middleName = reader.Value;
                            value.ebbex = middleName;
                            break;

                        // <Nickname>
                        case "Nickname":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var nickname = reader.Value;
                            value.rlhwj = nickname;
                            break;

                        // <CompleteName>
                        case "CompleteName":
                            // The CompleteName serializer is fetched by element name each time.
                            // Its psqsz parses a subtree reader scoped to this element, and the
                            // result replaces scpfu. After that, jkkwj is called with the same
                            // name on the outer reader.
                            completeNameSerializer = extev.ulnqn("CompleteName");
                            value.scpfu = completeNameSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "CompleteName");
                            break;

                        // <CompanyName>
                        case "CompanyName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var companyName = reader.Value;
                            value.sjzok = companyName;
                            break;

                        // <EmailAddresses>
                        case "EmailAddresses":
                            // ReadSubtree returns a reader limited to this element and its
                            // descendants, so reading through emailReader stays inside
                            // EmailAddresses.
                            var emailReader = reader.ReadSubtree();
                            var emailAddresses = new List<knrse>();
                            while (qrwkp(emailReader))
                            {
                                // Only children named Entry are parsed. Each one goes as its own
                                // subtree to the ardjw serializer, and the result is appended in
                                // document order.
                                if (reader.NodeType == XmlNodeType.Element && (emailReader.LocalName == "Entry"))
                                {
                                    emailAddressSerializer = ardjw.lumab("Entry");
                                    emailAddresses.Add(emailAddressSerializer.psqsz(emailReader.ReadSubtree()));
                                    jkkwj(reader, "Entry");
                                }
                                // mpjoc is called after every node of the subtree, whether or not
                                // it was an Entry.
                                mpjoc(emailReader);
                            }
                            // The array is built even when no Entry was found, so the field then
                            // becomes a zero-length array. A second EmailAddresses element would
                            // replace the first one's array rather than add to it.
                            value.lgjbq = emailAddresses.ToArray();
                            break;

                        // <PhysicalAddresses>
                        case "PhysicalAddresses":
                            // Same list pattern as EmailAddresses, with xvdpp parsing each Entry
                            // child into an lzakk.
                            var physicalReader = reader.ReadSubtree();
                            var physicalAddresses = new List<lzakk>();
                            while (qrwkp(physicalReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && (physicalReader.LocalName == "Entry"))
                                {
                                    physicalAddressSerializer = xvdpp.hmkmw("Entry");
                                    physicalAddresses.Add(physicalAddressSerializer.psqsz(physicalReader.ReadSubtree()));
                                    jkkwj(reader, "Entry");
                                }
                                mpjoc(physicalReader);
                            }
                            value.pwuel = physicalAddresses.ToArray();
                            break;

                        // <PhoneNumbers>
                        case "PhoneNumbers":
                            // Same list pattern again, with lstef parsing each Entry child into an
                            // lavzy.
                            var phoneReader = reader.ReadSubtree();
                            var phoneNumbers = new List<lavzy>();
                            while (qrwkp(phoneReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && (phoneReader.LocalName == "Entry"))
                                {
                                    phoneNumberSerializer = lstef.sppxp("Entry");
                                    phoneNumbers.Add(phoneNumberSerializer.psqsz(phoneReader.ReadSubtree()));
                                    jkkwj(reader, "Entry");
                                }
                                mpjoc(phoneReader);
                            }
                            value.dpaxo = phoneNumbers.ToArray();
                            break;

                        // <AssistantName>
                        case "AssistantName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var assistantName = reader.Value;
                            value.sxoxc = assistantName;
                            break;

                        // <Birthday>
                        case "Birthday":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var birthday = reader.Value;
                            // Convert.ToDateTime parses with the current culture and throws
                            // FormatException on text it cannot read. A throw here leaves mtkvd
                            // before pnwwu is set, so the flag never claims a date that was not
                            // stored.
                            value.mvqlp = Convert.ToDateTime(birthday);
                            value.pnwwu = true;
                            break;

                        // <BusinessHomePage>
                        case "BusinessHomePage":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var businessHomePage = reader.Value;
                            value.mwagc = businessHomePage;
                            break;

                        // <Children>
                        case "Children":
                            // String children hold plain text, so no nested serializer is needed:
                            // Read moves to the text node and its Value is added. Two String
                            // children, for example, give gtimh a two-element array in document
                            // order.
                            var childrenReader = reader.ReadSubtree();
                            var children = new List<string>();
                            while (qrwkp(childrenReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && (childrenReader.LocalName == "String"))
                                {
                                    childrenReader.Read();
                                    var child = childrenReader.Value;
                                    children.Add(child);
                                }
                                mpjoc(childrenReader);
                            }
                            value.gtimh = children.ToArray();
                            break;

                        // <Companies>
                        case "Companies":
                            // Reads the same way as Children, with each String child's text
                            // collected into ncfef.
                            var companiesReader = reader.ReadSubtree();
                            var companies = new List<string>();
                            while (qrwkp(companiesReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && (companiesReader.LocalName == "String"))
                                {
                                    companiesReader.Read();
                                    var company = companiesReader.Value;
                                    companies.Add(company);
                                }
                                mpjoc(companiesReader);
                            }
                            value.ncfef = companies.ToArray();
                            break;

                        // <ContactSource>
                        case "ContactSource":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var contactSource = reader.Value;
                            // The text is converted by wjdio.jxlaz before qjpad is set. If jxlaz
                            // throws, the flag keeps its earlier value.
                            value.lonal = wjdio.jxlaz(contactSource);
                            value.qjpad = true;
                            break;

                        // <Department>
                        case "Department":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var department = reader.Value;
                            value.mqcxh = department;
                            break;

                        // <Generation>
                        case "Generation":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var generation = reader.Value;
                            value.bwjzt = generation;
                            break;

                        // <ImAddresses>
                        case "ImAddresses":
                            // Same list pattern as EmailAddresses, with xlptg parsing each Entry
                            // child into a yndoh.
                            var imReader = reader.ReadSubtree();
                            var imAddresses = new List<yndoh>();
                            while (qrwkp(imReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && (imReader.LocalName == "Entry"))
                                {
                                    imAddressSerializer = xlptg.lfefi("Entry");
                                    imAddresses.Add(imAddressSerializer.psqsz(imReader.ReadSubtree()));
                                    jkkwj(reader, "Entry");
                                }
                                mpjoc(imReader);
                            }
                            value.aonym = imAddresses.ToArray();
                            break;

                        // <JobTitle>
                        case "JobTitle":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var jobTitle = reader.Value;
                            value.bhdzx = jobTitle;
                            break;

                        // <Manager>
                        case "Manager":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var manager = reader.Value;
                            value.bqtfb = manager;
                            break;

                        // <Mileage>
                        case "Mileage":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var mileage = reader.Value;
                            value.cakod = mileage;
                            break;

                        // <OfficeLocation>
                        case "OfficeLocation":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var officeLocation = reader.Value;
                            value.kwqhw = officeLocation;
                            break;

                        // <PostalAddressIndex>
                        case "PostalAddressIndex":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var postalAddressIndex = reader.Value;
                            // The text is converted by mpqnc.qjxmi, and eguvc is then set true to
                            // mark that a value was read here.
                            value.xnhpd = mpqnc.qjxmi(postalAddressIndex);
                            value.eguvc = true;
                            break;

                        // <Profession>
                        case "Profession":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var profession = reader.Value;
                            value.vgubf = profession;
                            break;

                        // <SpouseName>
                        case "SpouseName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var spouseName = reader.Value;
                            value.wepjr = spouseName;
                            break;

                        // <Surname>
                        case "Surname":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var surname = reader.Value;
                            value.rkvdu = surname;
                            break;

                        // <WeddingAnniversary>
                        case "WeddingAnniversary":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var weddingAnniversary = reader.Value;
                            // Parsed like Birthday, with the same culture rule and the same
                            // FormatException. vndep is set only after the conversion succeeds.
                            value.ityhd = Convert.ToDateTime(weddingAnniversary);
                            value.vndep = true;
                            break;

                        // <HasPicture>
                        case "HasPicture":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var hasPicture = reader.Value;
                            // Convert.ToBoolean accepts "true" or "false" in any letter case.
                            // Other text, such as "1", throws FormatException before lzomi is set.
                            value.niqor = Convert.ToBoolean(hasPicture);
                            value.lzomi = true;
                            break;

                        // <PhoneticFullName>
                        case "PhoneticFullName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var phoneticFullName = reader.Value;
                            value.usihh = phoneticFullName;
                            break;

                        // <PhoneticFirstName>
                        case "PhoneticFirstName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var phoneticFirstName = reader.Value;
                            value.uwgcn = phoneticFirstName;
                            break;

                        // <PhoneticLastName>
                        case "PhoneticLastName":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var phoneticLastName = reader.Value;
                            value.unowv = phoneticLastName;
                            break;

                        // <Alias>
                        case "Alias":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var alias = reader.Value;
                            value.jsagl = alias;
                            break;

                        // <Notes>
                        case "Notes":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var notes = reader.Value;
                            value.liigi = notes;
                            break;

                        // <Photo>
                        case "Photo":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var photo = reader.Value;
                            // The text is decoded from Base64 into a byte array, and invalid
                            // Base64 throws FormatException. Unlike the converted fields above, no
                            // companion flag is set.
                            value.ooeeh = Convert.FromBase64String(photo);
                            break;

                        // <UserSMIMECertificate>
                        case "UserSMIMECertificate":
                            // Each Base64Binary child is decoded on its own, so qpkof holds one
                            // byte array per child, in document order.
                            var smimeReader = reader.ReadSubtree();
                            var smimeCertificates = new List<byte[]>();
                            while (qrwkp(smimeReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && (smimeReader.LocalName == "Base64Binary"))
                                {
                                    smimeReader.Read();
                                    var smimeCertificate = smimeReader.Value;
                                    smimeCertificates.Add(Convert.FromBase64String(smimeCertificate));
                                }
                                mpjoc(smimeReader);
                            }
                            value.qpkof = smimeCertificates.ToArray();
                            break;

                        // <MSExchangeCertificate>
                        case "MSExchangeCertificate":
                            // Reads like UserSMIMECertificate, with one decoded byte array per
                            // Base64Binary child collected into mopti.
                            var exchangeReader = reader.ReadSubtree();
                            var exchangeCertificates = new List<byte[]>();
                            while (qrwkp(exchangeReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && (exchangeReader.LocalName == "Base64Binary"))
                                {
                                    exchangeReader.Read();
                                    var exchangeCertificate = exchangeReader.Value;
                                    exchangeCertificates.Add(Convert.FromBase64String(exchangeCertificate));
                                }
                                mpjoc(exchangeReader);
                            }
                            value.mopti = exchangeCertificates.ToArray();
                            break;

                        // <DirectoryId>
                        case "DirectoryId":
                            if (reader.IsEmptyElement) { break; }
                            reader.Read();
                            var directoryId = reader.Value;
                            value.dcmas = directoryId;
                            break;

                        // <ManagerMailbox>
                        case "ManagerMailbox":
                            // Parsed like CompleteName, as a single nested object: the uwiwv
                            // serializer reads the element's subtree, and the result replaces
                            // zsald.
                            managerMailboxSerializer = uwiwv.xgupm("ManagerMailbox");
                            value.zsald = managerMailboxSerializer.psqsz(reader.ReadSubtree());
                            jkkwj(reader, "ManagerMailbox");
                            break;

                        // <DirectReports>
                        case "DirectReports":
                            // Here the children to parse are named Mailbox, not Entry. zkzus turns
                            // each one into a pzsti, and the results are collected into zdsar.
                            var reportsReader = reader.ReadSubtree();
                            var directReports = new List<pzsti>();
                            while (qrwkp(reportsReader))
                            {
                                if (reader.NodeType == XmlNodeType.Element && (reportsReader.LocalName == "Mailbox"))
                                {
                                    directReportSerializer = zkzus.ziicp("Mailbox");
                                    directReports.Add(directReportSerializer.psqsz(reportsReader.ReadSubtree()));
                                    jkkwj(reader, "Mailbox");
                                }
                                mpjoc(reportsReader);
                            }
                            value.zdsar = directReports.ToArray();
                            break;

                        default:
                            // Any name not listed goes, with the same reader and the same value,
                            // to itemSerializer, so whatever it reads lands on this same contact
                            // object.
                            itemSerializer.mtkvd(reader, value);
                            break;
                    }
                }
                if (nkzhl)
                {
                    // nkzhl is checked after every child, matched or not, to decide whether mpjoc
                    // runs before tlkha.
                    mpjoc(reader);
                }
            }
            while (tlkha(reader));
        }
        
        /// <summary>
        /// Set once in the constructor and kept for the life of the instance.
        /// </summary>
        private puipy itemSerializer;
        
        /// <summary>
        /// This field and the ones below are reassigned from their factories each time their
        /// element is met. They hold only the most recently fetched serializer, and within mtkvd
        /// each is read only in the case that just set it.
        /// </summary>
        private extev completeNameSerializer;
        
        private ardjw emailAddressSerializer;
        
        private xvdpp physicalAddressSerializer;
        
        private lstef phoneNumberSerializer;
        
        private xlptg imAddressSerializer;
        
        private uwiwv managerMailboxSerializer;
        
        private zkzus directReportSerializer;
    }
}
