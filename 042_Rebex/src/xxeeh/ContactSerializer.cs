/*
 * Serializes a contact value of type efkpy through an XmlWriter. mrrhq opens an optional wrapper
 * and lets baseSerializer write the fields that come first. It then writes the contact's own
 * children in one fixed sequence: plain strings, flag-guarded values, and list wrappers such as
 * EmailAddresses, PhysicalAddresses, PhoneNumbers, ImAddresses and DirectReports, whose items go
 * to the entry serializers in the other files. Each nested serializer is fetched from its static
 * factory during mrrhq and stored in a field just before use. Create follows the same
 * lookup-or-build pattern as the other serializers here.
 */
namespace xxeeh
{
    class ContactSerializer : sqdeb<efkpy>
    {
        public static ContactSerializer Create(string elementName, string xmlNamespace)
        {
            // Looks up ns + "/" + elementName through zisuh.wrqqn. A null result leads to a new
            // instance that is passed to zisuh.gbcdu; any other result is returned as is.
            var cached = (ContactSerializer) zisuh.wrqqn<ContactSerializer>($"{xmlNamespace}/{elementName}");
            ContactSerializer serializer;
            if (cached == null)
            {
                serializer = new ContactSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            else
            {
                serializer = cached;
            }
            return serializer;
        }
        
        /// <summary>
        /// Built once in the constructor, unlike the nested serializers below, which are fetched
        /// inside mrrhq. It is given null in place of an element name.
        /// </summary>
        private elxgq baseSerializer;

        /// <summary>
        /// This field and the five after it are reassigned from their factories inside mrrhq right
        /// before use. Each holds the serializer from the latest call and stays null until its
        /// branch has run once.
        /// </summary>
        private CompleteNameSerializer completeNameSerializer;

        private EmailAddressEntrySerializer emailAddressSerializer;

        private PhysicalAddressEntrySerializer physicalAddressSerializer;

        private PhoneNumberEntrySerializer phoneNumberSerializer;

        private ImAddressEntrySerializer imAddressSerializer;

        private tssys managerMailboxSerializer;

        private kazst directReportSerializer;
        
        public ContactSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            // Only the namespace is passed on; the element-name argument is null.
            this.baseSerializer = elxgq.ipswf(null, xmlNamespace);
        }

        /// <summary>
        /// Writes every child in one pass. A null array or nested object leaves out its whole
        /// element. A false flag leaves out its paired element whatever the paired value holds.
        /// </summary>
        public override void mrrhq(global::System.Xml.XmlWriter writer, efkpy value)
        {
            // With a null zimpc no wrapper is opened and the contact's children go into the
            // caller's open element. The closing check at the end mirrors this one.
            if (this.zimpc != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(this.xtwsz), this.zimpc, this.xtwsz);
            }
            // The base fields must come before FileAs. Moving this call after any ylrii call would
            // change the element order of the output.
            this.baseSerializer.mrrhq(writer, value);
            ylrii.zvqnb(writer, value.hpfai, "FileAs", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // FileAsMapping is written only when frzri is true. Birthday, ContactSource,
            // PostalAddressIndex, WeddingAnniversary and HasPicture below follow the same rule
            // with their own flags.
            if (value.frzri)
            {
                ylrii.rjvsn(writer, value.kaife, "FileAsMapping", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            // Each of these string fields is passed to zvqnb unconditionally, with no flag. What
            // happens with a null string is left to zvqnb.
            ylrii.zvqnb(writer, value.pclhh, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.lsqqm, "GivenName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.clsog, "Initials", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.ebbex, "MiddleName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.rlhwj, "Nickname", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // A null scpfu leaves CompleteName out entirely. Otherwise
            // CompleteNameSerializer.Create supplies the element name CompleteName in the types
            // namespace.
            if (value.scpfu != null)
            {
                this.completeNameSerializer = CompleteNameSerializer.Create("CompleteName", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.completeNameSerializer.mrrhq(writer, value.scpfu);
            }

            ylrii.zvqnb(writer, value.sjzok, "CompanyName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // A null array writes no EmailAddresses element. An empty array still writes an empty
            // EmailAddresses element, because the wrapper is opened before the loop. Two entries
            // give the wrapper with two Entry children in array order.
            if (value.lgjbq != null)
            {
                // List wrappers inside the contact use the literal prefix "t", while the contact's
                // own start tag takes its prefix from xhyby.ddnpf(xtwsz).
                writer.WriteStartElement("t", "EmailAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                knrse[] emailAddresses = value.lgjbq;
                int i = 0;
                knrse entry;
                for (;;)
                {
                    // Stops once i reaches Length. For a length of 0 the body never runs.
                    if (i >= emailAddresses.Length)
                    {
                        break;
                    }

                    entry = emailAddresses[i];
                    // Create is called again for every entry with the same key, ns + "/Entry".
                    this.emailAddressSerializer = EmailAddressEntrySerializer.Create("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.emailAddressSerializer.mrrhq(writer, entry);
                    i++;
                }

                // Closes EmailAddresses. It must follow the loop so every Entry lands inside the
                // wrapper.
                writer.WriteEndElement();
            }

            // Same rule as EmailAddresses: null omits the PhysicalAddresses wrapper, and an empty
            // array writes it with no children.
            if (value.pwuel != null)
            {
                writer.WriteStartElement("t", "PhysicalAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                lzakk[] physicalAddresses = value.pwuel;
                int i = 0;
                lzakk entry;
                for (;;)
                {
                    if (i >= physicalAddresses.Length)
                    {
                        break;
                    }

                    entry = physicalAddresses[i];
                    // Each address goes through PhysicalAddressEntrySerializer.Create("Entry",
                    // ...), so every item is an Entry element.
                    this.physicalAddressSerializer = PhysicalAddressEntrySerializer.Create("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.physicalAddressSerializer.mrrhq(writer, entry);
                    i++;
                }

                writer.WriteEndElement();
            }

            // PhoneNumbers follows the same pattern, with one Entry per item written by
            // PhoneNumberEntrySerializer.
            if (value.dpaxo != null)
            {
                writer.WriteStartElement("t", "PhoneNumbers", "http://schemas.microsoft.com/exchange/services/2006/types");
                lavzy[] phoneNumbers = value.dpaxo;
                int i = 0;
                lavzy entry;
                for (;;)
                {
                    if (i >= phoneNumbers.Length)
                    {
                        break;
                    }

                    entry = phoneNumbers[i];
                    this.phoneNumberSerializer = PhoneNumberEntrySerializer.Create("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.phoneNumberSerializer.mrrhq(writer, entry);
                    i++;
                }

                writer.WriteEndElement();
            }

            ylrii.zvqnb(writer, value.sxoxc, "AssistantName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            if (value.pnwwu)
            {
                ylrii.jupmx(writer, value.mvqlp, "Birthday", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            ylrii.zvqnb(writer, value.mwagc, "BusinessHomePage", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // Children and Companies hold plain strings, and each item becomes its own String
            // element. For example, {"A","B"} gives Children containing two String elements.
            if (value.gtimh != null)
            {
                writer.WriteStartElement("t", "Children", "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] children = value.gtimh;
                int i = 0;
                string text;
                for (;;)
                {
                    if (i >= children.Length)
                    {
                        break;
                    }

                    text = children[i];
                    ylrii.zvqnb(writer, text, "String", "http://schemas.microsoft.com/exchange/services/2006/types",
                        psgpe.yshws);
                    i++;
                }

                writer.WriteEndElement();
            }

            // Null omits Companies, and an empty array writes an empty Companies element.
            if (value.ncfef != null)
            {
                writer.WriteStartElement("t", "Companies", "http://schemas.microsoft.com/exchange/services/2006/types");
                string[] companies = value.ncfef;
                int i = 0;
                string text2;
                for (;;)
                {
                    if (i >= companies.Length)
                    {
                        break;
                    }

                    text2 = companies[i];
                    ylrii.zvqnb(writer, text2, "String", "http://schemas.microsoft.com/exchange/services/2006/types",
                        psgpe.yshws);
                    i++;
                }

                writer.WriteEndElement();
            }

            // ContactSource is written only when qjpad is true.
            if (value.qjpad)
            {
                ylrii.rjvsn(writer, value.lonal, "ContactSource", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            ylrii.zvqnb(writer, value.mqcxh, "Department", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.bwjzt, "Generation", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // ImAddresses uses the same wrapper-and-Entry layout as the other address lists, with
            // ImAddressEntrySerializer writing each item.
            if (value.aonym != null)
            {
                writer.WriteStartElement("t", "ImAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                yndoh[] imAddresses = value.aonym;
                int i = 0;
                yndoh entry;
                for (;;)
                {
                    if (i >= imAddresses.Length)
                    {
                        break;
                    }

                    entry = imAddresses[i];
                    this.imAddressSerializer = ImAddressEntrySerializer.Create("Entry", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.imAddressSerializer.mrrhq(writer, entry);
                    i++;
                }

                writer.WriteEndElement();
            }

            ylrii.zvqnb(writer, value.bhdzx, "JobTitle", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // Manager here is a plain string, separate from the ManagerMailbox element written
            // near the end from zsald.
            ylrii.zvqnb(writer, value.bqtfb, "Manager", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.cakod, "Mileage", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.kwqhw, "OfficeLocation", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // PostalAddressIndex is written only when eguvc is true.
            if (value.eguvc)
            {
                ylrii.rjvsn(writer, value.xnhpd, "PostalAddressIndex", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            ylrii.zvqnb(writer, value.vgubf, "Profession", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.wepjr, "SpouseName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.rkvdu, "Surname", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // WeddingAnniversary goes through jupmx, the same call as Birthday, and only when
            // vndep is true. HasPicture below goes through qazrt when lzomi is true.
            if (value.vndep)
            {
                ylrii.jupmx(writer, value.ityhd, "WeddingAnniversary", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            if (value.lzomi)
            {
                ylrii.qazrt(writer, value.niqor, "HasPicture", "http://schemas.microsoft.com/exchange/services/2006/types",
                    psgpe.yshws);
            }

            ylrii.zvqnb(writer, value.usihh, "PhoneticFullName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.uwgcn, "PhoneticFirstName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.unowv, "PhoneticLastName", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.jsagl, "Alias", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            ylrii.zvqnb(writer, value.liigi, "Notes", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // Photo goes through sibyq, the same call used for each certificate below, rather than
            // the string writer zvqnb.
            ylrii.sibyq(writer, value.ooeeh, "Photo", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            // Each certificate is one byte array written as a Base64Binary element. For example,
            // three certificates give three Base64Binary children inside UserSMIMECertificate.
            if (value.qpkof != null)
            {
                writer.WriteStartElement("t", "UserSMIMECertificate", "http://schemas.microsoft.com/exchange/services/2006/types");
                byte[][] userCertificates = value.qpkof;
                int i = 0;
                byte[] bytes;
                for (;;)
                {
                    if (i >= userCertificates.Length)
                    {
                        break;
                    }

                    bytes = userCertificates[i];
                    ylrii.sibyq(writer, bytes, "Base64Binary", "http://schemas.microsoft.com/exchange/services/2006/types",
                        psgpe.yshws);
                    i++;
                }

                writer.WriteEndElement();
            }

            // Same layout as UserSMIMECertificate for the second certificate list. Null omits the
            // wrapper, and empty writes it with no children.
            if (value.mopti != null)
            {
                writer.WriteStartElement("t", "MSExchangeCertificate", "http://schemas.microsoft.com/exchange/services/2006/types");
                byte[][] exchangeCertificates = value.mopti;
                int i = 0;
                byte[] bytes2;
                for (;;)
                {
                    if (i >= exchangeCertificates.Length)
                    {
                        break;
                    }

                    bytes2 = exchangeCertificates[i];
                    ylrii.sibyq(writer, bytes2, "Base64Binary", "http://schemas.microsoft.com/exchange/services/2006/types",
                        psgpe.yshws);
                    i++;
                }

                writer.WriteEndElement();
            }

            ylrii.zvqnb(writer, value.dcmas, "DirectoryId", "http://schemas.microsoft.com/exchange/services/2006/types",
                psgpe.yshws);
            if (value.zsald != null)
            {
                // Runs only when zsald is non-null. The serializer comes from tssys.conwu with the
                // element name ManagerMailbox.
                this.managerMailboxSerializer = tssys.conwu("ManagerMailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.managerMailboxSerializer.mrrhq(writer, value.zsald);
            }

            // Each direct report is written as a Mailbox element through kazst.eexws. Null omits
            // DirectReports, and an empty array writes it with no children.
            if (value.zdsar != null)
            {
                writer.WriteStartElement("t", "DirectReports", "http://schemas.microsoft.com/exchange/services/2006/types");
                pzsti[] directReports = value.zdsar;
                int i = 0;
                pzsti mailbox;
                for (;;)
                {
                    if (i >= directReports.Length)
                    {
                        break;
                    }

                    mailbox = directReports[i];
                    this.directReportSerializer = kazst.eexws("Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.directReportSerializer.mrrhq(writer, mailbox);
                    i++;
                }

                writer.WriteEndElement();
            }

            // Closes the wrapper opened at the top. The same zimpc test keeps the two calls
            // paired.
            if (this.zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
