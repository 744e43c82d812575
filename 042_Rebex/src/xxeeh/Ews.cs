/*
 * Writes request objects as XML through an XmlWriter, with one serializer class per element shape.
 * Each class is reached through its static GetSerializer. GetSerializer looks up an instance by
 * the key namespace + "/" + element name via zisuh.wrqqn, and on null it builds a new instance and
 * passes it to zisuh.gbcdu. Every mrrhq opens its own element only when the inherited name zimpc
 * is non-null, writes its child elements in a fixed order, and closes the element under the same
 * test. Nested parts are handed off in two ways: to a base-part serializer obtained with a null
 * element name, or to a child serializer fetched by element name whose mrrhq is then called.
 */
using System.Xml;

namespace xxeeh
{
    /// <summary>
    /// Writes whatever pwyqb.bpmgz emits for the value and then a RuleId child, all inside an
    /// optional wrapper element.
    /// </summary>
    internal class DeleteRuleOperationSerializer : sqdeb<mopka>
    {
        /// <summary>
        /// Obtained once in the constructor with a null element name and this serializer's
        /// namespace, then used for every value this instance writes.
        /// </summary>
        private pwyqb baseSerializer;

        public static DeleteRuleOperationSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            // The lookup key joins namespace and element name with a slash: namespace "ns" and
            // name "Item" give "ns/Item". A null elementName gives "ns/", because C# string
            // concatenation treats null as empty.
            DeleteRuleOperationSerializer serializer = zisuh.wrqqn<DeleteRuleOperationSerializer>(xmlNamespace + "/" + elementName);
            // When the lookup returns null, a new instance is built and passed to zisuh.gbcdu.
            // Either the found instance or the new one is returned.
            if (serializer == null)
            {
                serializer = new DeleteRuleOperationSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public DeleteRuleOperationSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = pwyqb.zsoxb(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, mopka value)
        {
            // name is used only for this test, while the start and end calls read zimpc directly.
            // With a null name no wrapper is written, and the children go straight into whatever
            // element the caller has open.
            string name = zimpc;
            if (name != null)
            {
                // The prefix comes from xhyby.ddnpf applied to the namespace xtwsz, and the
                // element is written in xtwsz under that prefix.
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // Runs after the start tag, so its output lands inside this element and ahead of
            // RuleId. Moving this call would change the child order in the XML.
            baseSerializer.bpmgz(writer, value);
            // RuleId is written with no null check here. Whether anything appears for a null atzbp
            // depends on ylrii.zvqnb.
            ylrii.zvqnb(writer, value.atzbp, "RuleId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            // Uses the same null test as the start tag, so every WriteStartElement here gets its
            // matching WriteEndElement and the writer's nesting stays balanced.
            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Same shape as the RuleId writer above, but after the base part it writes an optional Rule
    /// child through hxwux instead of RuleId.
    /// </summary>
    internal class CreateRuleOperationSerializer : sqdeb<rmbjq>
    {
        private pwyqb baseSerializer;

        /// <summary>
        /// Assigned inside mrrhq on each call that has a rule, not in the constructor, so it only
        /// holds the serializer fetched most recently.
        /// </summary>
        private hxwux ruleSerializer;

        public static CreateRuleOperationSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            CreateRuleOperationSerializer serializer = zisuh.wrqqn<CreateRuleOperationSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new CreateRuleOperationSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public CreateRuleOperationSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = pwyqb.zsoxb(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, rmbjq value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            baseSerializer.bpmgz(writer, value);

            // A null lrmqt omits the Rule element entirely, leaving only the base part inside the
            // wrapper.
            if (value.lrmqt != null)
            {
                ruleSerializer = hxwux.zlwoi("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
                ruleSerializer.mrrhq(writer, value.lrmqt);
            }

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes the same sequence as the Rule-writing class above (base part, then an optional Rule),
    /// but reads the rule from hzsrk.
    /// </summary>
    internal class SetRuleOperationSerializer : sqdeb<gdtnp>
    {
        private pwyqb baseSerializer;

        private hxwux ruleSerializer;

        public static SetRuleOperationSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            SetRuleOperationSerializer serializer = zisuh.wrqqn<SetRuleOperationSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SetRuleOperationSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public SetRuleOperationSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = pwyqb.zsoxb(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, gdtnp value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            baseSerializer.bpmgz(writer, value);

            // When hzsrk is null, no Rule element is written.
            if (value.hzsrk != null)
            {
                ruleSerializer = hxwux.zlwoi("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
                ruleSerializer.mrrhq(writer, value.hzsrk);
            }

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Ignores the value and writes only an empty element. XmlWriter closes an element that has no
    /// content as a self-closing tag. With a null zimpc, nothing is written at all.
    /// </summary>
    internal class EmptyElementSerializer : sqdeb<fqxsn>
    {
        public static EmptyElementSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            EmptyElementSerializer serializer = zisuh.wrqqn<EmptyElementSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new EmptyElementSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public EmptyElementSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, fqxsn value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes ActionType, an optional ItemId and NewReminderTime, in that order.
    /// </summary>
    internal class ReminderItemActionSerializer : sqdeb<odrqo>
    {
        private rnnuv itemIdSerializer;

        public static ReminderItemActionSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            ReminderItemActionSerializer serializer = zisuh.wrqqn<ReminderItemActionSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new ReminderItemActionSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public ReminderItemActionSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, odrqo value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // ActionType is always written from wcazy, through rjvsn rather than the zvqnb helper
            // used for the other plain values here.
            ylrii.rjvsn(writer, value.wcazy, "ActionType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            // ItemId is skipped when bwhee is null, which leaves ActionType and NewReminderTime as
            // adjacent children.
            if (value.bwhee != null)
            {
                // The child serializer is fetched by element name on each call that has an id, and
                // its mrrhq writes the ItemId element at the current writer position.
                itemIdSerializer = rnnuv.wlalw("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.mrrhq(writer, value.bwhee);
            }

            // NewReminderTime has no guard here; zvqnb receives kwmlt whatever it holds.
            ylrii.zvqnb(writer, value.kwmlt, "NewReminderTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Most children are guarded by a bool field on the value rather than a null check on the value
    /// itself.
    /// </summary>
    internal class SuggestionsViewOptionsSerializer : sqdeb<erotw>
    {
        private zllbe windowSerializer;

        public static SuggestionsViewOptionsSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            SuggestionsViewOptionsSerializer serializer = zisuh.wrqqn<SuggestionsViewOptionsSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SuggestionsViewOptionsSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public SuggestionsViewOptionsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, erotw value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // Example: fcrjp true and obdfz 3 give a GoodThreshold element holding 3. fcrjp false
            // omits the element whatever obdfz holds.
            if (value.fcrjp)
            {
                ylrii.kivny(writer, value.obdfz, "GoodThreshold", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            if (value.ssacb)
            {
                ylrii.kivny(writer, value.mwqoa, "MaximumResultsByDay", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            if (value.xmuzn)
            {
                ylrii.kivny(writer, value.odaxz, "MaximumNonWorkHourResultsByDay", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            if (value.anlro)
            {
                ylrii.kivny(writer, value.vmnww, "MeetingDurationInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            // MinimumSuggestionQuality is the only flagged child here that goes through rjvsn
            // instead of kivny.
            if (value.ttmsc)
            {
                ylrii.rjvsn(writer, value.tuzhu, "MinimumSuggestionQuality", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            // The window object is tested for null, not guarded by a flag. The
            // DetailedSuggestionsWindow element appears only when ptyml is set.
            if (value.ptyml != null)
            {
                windowSerializer = zllbe.bdxvm("DetailedSuggestionsWindow", "http://schemas.microsoft.com/exchange/services/2006/types");
                windowSerializer.mrrhq(writer, value.ptyml);
            }

            // CurrentMeetingTime is the only child in this file written through jupmx, and it is
            // guarded by tnmgq.
            if (value.tnmgq)
            {
                ylrii.jupmx(writer, value.mfgrg, "CurrentMeetingTime", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            // GlobalObjectId is written last and without a guard, so it follows every optional
            // child that was emitted.
            ylrii.zvqnb(writer, value.eybuh, "GlobalObjectId", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an optional TimeWindow, then two flag-guarded children, inside an optional wrapper
    /// element.
    /// </summary>
    internal class FreeBusyViewOptionsSerializer : sqdeb<rfttt>
    {
        private zllbe timeWindowSerializer;

        public static FreeBusyViewOptionsSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            FreeBusyViewOptionsSerializer serializer = zisuh.wrqqn<FreeBusyViewOptionsSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new FreeBusyViewOptionsSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public FreeBusyViewOptionsSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, rfttt value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // TimeWindow uses the same zllbe serializer type as the suggestions window above,
            // under a different element name.
            if (value.ooeln != null)
            {
                timeWindowSerializer = zllbe.bdxvm("TimeWindow", "http://schemas.microsoft.com/exchange/services/2006/types");
                timeWindowSerializer.mrrhq(writer, value.ooeln);
            }

            // The interval is written only when dgfih is true; zaxku alone does not decide whether
            // the element appears.
            if (value.dgfih)
            {
                ylrii.kivny(writer, value.zaxku, "MergedFreeBusyIntervalInMinutes", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            // RequestedView is written only when dzbik is true.
            if (value.dzbik)
            {
                ylrii.rjvsn(writer, value.raaev, "RequestedView", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes Name, Address and RoutingType in that fixed order. None of them is guarded here, so
    /// what appears for a null field depends on zvqnb.
    /// </summary>
    internal class EmailAddressSerializer : sqdeb<nhidv>
    {
        public static EmailAddressSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            EmailAddressSerializer serializer = zisuh.wrqqn<EmailAddressSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new EmailAddressSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public EmailAddressSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, nhidv value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            ylrii.zvqnb(writer, value.wrjzy, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.pubyq, "Address", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.iexlf, "RoutingType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class MailboxDataSerializer : sqdeb<ncgfd>
    {
        /// <summary>
        /// Filled on each call that has an address, using EmailAddressSerializer's own lookup with
        /// element name Email.
        /// </summary>
        private EmailAddressSerializer emailSerializer;

        public static MailboxDataSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            MailboxDataSerializer serializer = zisuh.wrqqn<MailboxDataSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new MailboxDataSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public MailboxDataSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, ncgfd value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // When znxee is null, no Email element is written, and AttendeeType becomes the first
            // child.
            if (value.znxee != null)
            {
                emailSerializer = EmailAddressSerializer.GetSerializer("Email", "http://schemas.microsoft.com/exchange/services/2006/types");
                emailSerializer.mrrhq(writer, value.znxee);
            }

            // AttendeeType is always written, even when the Email element was skipped.
            ylrii.rjvsn(writer, value.azxgy, "AttendeeType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            // ExcludeConflicts depends on the flag qajlu; zsmmj is written only when that flag is
            // true.
            if (value.qajlu)
            {
                ylrii.qazrt(writer, value.zsmmj, "ExcludeConflicts", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            }

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an optional flag, an optional FolderIds list and an optional EventTypes list. Each
    /// list gets a wrapper element around its entries.
    /// </summary>
    internal class SubscriptionRequestSerializer : sqdeb<fcyvu>
    {
        private hirnf distinguishedFolderIdSerializer;

        private mhbms folderIdSerializer;

        public static SubscriptionRequestSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            SubscriptionRequestSerializer serializer = zisuh.wrqqn<SubscriptionRequestSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new SubscriptionRequestSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public SubscriptionRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, fcyvu value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // This is the only call in the file that passes psgpe.bsajy instead of psgpe.yshws.
            if (value.epzen)
            {
                ylrii.qazrt(writer, value.vndth, "SubscribeToAllFolders", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.bsajy);
            }

            // A null ltzbu omits FolderIds altogether. An empty array still writes an empty
            // FolderIds wrapper.
            if (value.ltzbu != null)
            {
                // The prefix "t" is fixed here, unlike the computed prefix used for each class's
                // own wrapper element.
                writer.WriteStartElement("t", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/types");
                xyjsa[] folderIds = value.ltzbu;
                for (int i = 0; i < folderIds.Length; i++)
                {
                    xyjsa folderId = folderIds[i];
                    // The test compares exact runtime types. An entry whose runtime type is a
                    // subclass of acwrv or ckbux, or any other xyjsa type, writes nothing. A null
                    // entry makes GetType throw a NullReferenceException.
                    if (folderId.GetType() == typeof(acwrv))
                    {
                        distinguishedFolderIdSerializer = hirnf.ojeet("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        distinguishedFolderIdSerializer.mrrhq(writer, (acwrv)(object)folderId);
                    }
                    // The two tests are separate ifs. Because each compares exact types, one entry
                    // matches at most one of them, so each entry writes at most one element.
                    if (folderId.GetType() == typeof(ckbux))
                    {
                        folderIdSerializer = mhbms.dizoi("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
                        folderIdSerializer.mrrhq(writer, (ckbux)(object)folderId);
                    }
                }
                // FolderIds is closed before EventTypes opens, so the two wrappers are siblings
                // inside this element.
                writer.WriteEndElement();
            }

            if (value.phhct != null)
            {
                // Each entry becomes its own EventType child, in array order. Two entries give an
                // EventTypes element holding two EventType children. A null phhct omits the
                // wrapper.
                writer.WriteStartElement("t", "EventTypes", "http://schemas.microsoft.com/exchange/services/2006/types");
                petzi[] eventTypes = value.phhct;
                for (int i = 0; i < eventTypes.Length; i++)
                {
                    petzi eventType = eventTypes[i];
                    ylrii.rjvsn(writer, eventType, "EventType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
                }
                writer.WriteEndElement();
            }

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class PullSubscriptionRequestSerializer : sqdeb<efbup>
    {
        /// <summary>
        /// Obtained in the constructor with a null element name. Its fbtxm writes the part shared
        /// by both subscription request classes below.
        /// </summary>
        private nrrto baseSerializer;

        public static PullSubscriptionRequestSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            PullSubscriptionRequestSerializer serializer = zisuh.wrqqn<PullSubscriptionRequestSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new PullSubscriptionRequestSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public PullSubscriptionRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = nrrto.vctgy(null, xmlNamespace);
        }

        public override void mrrhq(XmlWriter writer, efbup value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            // Called after the start tag, so the shared part comes first inside this element and
            // Timeout follows it.
            baseSerializer.fbtxm(writer, value);
            // Timeout is written on every call, with no flag guard.
            ylrii.kivny(writer, value.kwazr, "Timeout", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    internal class PushSubscriptionRequestSerializer : sqdeb<rrmic>
    {
        private nrrto baseSerializer;

        public static PushSubscriptionRequestSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            PushSubscriptionRequestSerializer serializer = zisuh.wrqqn<PushSubscriptionRequestSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new PushSubscriptionRequestSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public PushSubscriptionRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
            baseSerializer = nrrto.vctgy(null, xmlNamespace);
        }

        /// <summary>
        /// Writes the shared base part from fbtxm, then StatusFrequency, URL and CallerData, in
        /// that order.
        /// </summary>
        public override void mrrhq(XmlWriter writer, rrmic value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            baseSerializer.fbtxm(writer, value);
            // StatusFrequency goes through kivny with no flag, unlike the flag-guarded kivny calls
            // in the view-option classes.
            ylrii.kivny(writer, value.khonj, "StatusFrequency", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // URL and CallerData are passed to zvqnb with no null check; what appears for null
            // depends on that helper.
            ylrii.zvqnb(writer, value.vzmob, "URL", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.zsten, "CallerData", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes Id, TokenType and Scope as unguarded children of an optional wrapper element.
    /// </summary>
    internal class TokenRequestSerializer : sqdeb<lpufi>
    {
        public static TokenRequestSerializer GetSerializer(string elementName, string xmlNamespace)
        {
            TokenRequestSerializer serializer = zisuh.wrqqn<TokenRequestSerializer>(xmlNamespace + "/" + elementName);
            if (serializer == null)
            {
                serializer = new TokenRequestSerializer(elementName, xmlNamespace);
                zisuh.gbcdu(serializer);
            }
            return serializer;
        }

        public TokenRequestSerializer(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public override void mrrhq(XmlWriter writer, lpufi value)
        {
            string name = zimpc;
            if (name != null)
            {
                writer.WriteStartElement(xhyby.ddnpf(xtwsz), zimpc, xtwsz);
            }

            ylrii.zvqnb(writer, value.rgtlp, "Id", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            // TokenType is written through rjvsn between the two zvqnb fields, which keeps the
            // order Id, TokenType, Scope.
            ylrii.rjvsn(writer, value.acghx, "TokenType", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);
            ylrii.zvqnb(writer, value.zhpzj, "Scope", "http://schemas.microsoft.com/exchange/services/2006/types", psgpe.yshws);

            if (zimpc != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
