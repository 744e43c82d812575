using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;

namespace kdbmv
{
    /// <summary>
    /// A class for deserializing a class generated from an XmlSchema.
    /// </summary>
    internal class itwsq : wmkpm<vfmeo>
    {
        /// <summary>
        /// Each serializer field in this class starts unset and is reassigned from its factory
        /// every time a matching child element is met, so between calls it only holds the most
        /// recent lookup; acrsd reads each one right after assigning it and does not depend on its
        /// earlier value.
        /// </summary>
        private qpwwm addressEntitySerializer;

        private qtrre meetingSuggestionSerializer;

        private xoczb taskSuggestionSerializer;

        private kqjex emailAddressEntitySerializer;

        private zczle contactSerializer;

        private savpd urlEntitySerializer;

        /// <summary>
        /// qqdxs turns "Phone" elements into zyebz values; the "Phone" children inside a Contact
        /// are handled by lkmvl into xbmyf instead, so the same element name maps to different
        /// types depending on the enclosing wrapper.
        /// </summary>
        private qqdxs phoneSerializer;

        /// <summary>
        /// Lookup-or-create: kyvmi.pzgoh is asked for an itwsq keyed by elementName; only when it
        /// yields null is a new instance built, passed to kyvmi.dzxae and returned. Otherwise the
        /// object pzgoh found is returned unchanged.
        /// </summary>
        public static itwsq vsizj(string elementName)
        {
            itwsq serializer = kyvmi.pzgoh<itwsq>(elementName);
            if (serializer == null)
            {
                // The assignment inside the argument stores the new instance in the local and
                // hands that same object to dzxae, so the caller receives exactly the instance
                // that was passed on.
                kyvmi.dzxae(serializer = new itwsq(elementName));
            }
            return serializer;
        }

        /// <summary>
        /// elementName goes only to the wmkpm base constructor; this class keeps no copy of its own
        /// and, unlike the other serializers here that fall back to nbenu, creates no helpers when
        /// it is built.
        /// </summary>
        public itwsq(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Fills an existing vfmeo in place. jxunj decides whether one yvdwq call happens before
        /// the loop; then each node is examined and mnarx decides whether to continue. Each
        /// recognised wrapper element (Addresses, MeetingSuggestions, TaskSuggestions,
        /// EmailAddresses, Contacts, Urls, PhoneNumbers) becomes one array on target, built by a
        /// per-item serializer fed a subtree of one child. Names not listed in the switch are left
        /// untouched on target.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, vfmeo target)
        {
            bool advance = jxunj(reader);
            if (advance)
            {
                yvdwq(reader);
            }

            do
            {
                // Only Element and Attribute nodes are dispatched; text, whitespace and end tags
                // fall straight through to the yqwke check at the bottom of the loop.
                if (((reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string name = reader.LocalName;
                    // A C# string switch compares ordinally and case-sensitively, and LocalName
                    // carries no namespace prefix, so "addresses" would not match while
                    // "x:Addresses" would. There is no default branch, so unknown names are
                    // skipped.
                    switch (name)
                    {
                        case ("Addresses"):
                            {
                                // ReadSubtree gives a reader scoped to this wrapper element and
                                // its descendants, so the inner loop driven by biwiw cannot run
                                // past the wrapper's end tag into sibling elements.
                                XmlReader addressReader = reader.ReadSubtree();
                                // The list starts empty, so a wrapper with no AddressEntity
                                // children still produces a zero-length array on target rather
                                // than leaving the field unset.
                                List<jqhqw> addresses = new List<jqhqw>();
                                while (biwiw(addressReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        // Only children named exactly AddressEntity become items;
                                        // any other child name inside the wrapper is passed over
                                        // by the yvdwq call at the end of the loop body. Example:
                                        // three AddressEntity children plus one other element give
                                        // an array of length three.
                                        if ((addressReader.LocalName == "AddressEntity"))
                                        {
                                            // The factory is called with the fixed name
                                            // "AddressEntity", and weocm receives a further
                                            // ReadSubtree limited to that one child, so the nested
                                            // deserializer only sees that entry's content.
                                            addressEntitySerializer = qpwwm.aaiac("AddressEntity");
                                            addresses.Add(addressEntitySerializer.weocm(addressReader.ReadSubtree()));
                                            // fwmup gets the outer reader together with the child
                                            // element name, and is called only after the item has
                                            // been added to the list.
                                            fwmup(reader, "AddressEntity");
                                        }

                                    }

                                    // yvdwq runs on the subtree reader on every pass, whether or
                                    // not a child was turned into an item, before biwiw is asked
                                    // again.
                                    yvdwq(addressReader);
                                }

                                // The array replaces whatever aosdh held; if the input contains
                                // two Addresses wrappers, only the entries from the second one
                                // remain.
                                target.aosdh = addresses.ToArray();
                                break;
                            }

                        // Same subtree pattern as Addresses: MeetingSuggestion children go through
                        // qtrre into rbtez items, and the finished array replaces fqxap.
                        case ("MeetingSuggestions"):
                            {
                                XmlReader meetingReader = reader.ReadSubtree();
                                List<rbtez> meetings = new List<rbtez>();
                                while (biwiw(meetingReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((meetingReader.LocalName == "MeetingSuggestion"))
                                        {
                                            meetingSuggestionSerializer = qtrre.pszag("MeetingSuggestion");
                                            meetings.Add(meetingSuggestionSerializer.weocm(meetingReader.ReadSubtree()));
                                            fwmup(reader, "MeetingSuggestion");
                                        }

                                    }

                                    yvdwq(meetingReader);
                                }

                                target.fqxap = meetings.ToArray();
                                break;
                            }

                        // TaskSuggestion children are read by xoczb, which itself handles nested
                        // Assignees; the result replaces ddoyl.
                        case ("TaskSuggestions"):
                            {
                                XmlReader taskReader = reader.ReadSubtree();
                                List<csmfi> tasks = new List<csmfi>();
                                while (biwiw(taskReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((taskReader.LocalName == "TaskSuggestion"))
                                        {
                                            taskSuggestionSerializer = xoczb.ozfen("TaskSuggestion");
                                            tasks.Add(taskSuggestionSerializer.weocm(taskReader.ReadSubtree()));
                                            fwmup(reader, "TaskSuggestion");
                                        }

                                    }

                                    yvdwq(taskReader);
                                }

                                target.ddoyl = tasks.ToArray();
                                break;
                            }

                        // Children must be named EmailAddressEntity, not EmailAddress; kqjex
                        // builds each ltxei and the array replaces ifadg.
                        case ("EmailAddresses"):
                            {
                                XmlReader emailReader = reader.ReadSubtree();
                                List<ltxei> emailAddresses = new List<ltxei>();
                                while (biwiw(emailReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((emailReader.LocalName == "EmailAddressEntity"))
                                        {
                                            emailAddressEntitySerializer = kqjex.fbwoo("EmailAddressEntity");
                                            emailAddresses.Add(emailAddressEntitySerializer.weocm(emailReader.ReadSubtree()));
                                            fwmup(reader, "EmailAddressEntity");
                                        }

                                    }

                                    yvdwq(emailReader);
                                }

                                target.ifadg = emailAddresses.ToArray();
                                break;
                            }

                        // Each Contact child goes to zczle, whose own branches read nested phone,
                        // URL, email and address lists, so this level only collects the finished
                        // sqiza objects into fhusg.
                        case ("Contacts"):
                            {
                                XmlReader contactReader = reader.ReadSubtree();
                                List<sqiza> contacts = new List<sqiza>();
                                while (biwiw(contactReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((contactReader.LocalName == "Contact"))
                                        {
                                            contactSerializer = zczle.nrmte("Contact");
                                            contacts.Add(contactSerializer.weocm(contactReader.ReadSubtree()));
                                            fwmup(reader, "Contact");
                                        }

                                    }

                                    yvdwq(contactReader);
                                }

                                target.fhusg = contacts.ToArray();
                                break;
                            }

                        // UrlEntity children become xvstg objects via savpd; contrast with the
                        // Urls branch inside zczle, which stores plain strings from children named
                        // Url.
                        case ("Urls"):
                            {
                                XmlReader urlReader = reader.ReadSubtree();
                                List<xvstg> urls = new List<xvstg>();
                                while (biwiw(urlReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((urlReader.LocalName == "UrlEntity"))
                                        {
                                            urlEntitySerializer = savpd.mjvtf("UrlEntity");
                                            urls.Add(urlEntitySerializer.weocm(urlReader.ReadSubtree()));
                                            fwmup(reader, "UrlEntity");
                                        }

                                    }

                                    yvdwq(urlReader);
                                }

                                target.ujvnd = urls.ToArray();
                                break;
                            }

                        // Children named Phone go to qqdxs and produce zyebz items for zddgm.
                        case ("PhoneNumbers"):
                            {
                                XmlReader phoneReader = reader.ReadSubtree();
                                List<zyebz> phones = new List<zyebz>();
                                while (biwiw(phoneReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((phoneReader.LocalName == "Phone"))
                                        {
                                            phoneSerializer = qqdxs.psajm("Phone");
                                            phones.Add(phoneSerializer.weocm(phoneReader.ReadSubtree()));
                                            fwmup(reader, "Phone");
                                        }

                                    }

                                    yvdwq(phoneReader);
                                }

                                target.zddgm = phones.ToArray();
                                break;
                            }
                    }
                }

                // yqwke is an inherited member; when it is true, one extra yvdwq call happens on
                // the outer reader before mnarx decides whether the loop continues.
                if (yqwke)
                {
                    yvdwq(reader);
                }

            }
            while (mnarx(reader));
        }
    }
    /// <summary>
    /// A class for deserializing a class generated from an XmlSchema.
    /// </summary>
    internal class nbenu : wmkpm<wefpp>
    {
        /// <summary>
        /// Same lookup-or-create pattern as vsizj. The other serializers in this document request
        /// it with a null elementName, so they all ask kyvmi for the same key.
        /// </summary>
        public static nbenu giznp(string elementName)
        {
            nbenu serializer = kyvmi.pzgoh<nbenu>(elementName);
            if (serializer == null)
            {
                kyvmi.dzxae(serializer = new nbenu(elementName));
            }
            return serializer;
        }

        public nbenu(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Appends Position values to target.fyahw instead of replacing them, and handles no other
        /// element name. It is used both directly and as the fallback that other serializers call
        /// with their own targets.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, wefpp target)
        {
            bool advance = jxunj(reader);
            if (advance)
            {
                yvdwq(reader);
            }

            // Starting from a copy of the existing array makes repeated calls accumulate: two
            // stored positions plus three Position elements in this pass leave five entries. The
            // list is a separate copy, so the old array itself is never modified.
            List<pgnfz> positions;
            if ((target.fyahw == null))
            {
                positions = new List<pgnfz>();
            }
            else
            {
                positions = new List<pgnfz>(target.fyahw);
            }

            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // Only Position is recognised; every other element or attribute name is
                    // ignored, with no error.
                    if ((reader.LocalName == "Position"))
                    {
                        // Read moves from the Position start tag to its first child node; for
                        // <Position>v</Position> that child is the text node, whose Value is "v".
                        reader.Read();
                        string position = reader.Value;
                        // Each string goes through ttvkc.grnnj and only the resulting pgnfz is
                        // stored, not the raw text.
                        positions.Add(ttvkc.grnnj(position));
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }

            }
            while (mnarx(reader));

            // fyahw is written only after the loop ends, so an exception thrown mid-loop leaves
            // the previously stored array unchanged.
            target.fyahw = positions.ToArray();
        }
    }
    /// <summary>
    /// A class for deserializing a class generated from an XmlSchema.
    /// </summary>
    internal class qpwwm : wmkpm<jqhqw>
    {
        /// <summary>
        /// One nbenu per qpwwm, obtained in the constructor; every element other than Address is
        /// handed to it.
        /// </summary>
        private nbenu baseSerializer;

        public static qpwwm aaiac(string elementName)
        {
            qpwwm serializer = kyvmi.pzgoh<qpwwm>(elementName);
            if (serializer == null)
            {
                kyvmi.dzxae(serializer = new qpwwm(elementName));
            }
            return serializer;
        }

        public qpwwm(string elementName)
            : base(elementName)
        {
            // Because acrsd later passes a jqhqw where nbenu expects a wefpp, jqhqw must be
            // assignable to wefpp for this to compile. The base entries therefore land in the same
            // object as xarnl.
            baseSerializer = nbenu.giznp(null);
        }

        public override void acrsd(System.Xml.XmlReader reader, jqhqw target)
        {
            bool advance = jxunj(reader);
            if (advance)
            {
                yvdwq(reader);
            }

            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    // An if/else is used instead of a switch: Address is read here and every other
                    // name, including Position and unknown names, goes to the base serializer.
                    if ((reader.LocalName == "Address"))
                    {
                        // For <Address/> Read would step onto the following node and pick up that
                        // node's Value, so the guard skips it and xarnl keeps whatever it held
                        // before.
                        if ((reader.IsEmptyElement == false))
                        {
                            reader.Read();
                            string address = reader.Value;
                            target.xarnl = address;
                        }

                    }
                    else
                    {
                        // The base serializer runs its own loop on the same XmlReader instance, so
                        // any movement it makes is shared, and this loop resumes from wherever
                        // nbenu left the reader.
                        baseSerializer.acrsd(reader, target);
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }

            }
            while (mnarx(reader));
        }
    }
    /// <summary>
    /// A class for deserializing a class generated from an XmlSchema.
    /// </summary>
    internal class xoczb : wmkpm<csmfi>
    {
        /// <summary>
        /// Fallback for names other than TaskString and Assignees; it is set in the constructor and
        /// shared by every call on this instance.
        /// </summary>
        private nbenu baseSerializer;

        /// <summary>
        /// Reassigned from botap.koazq for each EmailUser child met under Assignees.
        /// </summary>
        private botap emailUserSerializer;

        public static xoczb ozfen(string elementName)
        {
            xoczb serializer = kyvmi.pzgoh<xoczb>(elementName);
            if (serializer == null)
            {
                kyvmi.dzxae(serializer = new xoczb(elementName));
            }
            return serializer;
        }

        public xoczb(string elementName)
            : base(elementName)
        {
            baseSerializer = nbenu.giznp(null);
        }

        /// <summary>
        /// TaskString fills okstz, Assignees builds the mohzs array, and any other name goes to
        /// nbenu, which appends to the Position list on the same csmfi.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, csmfi target)
        {
            bool advance = jxunj(reader);
            if (advance)
            {
                yvdwq(reader);
            }

            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case ("TaskString"):
                            {
                                // The guard keeps an empty <TaskString/> from reading the next
                                // node's Value into okstz; in that case okstz stays as it was.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string taskString = reader.Value;
                                    target.okstz = taskString;
                                }

                                break;
                            }

                        case ("Assignees"):
                            {
                                // Assignees is read through its own subtree; only EmailUser
                                // children become vrhtp items, and an empty wrapper gives a
                                // zero-length array.
                                XmlReader assigneeReader = reader.ReadSubtree();
                                List<vrhtp> assignees = new List<vrhtp>();
                                while (biwiw(assigneeReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((assigneeReader.LocalName == "EmailUser"))
                                        {
                                            emailUserSerializer = botap.koazq("EmailUser");
                                            assignees.Add(emailUserSerializer.weocm(assigneeReader.ReadSubtree()));
                                            fwmup(reader, "EmailUser");
                                        }

                                    }

                                    yvdwq(assigneeReader);
                                }

                                // The array replaces mohzs outright, so a second Assignees element
                                // discards the first one's entries.
                                target.mohzs = assignees.ToArray();
                                break;
                            }

                        // Because this branch catches every unmatched name, Position elements are
                        // routed through it and any unknown name also reaches nbenu, which then
                        // ignores it.
                        default:
                            {
                                baseSerializer.acrsd(reader, target);
                                break;
                            }
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }

            }
            while (mnarx(reader));
        }
    }
    /// <summary>
    /// A class for deserializing a class generated from an XmlSchema.
    /// </summary>
    internal class botap : wmkpm<vrhtp>
    {
        /// <summary>
        /// Lookup-or-create as above; botap has no base serializer, so elements it does not know
        /// are simply dropped.
        /// </summary>
        public static botap koazq(string elementName)
        {
            botap serializer = kyvmi.pzgoh<botap>(elementName);
            if (serializer == null)
            {
                kyvmi.dzxae(serializer = new botap(elementName));
            }
            return serializer;
        }

        public botap(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads two string fields onto a vrhtp. Only Name and UserId are matched, and there is no
        /// fallback, so any other element leaves target unchanged.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, vrhtp target)
        {
            bool advance = jxunj(reader);
            if (advance)
            {
                yvdwq(reader);
            }

            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case ("Name"):
                            {
                                // An empty <Name/> leaves ahyfr untouched; otherwise the text node
                                // after the start tag supplies the value.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string userName = reader.Value;
                                    target.ahyfr = userName;
                                }

                                break;
                            }

                        case ("UserId"):
                            {
                                // The same empty-element rule applies to ornnl: <UserId/> keeps
                                // the earlier value.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string userId = reader.Value;
                                    target.ornnl = userId;
                                }

                                break;
                            }
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }

            }
            while (mnarx(reader));
        }
    }
    /// <summary>
    /// A class for deserializing a class generated from an XmlSchema.
    /// </summary>
    internal class qqdxs : wmkpm<zyebz>
    {
        /// <summary>
        /// Fallback serializer that receives every element name other than the three phone strings.
        /// </summary>
        private nbenu baseSerializer;

        public static qqdxs psajm(string elementName)
        {
            qqdxs serializer = kyvmi.pzgoh<qqdxs>(elementName);
            if (serializer == null)
            {
                kyvmi.dzxae(serializer = new qqdxs(elementName));
            }
            return serializer;
        }

        public qqdxs(string elementName)
            : base(elementName)
        {
            baseSerializer = nbenu.giznp(null);
        }

        /// <summary>
        /// Three string fields are read directly and everything else goes to nbenu; contrast with
        /// lkmvl, which reads the same three names into xbmyf but has no fallback.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, zyebz target)
        {
            bool advance = jxunj(reader);
            if (advance)
            {
                yvdwq(reader);
            }

            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case ("OriginalPhoneString"):
                            {
                                // With <OriginalPhoneString/> the guard leaves unoom as it was
                                // rather than reading a neighbouring node.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string originalPhoneString = reader.Value;
                                    target.unoom = originalPhoneString;
                                }

                                break;
                            }

                        case ("PhoneString"):
                            {
                                // ppmny is set from the text node only when the element has
                                // content.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string phoneString = reader.Value;
                                    target.ppmny = phoneString;
                                }

                                break;
                            }

                        case ("Type"):
                            {
                                // The value is stored as raw text in tiyxq, with no conversion or
                                // validation.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string phoneType = reader.Value;
                                    target.tiyxq = phoneType;
                                }

                                break;
                            }

                        // Position elements reach the base list here, which compiles only if zyebz
                        // is assignable to wefpp.
                        default:
                            {
                                baseSerializer.acrsd(reader, target);
                                break;
                            }
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }

            }
            while (mnarx(reader));
        }
    }
    /// <summary>
    /// A class for deserializing a class generated from an XmlSchema.
    /// </summary>
    internal class zczle : wmkpm<sqiza>
    {
        /// <summary>
        /// Set once in the constructor and used for every name zczle does not handle itself.
        /// </summary>
        private nbenu baseSerializer;

        /// <summary>
        /// Typed lkmvl rather than qqdxs, so Phone children of a Contact become xbmyf items and get
        /// no Position fallback.
        /// </summary>
        private lkmvl phoneSerializer;

        public static zczle nrmte(string elementName)
        {
            zczle serializer = kyvmi.pzgoh<zczle>(elementName);
            if (serializer == null)
            {
                kyvmi.dzxae(serializer = new zczle(elementName));
            }
            return serializer;
        }

        public zczle(string elementName)
            : base(elementName)
        {
            baseSerializer = nbenu.giznp(null);
        }

        /// <summary>
        /// Reads a contact: two single strings (PersonName, BusinessName), one string
        /// (ContactString), one object list (PhoneNumbers) and three string lists (Urls,
        /// EmailAddresses, Addresses). Each list branch replaces its array field on target, and
        /// anything unmatched goes to nbenu.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, sqiza target)
        {
            bool advance = jxunj(reader);
            if (advance)
            {
                yvdwq(reader);
            }

            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case ("PersonName"):
                            {
                                // Empty <PersonName/> is skipped so that uijhk is not filled from
                                // the following node.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string personName = reader.Value;
                                    target.uijhk = personName;
                                }

                                break;
                            }

                        case ("BusinessName"):
                            {
                                // Same guard for hytzz: only a non-empty BusinessName element
                                // supplies text.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string businessName = reader.Value;
                                    target.hytzz = businessName;
                                }

                                break;
                            }

                        case ("PhoneNumbers"):
                            {
                                // A contact's phone list is read like the top-level one, but each
                                // item comes from lkmvl and the array goes to chqke.
                                XmlReader phoneReader = reader.ReadSubtree();
                                List<xbmyf> phones = new List<xbmyf>();
                                while (biwiw(phoneReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((phoneReader.LocalName == "Phone"))
                                        {
                                            phoneSerializer = lkmvl.wzehq("Phone");
                                            phones.Add(phoneSerializer.weocm(phoneReader.ReadSubtree()));
                                            fwmup(reader, "Phone");
                                        }

                                    }

                                    yvdwq(phoneReader);
                                }

                                target.chqke = phones.ToArray();
                                break;
                            }

                        case ("Urls"):
                            {
                                // URLs here are plain strings: for each Url child, Read moves the
                                // subtree reader onto its text node and Value is stored directly,
                                // with no per-item serializer.
                                XmlReader urlReader = reader.ReadSubtree();
                                List<string> urls = new List<string>();
                                // The variable is declared outside the loop and overwritten for
                                // each child; only the list keeps every value.
                                string url;
                                while (biwiw(urlReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((urlReader.LocalName == "Url"))
                                        {
                                            urlReader.Read();
                                            url = urlReader.Value;
                                            urls.Add(url);
                                        }

                                    }

                                    yvdwq(urlReader);
                                }

                                target.hwmps = urls.ToArray();
                                break;
                            }

                        case ("EmailAddresses"):
                            {
                                // Children must be named EmailAddress, unlike the
                                // EmailAddressEntity objects read by itwsq; the text values are
                                // collected into bzgwn.
                                XmlReader emailReader = reader.ReadSubtree();
                                List<string> emailAddresses = new List<string>();
                                string emailAddress;
                                while (biwiw(emailReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((emailReader.LocalName == "EmailAddress"))
                                        {
                                            emailReader.Read();
                                            emailAddress = emailReader.Value;
                                            emailAddresses.Add(emailAddress);
                                        }

                                    }

                                    yvdwq(emailReader);
                                }

                                target.bzgwn = emailAddresses.ToArray();
                                break;
                            }

                        case ("Addresses"):
                            {
                                // This Addresses branch yields a string array in ycbfx, while
                                // itwsq's branch of the same name builds jqhqw objects from
                                // AddressEntity children.
                                XmlReader addressReader = reader.ReadSubtree();
                                List<string> addresses = new List<string>();
                                string address;
                                while (biwiw(addressReader))
                                {
                                    if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                    {
                                        if ((addressReader.LocalName == "Address"))
                                        {
                                            addressReader.Read();
                                            address = addressReader.Value;
                                            addresses.Add(address);
                                        }

                                    }

                                    yvdwq(addressReader);
                                }

                                target.ycbfx = addresses.ToArray();
                                break;
                            }

                        case ("ContactString"):
                            {
                                // Empty <ContactString/> leaves sfupq untouched.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string contactString = reader.Value;
                                    target.sfupq = contactString;
                                }

                                break;
                            }

                        default:
                            {
                                // Any name not matched above, such as Position, ends up in the
                                // fyahw list of this same sqiza.
                                baseSerializer.acrsd(reader, target);
                                break;
                            }
                    }
                }

                if (yqwke)
                {
                    yvdwq(reader);
                }

            }
            while (mnarx(reader));
        }
    }
    /// <summary>
    /// A class for deserializing a class generated from an XmlSchema.
    /// </summary>
    internal class lkmvl : wmkpm<xbmyf>
    {
        /// <summary>
        /// Lookup-or-create; the factory is called with "Phone" each time zczle meets a Phone
        /// child.
        /// </summary>
        public static lkmvl wzehq(string elementName)
        {
            lkmvl serializer = kyvmi.pzgoh<lkmvl>(elementName);
            if (serializer == null)
            {
                kyvmi.dzxae(serializer = new lkmvl(elementName));
            }
            return serializer;
        }

        public lkmvl(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads three phone strings onto an xbmyf. There is no default branch and no base
        /// serializer, so every other name, Position included, is ignored.
        /// </summary>
        public override void acrsd(System.Xml.XmlReader reader, xbmyf target)
        {
            bool advance = jxunj(reader);
            if (advance)
            {
                yvdwq(reader);
            }

            do
            {
                if (((reader.NodeType == System.Xml.XmlNodeType.Element)
                            || (reader.NodeType == System.Xml.XmlNodeType.Attribute)))
                {
                    string name = reader.LocalName;
                    switch (name)
                    {
                        case ("OriginalPhoneString"):
                            {
                                // The guard stops an empty <OriginalPhoneString/> from taking the
                                // next node's Value; tevsn then keeps its earlier value.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string originalPhoneString = reader.Value;
                                    target.tevsn = originalPhoneString;
                                }

                                break;
                            }

                        case ("PhoneString"):
                            {
                                // nzdmh is filled from the text node only when PhoneString has
                                // content.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string phoneString = reader.Value;
                                    target.nzdmh = phoneString;
                                }

                                break;
                            }

                        case ("Type"):
                            {
                                // jofih stores the Type text as given; no mapping to a fixed set
                                // of values is done here.
                                if ((reader.IsEmptyElement == false))
                                {
                                    reader.Read();
                                    string phoneType = reader.Value;
                                    target.jofih = phoneType;
                                }

                                break;
                            }
                    }
                }

                // Same end-of-pass rule as the other serializers: the inherited yqwke decides
                // whether one more yvdwq call happens before mnarx is consulted.
                if (yqwke)
                {
                    yvdwq(reader);
                }

            }
            while (mnarx(reader));
        }
    }
}
