/*
 * Streaming readers that fill response objects from an XmlReader, for delegate users and
 * permissions, alternate ids, and item and folder synchronization changes. Every reader class
 * offers a GetInstance factory backed by nddso, and a parse method that runs a do/while loop over
 * the nodes, switches on the LocalName of each Element or Text node, and does one of three things.
 * It copies the element text into a target field, often setting a companion bool after a converted
 * value is stored, or it hands a subtree to a nested reader's vccpr and then calls uugem with the
 * same element name, or it falls to a default branch. That default branch either ignores the node
 * or passes it on to a shared base or response reader with the same target. The two Changes
 * readers append each parsed change to a pair of parallel arrays, one holding the objects and one
 * holding their kinds.
 */
#pragma warning disable 1591, 0612, 0618, 1572, 0120

namespace alvodor {
    using System.Xml;
    using System;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Fills a pcigr from a delegate user element. UserId and DelegatePermissions are parsed by
    /// their own readers through subtrees. The two boolean flags are read from element text, and
    /// each one also sets a companion field to mark that a value was read.
    /// </summary>
    internal class DelegateUserReader : loqhh<pcigr> {
        
        /// <summary>
        /// Holds the UserId reader most recently obtained inside uyzam. It is reassigned on every
        /// UserId element rather than kept from construction, and nothing outside uyzam uses it.
        /// </summary>
        private UserIdReader userIdReader;
        
        /// <summary>
        /// Same pattern as the field above: it is reassigned from GetInstance each time a
        /// DelegatePermissions element is met.
        /// </summary>
        private DelegatePermissionsReader delegatePermissionsReader;

        /// <summary>
        /// Asks nddso.peips for an instance registered under elementName. Only when that returns
        /// null does it build a new reader and pass it to nddso.qovip before returning it. The same
        /// lookup-then-register sequence is repeated in every GetInstance in this namespace.
        /// </summary>
        public static DelegateUserReader GetInstance(string elementName) {
            DelegateUserReader instance = nddso.peips<DelegateUserReader>(elementName);
            if (instance == null) {
                instance = new DelegateUserReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        /// <summary>
        /// Only forwards the element name to the loqhh base; no child readers are created here,
        /// they are fetched lazily while parsing.
        /// </summary>
        public DelegateUserReader(string elementName) : 
                base(elementName)  {
        }

        /// <summary>
        /// Parses one delegate user into target. Fields whose elements are absent, or written as
        /// self-closing elements, keep whatever value target already had.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, pcigr target) {
            
            // The optional uzcoh call happens before the first pass. Because the loop is a
            // do/while, the node the reader stands on afterwards is always examined once, even if
            // ovvrv would return false straight away.
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                // Only Element and Text nodes reach the switch. A Text node has an empty
                // LocalName, so it matches no case and falls to default.
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    string receiveCopiesText;
                    string viewPrivateItemsText;
                    switch (reader.LocalName) {
                        case "UserId":
                            userIdReader = UserIdReader.GetInstance("UserId");
                            // ReadSubtree gives vccpr a reader limited to this element and its
                            // descendants. The outer reader is then passed to uugem with the same
                            // name, and every subtree read in this file is followed by that paired
                            // call.
                            target.pvuja = userIdReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "UserId");
                            break;
                        case "DelegatePermissions":
                            delegatePermissionsReader = DelegatePermissionsReader.GetInstance("DelegatePermissions");
                            target.lkcac = delegatePermissionsReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "DelegatePermissions");
                            break;
                        case "ReceiveCopiesOfMeetingMessages":
                            // A self-closing element has no child node to read, so the value and
                            // its flag are left untouched. Otherwise Read moves onto the first
                            // child, normally the text node whose Value holds the content.
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                receiveCopiesText = reader.Value;
                                // Convert.ToBoolean accepts "true" or "false" in any letter case,
                                // with surrounding white space trimmed. For example, "True" gives
                                // true, while "1" throws a FormatException. An element with an
                                // opening and closing tag but no content leaves the reader on the
                                // end tag, whose Value is empty, so the conversion throws there
                                // too.
                                target.rkfbt = System.Convert.ToBoolean(receiveCopiesText);
                                // The presence flag is set only after the conversion succeeds, so
                                // a false rkfbt with vxumg still false means no value was read,
                                // not a parsed false.
                                target.vxumg = true;
                            }
                            break;
                        case "ViewPrivateItems":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                viewPrivateItemsText = reader.Value;
                                // Same text-to-boolean conversion and flag ordering as
                                // ReceiveCopiesOfMeetingMessages, stored in tegxz with hoglr as
                                // its flag.
                                target.tegxz = System.Convert.ToBoolean(viewPrivateItemsText);
                                target.hoglr = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
                // After every pass, ibdvv decides whether uzcoh runs again before ovvrv is asked
                // whether to continue. The same tail appears in every loop in this file.
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }

    /// <summary>
    /// Fills an npcez with a user's identifying strings. Four of them are copied verbatim; only
    /// DistinguishedUser is converted and gets a companion flag.
    /// </summary>
    internal class UserIdReader : loqhh<npcez> {
        
        public static UserIdReader GetInstance(string elementName) {
            UserIdReader instance = nddso.peips<UserIdReader>(elementName);
            if (instance == null) {
                instance = new UserIdReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public UserIdReader(string elementName) : 
                base(elementName)  {
        }

        /// <summary>
        /// String fields have no presence flag. An absent or self-closing element leaves the field
        /// at its previous value, so callers can tell "not sent" only by that value.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, npcez target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    string sidText;
                    string smtpAddressText;
                    string displayNameText;
                    string distinguishedUserText;
                    string externalIdentityText;
                    switch (reader.LocalName) {
                        case "SID":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                sidText = reader.Value;
                                // The raw text is stored with no trimming or validation, and the
                                // same goes for the other string cases below.
                                target.fzvoj = sidText;
                            }
                            break;
                        case "PrimarySmtpAddress":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                smtpAddressText = reader.Value;
                                target.ecnid = smtpAddressText;
                            }
                            break;
                        case "DisplayName":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                displayNameText = reader.Value;
                                target.jqxpm = displayNameText;
                            }
                            break;
                        case "DistinguishedUser":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                distinguishedUserText = reader.Value;
                                // The text goes through giwlu.pwjpq to get the mqflq value. ybxbd
                                // is set only after that call returns, so it is not set if the
                                // conversion throws.
                                target.mqflq = giwlu.pwjpq(distinguishedUserText);
                                target.ybxbd = true;
                            }
                            break;
                        case "ExternalUserIdentity":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                externalIdentityText = reader.Value;
                                target.gybot = externalIdentityText;
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a qfwfq with six folder permission levels. Each level is converted from text by
    /// enmnd.jbdjr and paired with its own presence flag.
    /// </summary>
    internal class DelegatePermissionsReader : loqhh<qfwfq> {
        
        public static DelegatePermissionsReader GetInstance(string elementName) {
            DelegatePermissionsReader instance = nddso.peips<DelegatePermissionsReader>(elementName);
            if (instance == null) {
                instance = new DelegatePermissionsReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public DelegatePermissionsReader(string elementName) : 
                base(elementName)  {
        }

        /// <summary>
        /// Each case follows the same sequence: skip self-closing elements, step onto the text
        /// child, convert it, and then set the flag. The case names decide only which field pair is
        /// written.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, qfwfq target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    string calendarText;
                    string tasksText;
                    string inboxText;
                    string contactsText;
                    string notesText;
                    string journalText;
                    switch (reader.LocalName) {
                        case "CalendarFolderPermissionLevel":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                calendarText = reader.Value;
                                // enmnd.jbdjr is the converter for all six levels, so all six
                                // fields share one value type. icgte marks that the calendar level
                                // was actually received.
                                target.dndej = enmnd.jbdjr(calendarText);
                                target.icgte = true;
                            }
                            break;
                        case "TasksFolderPermissionLevel":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                tasksText = reader.Value;
                                target.ghdzd = enmnd.jbdjr(tasksText);
                                target.eotgk = true;
                            }
                            break;
                        case "InboxFolderPermissionLevel":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                inboxText = reader.Value;
                                target.mjzhr = enmnd.jbdjr(inboxText);
                                target.pwszd = true;
                            }
                            break;
                        case "ContactsFolderPermissionLevel":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                contactsText = reader.Value;
                                target.bqeiw = enmnd.jbdjr(contactsText);
                                target.hcsfz = true;
                            }
                            break;
                        case "NotesFolderPermissionLevel":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                notesText = reader.Value;
                                target.dhtcv = enmnd.jbdjr(notesText);
                                target.oydkc = true;
                            }
                            break;
                        case "JournalFolderPermissionLevel":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                journalText = reader.Value;
                                target.xztvx = enmnd.jbdjr(journalText);
                                // The journal level is the last of the six pairs; any element not
                                // listed above is ignored by the default branch.
                                target.uscwj = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }

    /// <summary>
    /// Parses the add-delegate response into an fzaar by passing every Element or Text node to a
    /// shared response-message reader. This class reads no fields of its own.
    /// </summary>
    internal class AddDelegateResponseReader : loqhh<fzaar> {
        
        /// <summary>
        /// Created once in the constructor and reused for every call to uyzam on this instance.
        /// </summary>
        private icpkg responseMessageReader;

        public static AddDelegateResponseReader GetInstance(string elementName) {
            AddDelegateResponseReader instance = nddso.peips<AddDelegateResponseReader>(elementName);
            if (instance == null) {
                instance = new AddDelegateResponseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public AddDelegateResponseReader(string elementName) : 
                base(elementName)  {
            // The shared reader comes from icpkg.dngqp with a null name, unlike the per-element
            // child readers elsewhere, which are fetched by element name while parsing.
            responseMessageReader = icpkg.dngqp(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, fzaar target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    // No switch here: every Element or Text node, including Text nodes with an
                    // empty LocalName, goes to sbgge with the same target, so fzaar is read
                    // through icpkg's target type.
                    this.responseMessageReader.sbgge(reader, target);
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Same structure as AddDelegateResponseReader, filling a bxaxk; all of the node handling is
    /// done by icpkg's sbgge.
    /// </summary>
    internal class RemoveDelegateResponseReader : loqhh<bxaxk> {
        
        private icpkg responseMessageReader;

        public static RemoveDelegateResponseReader GetInstance(string elementName) {
            RemoveDelegateResponseReader instance = nddso.peips<RemoveDelegateResponseReader>(elementName);
            if (instance == null) {
                instance = new RemoveDelegateResponseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public RemoveDelegateResponseReader(string elementName) : 
                base(elementName)  {
            // One icpkg reader per instance, obtained with a null name as in the add and update
            // response readers.
            responseMessageReader = icpkg.dngqp(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, bxaxk target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    this.responseMessageReader.sbgge(reader, target);
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Same structure again, for an azqud target; only the target type differs from the add and
    /// remove readers.
    /// </summary>
    internal class UpdateDelegateResponseReader : loqhh<azqud> {
        
        private icpkg responseMessageReader;

        public static UpdateDelegateResponseReader GetInstance(string elementName) {
            UpdateDelegateResponseReader instance = nddso.peips<UpdateDelegateResponseReader>(elementName);
            if (instance == null) {
                instance = new UpdateDelegateResponseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public UpdateDelegateResponseReader(string elementName) : 
                base(elementName)  {
            responseMessageReader = icpkg.dngqp(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, azqud target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    this.responseMessageReader.sbgge(reader, target);
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Parses the get-delegate response into a kvjgl. It reads DeliverMeetingRequests itself and
    /// routes every other Element or Text node to the shared response-message reader.
    /// </summary>
    internal class GetDelegateResponseReader : loqhh<kvjgl> {
        
        private icpkg responseMessageReader;

        public static GetDelegateResponseReader GetInstance(string elementName) {
            GetDelegateResponseReader instance = nddso.peips<GetDelegateResponseReader>(elementName);
            if (instance == null) {
                instance = new GetDelegateResponseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public GetDelegateResponseReader(string elementName) : 
                base(elementName)  {
            responseMessageReader = icpkg.dngqp(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, kvjgl target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    string localName = reader.LocalName;
                    string deliverText;
                    switch (localName) {
                        case "DeliverMeetingRequests":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                deliverText = reader.Value;
                                // cvkoe.btqku turns the text into the xprdk value, and hyutv is
                                // set only once that returns. A self-closing element leaves both
                                // unchanged.
                                target.xprdk = cvkoe.btqku(deliverText);
                                target.hyutv = true;
                            }
                            break;
                        default:
                            // Unlike the three delegate response readers above, only nodes other
                            // than DeliverMeetingRequests reach sbgge here, so that element is
                            // never seen by the shared reader.
                            this.responseMessageReader.sbgge(reader, target);
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Reads the Format value that the alternate-id readers below have in common. It derives from
    /// hzbur rather than loqhh, and its parse method is a named public method instead of an
    /// override.
    /// </summary>
    internal class AlternateIdBaseReader : hzbur {
        
        public static AlternateIdBaseReader GetInstance(string elementName) {
            AlternateIdBaseReader instance = nddso.peips<AlternateIdBaseReader>(elementName);
            if (instance == null) {
                instance = new AlternateIdBaseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public AlternateIdBaseReader(string elementName) : 
                base(elementName)  {
        }

        /// <summary>
        /// Called from the default branch of AlternatePublicFolderIdReader and AlternateIdReader
        /// with their own target, which is handled here as a bhnfi. It runs its own do/while over
        /// the same XmlReader before control returns to the caller's loop.
        /// </summary>
        public void ReadAlternateIdBase(System.Xml.XmlReader reader, bhnfi target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    string localName = reader.LocalName;
                    string formatText;
                    switch (localName) {
                        case "Format":
                            // ReadContentAsString reads the text content at the current position.
                            // gkmbz.yfcnd then converts it into the ycrxe value; there is no
                            // presence flag for Format.
                            formatText = reader.ReadContentAsString();
                            target.ycrxe = gkmbz.yfcnd(formatText);
                            break;
                        default:
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a bqifi with a public folder id. FolderId is read here, and any other element is
    /// handed to the shared base reader for Format.
    /// </summary>
    internal class AlternatePublicFolderIdReader : loqhh<bqifi> {
        
        private AlternateIdBaseReader alternateIdBaseReader;

        public static AlternatePublicFolderIdReader GetInstance(string elementName) {
            AlternatePublicFolderIdReader instance = nddso.peips<AlternatePublicFolderIdReader>(elementName);
            if (instance == null) {
                instance = new AlternatePublicFolderIdReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public AlternatePublicFolderIdReader(string elementName) : 
                base(elementName)  {
            // The base reader is obtained once, with a null name, and reused for every parse on
            // this instance.
            alternateIdBaseReader = AlternateIdBaseReader.GetInstance(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, bqifi target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    switch (reader.LocalName) {
                        case "FolderId":
                            // Stored as read, with no presence flag; an absent FolderId leaves
                            // wvhxp unchanged.
                            target.wvhxp = reader.ReadContentAsString();
                            break;
                        default:
                            // Passes the same target on, so the Format handled by the base reader
                            // lands on this bqifi as well.
                            this.alternateIdBaseReader.ReadAlternateIdBase(reader, target);
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a bfkzt with a public folder item id, layered on the folder-id reader. ItemId is read
    /// here and everything else is passed down.
    /// </summary>
    internal class AlternatePublicFolderItemIdReader : loqhh<bfkzt> {
        
        private AlternatePublicFolderIdReader publicFolderIdReader;

        public static AlternatePublicFolderItemIdReader GetInstance(string elementName) {
            AlternatePublicFolderItemIdReader instance = nddso.peips<AlternatePublicFolderItemIdReader>(elementName);
            if (instance == null) {
                instance = new AlternatePublicFolderItemIdReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public AlternatePublicFolderItemIdReader(string elementName) : 
                base(elementName)  {
            // Fetched with a null name at construction, so every instance of this reader shares
            // whatever nddso returns for that name.
            publicFolderIdReader = AlternatePublicFolderIdReader.GetInstance(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, bfkzt target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    switch (reader.LocalName) {
                        case "ItemId":
                            target.cpmue = reader.ReadContentAsString();
                            break;
                        default:
                            // Delegation runs in two steps. For example, a Format element is not
                            // ItemId, so it goes to the folder-id reader; it is not FolderId there
                            // either, so it reaches ReadAlternateIdBase, which sets ycrxe on this
                            // same target.
                            this.publicFolderIdReader.uyzam(reader, target);
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a cduuz with a mailbox alternate id: Id, Mailbox and IsArchive are read here, and
    /// Format comes from the shared base reader.
    /// </summary>
    internal class AlternateIdReader : loqhh<cduuz> {
        
        private AlternateIdBaseReader alternateIdBaseReader;

        public static AlternateIdReader GetInstance(string elementName) {
            AlternateIdReader instance = nddso.peips<AlternateIdReader>(elementName);
            if (instance == null) {
                instance = new AlternateIdReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public AlternateIdReader(string elementName) : 
                base(elementName)  {
            alternateIdBaseReader = AlternateIdBaseReader.GetInstance(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, cduuz target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    switch (reader.LocalName) {
                        case "Id":
                            target.vpkcr = reader.ReadContentAsString();
                            break;
                        case "Mailbox":
                            target.yomja = reader.ReadContentAsString();
                            break;
                        case "IsArchive":
                            // ReadContentAsBoolean follows XML Schema rules, so "true", "false",
                            // "1" and "0" are all accepted. For example, "1" gives true here,
                            // whereas the Convert.ToBoolean cases elsewhere in this file reject
                            // "1". pbkfy is set only after the read succeeds.
                            target.oyqzf = reader.ReadContentAsBoolean();
                            target.pbkfy = true;
                            break;
                        default:
                            this.alternateIdBaseReader.ReadAlternateIdBase(reader, target);
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }

    /// <summary>
    /// Fills a vvisv from an item synchronization response message. It reads SyncState,
    /// IncludesLastItemInRange and the Changes block itself and passes any other node to an edwcc
    /// reader.
    /// </summary>
    internal class SyncFolderItemsResponseReader : loqhh<vvisv> {
        
        /// <summary>
        /// Built once in the constructor from edwcc.xcolc with a null name. The
        /// SyncFolderHierarchyResponseReader below uses the same kind of reader.
        /// </summary>
        private edwcc responseMessageReader;
        
        /// <summary>
        /// Reassigned from GetInstance each time a Changes element appears; it is not created in
        /// the constructor.
        /// </summary>
        private SyncFolderItemsChangesReader changesReader;

        public static SyncFolderItemsResponseReader GetInstance(string elementName) {
            SyncFolderItemsResponseReader instance = nddso.peips<SyncFolderItemsResponseReader>(elementName);
            if (instance == null) {
                instance = new SyncFolderItemsResponseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public SyncFolderItemsResponseReader(string elementName) : 
                base(elementName)  {
            responseMessageReader = edwcc.xcolc(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, vvisv target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    string syncStateText;
                    string includesLastText;
                    switch (reader.LocalName) {
                        case "SyncState":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                // The sync state text is stored verbatim; a self-closing element
                                // leaves djmpr unchanged.
                                syncStateText = reader.Value;
                                target.djmpr = syncStateText;
                            }
                            break;
                        case "IncludesLastItemInRange":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                includesLastText = reader.Value;
                                // Same Convert.ToBoolean rules as the delegate flags: "true" or
                                // "false" in any letter case, anything else throws. izqjw records
                                // that the flag was received.
                                target.sqbnu = System.Convert.ToBoolean(includesLastText);
                                target.izqjw = true;
                            }
                            break;
                        case "Changes":
                            changesReader = SyncFolderItemsChangesReader.GetInstance("Changes");
                            // The whole Changes element is parsed by SyncFolderItemsChangesReader
                            // through a subtree, and its result replaces any earlier flirg value.
                            target.flirg = changesReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "Changes");
                            break;
                        default:
                            // Unrecognised nodes, Text nodes included, go to the edwcc reader's
                            // uyzam with this vvisv as target, so the response-level fields are
                            // filled there.
                            this.responseMessageReader.uyzam(reader, target);
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }

    /// <summary>
    /// Collects the Delete, ReadFlagChange, Update and Create children of an item Changes element
    /// into target.pbzsj, keeping them in document order. The matching odmgq kinds go into
    /// target.eedvt at the same indexes.
    /// </summary>
    internal class SyncFolderItemsChangesReader : loqhh<dbqjn> {
        
        private SyncFolderItemsDeleteReader deleteReader;
        /// <summary>
        /// Reassigned on each ReadFlagChange element, like the other two child-reader fields.
        /// </summary>
        private SyncFolderItemsReadFlagReader readFlagChangeReader;
        /// <summary>
        /// Serves both Update and Create; the field ends up pointing to whichever of those two was
        /// fetched last.
        /// </summary>
        private SyncFolderItemsCreateOrUpdateReader createOrUpdateReader;

        public static SyncFolderItemsChangesReader GetInstance(string elementName) {
            SyncFolderItemsChangesReader instance = nddso.peips<SyncFolderItemsChangesReader>(elementName);
            if (instance == null) {
                instance = new SyncFolderItemsChangesReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public SyncFolderItemsChangesReader(string elementName) : 
                base(elementName)  {
        }

        /// <summary>
        /// Builds the new arrays in local lists and assigns them only after the loop ends. If a
        /// child read throws partway through, target keeps its earlier arrays.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, dbqjn target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            List<object> changes;
            // Existing entries are copied first, so new changes are added after them instead of
            // replacing them. For example, if pbzsj already holds one change and the stream
            // contains Delete then Create, the result has three entries in that order.
            if ((target.pbzsj == null)) {
                changes = new List<object>();
            }
            else {
                changes = new List<object>(target.pbzsj);
            }
            List<odmgq> changeTypes;
            // The kinds list is seeded from eedvt in the same way. The two arrays stay aligned
            // only if they already had equal lengths on entry.
            if ((target.eedvt == null)) {
                changeTypes = new List<odmgq>();
            }
            else {
                changeTypes = new List<odmgq>(target.eedvt);
            }
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    switch (reader.LocalName) {
                        case "Delete":
                            deleteReader = SyncFolderItemsDeleteReader.GetInstance("Delete");
                            // Each case adds the parsed object and then its kind in the same pass,
                            // so index i in both lists describes the same change. Other element
                            // names add to neither list.
                            changes.Add(deleteReader.vccpr(reader.ReadSubtree()));
                            base.uugem(reader, "Delete");
                            changeTypes.Add(odmgq.xzqlk);
                            break;
                        case "ReadFlagChange":
                            readFlagChangeReader = SyncFolderItemsReadFlagReader.GetInstance("ReadFlagChange");
                            changes.Add(readFlagChangeReader.vccpr(reader.ReadSubtree()));
                            base.uugem(reader, "ReadFlagChange");
                            changeTypes.Add(odmgq.jkrzj);
                            break;
                        case "Update":
                            createOrUpdateReader = SyncFolderItemsCreateOrUpdateReader.GetInstance("Update");
                            // Update and Create both use SyncFolderItemsCreateOrUpdateReader,
                            // fetched under different names. The kind added afterwards is the only
                            // thing that tells them apart in the result.
                            changes.Add(createOrUpdateReader.vccpr(reader.ReadSubtree()));
                            base.uugem(reader, "Update");
                            changeTypes.Add(odmgq.kixkx);
                            break;
                        case "Create":
                            createOrUpdateReader = SyncFolderItemsCreateOrUpdateReader.GetInstance("Create");
                            changes.Add(createOrUpdateReader.vccpr(reader.ReadSubtree()));
                            base.uugem(reader, "Create");
                            changeTypes.Add(odmgq.kozrb);
                            break;
                        default:
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
            // Arrays are always written back, so after any call both are non-null, even when no
            // change elements were seen.
            target.pbzsj = changes.ToArray();
            target.eedvt = changeTypes.ToArray();
        }
    }

    /// <summary>
    /// Fills a qpzuc with the one item contained in a Create or Update change. Each of eleven item
    /// element names has its own reader, fetched through that reader type's factory.
    /// </summary>
    internal class SyncFolderItemsCreateOrUpdateReader : loqhh<qpzuc> {
        
        private jbber postItemReader;
        private zwrys meetingCancellationReader;
        private ynjvu taskReader;
        private pdxic contactReader;
        private nncvy distributionListReader;
        private uzjzb itemReader;
        private rcxwz calendarItemReader;
        private ixbnk meetingMessageReader;
        private jzurz meetingRequestReader;
        private vqorc meetingResponseReader;
        private xrjgb messageReader;

        public static SyncFolderItemsCreateOrUpdateReader GetInstance(string elementName) {
            SyncFolderItemsCreateOrUpdateReader instance = nddso.peips<SyncFolderItemsCreateOrUpdateReader>(elementName);
            if (instance == null) {
                instance = new SyncFolderItemsCreateOrUpdateReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public SyncFolderItemsCreateOrUpdateReader(string elementName) : 
                base(elementName)  {
        }

        /// <summary>
        /// Every case writes the same jjgcp field, so if one change held several item elements,
        /// only the last one parsed would remain.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, qpzuc target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    switch (reader.LocalName) {
                        case "PostItem":
                            postItemReader = jbber.zqpqf("PostItem");
                            // The result of each reader's vccpr goes into jjgcp, so that field
                            // must be able to hold any of the eleven item kinds.
                            target.jjgcp = postItemReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "PostItem");
                            break;
                        case "MeetingCancellation":
                            meetingCancellationReader = zwrys.veaec("MeetingCancellation");
                            target.jjgcp = meetingCancellationReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "MeetingCancellation");
                            break;
                        case "Task":
                            taskReader = ynjvu.kkmbw("Task");
                            target.jjgcp = taskReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "Task");
                            break;
                        case "Contact":
                            contactReader = pdxic.yfyuc("Contact");
                            target.jjgcp = contactReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "Contact");
                            break;
                        case "DistributionList":
                            distributionListReader = nncvy.xppgd("DistributionList");
                            target.jjgcp = distributionListReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "DistributionList");
                            break;
                        case "Item":
                            itemReader = uzjzb.vqxdz("Item");
                            target.jjgcp = itemReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "Item");
                            break;
                        case "CalendarItem":
                            calendarItemReader = rcxwz.fjojk("CalendarItem");
                            target.jjgcp = calendarItemReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "CalendarItem");
                            break;
                        case "MeetingMessage":
                            meetingMessageReader = ixbnk.qvvft("MeetingMessage");
                            target.jjgcp = meetingMessageReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "MeetingMessage");
                            break;
                        case "MeetingRequest":
                            meetingRequestReader = jzurz.btfix("MeetingRequest");
                            target.jjgcp = meetingRequestReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "MeetingRequest");
                            break;
                        case "MeetingResponse":
                            meetingResponseReader = vqorc.yxucp("MeetingResponse");
                            target.jjgcp = meetingResponseReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "MeetingResponse");
                            break;
                        case "Message":
                            // Message is the last name checked; any other element leaves jjgcp as
                            // it was.
                            messageReader = xrjgb.okbkm("Message");
                            target.jjgcp = messageReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "Message");
                            break;
                        default:
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }

    /// <summary>
    /// Fills an mbvbz from a Delete change by reading its ItemId through an eeeik reader; other
    /// child elements are ignored.
    /// </summary>
    internal class SyncFolderItemsDeleteReader : loqhh<mbvbz> {
        
        private eeeik itemIdReader;

        public static SyncFolderItemsDeleteReader GetInstance(string elementName) {
            SyncFolderItemsDeleteReader instance = nddso.peips<SyncFolderItemsDeleteReader>(elementName);
            if (instance == null) {
                instance = new SyncFolderItemsDeleteReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public SyncFolderItemsDeleteReader(string elementName) : 
                base(elementName)  {
        }

        public override void uyzam(System.Xml.XmlReader reader, mbvbz target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    switch (reader.LocalName) {
                        case "ItemId":
                            itemIdReader = eeeik.vkrdm("ItemId");
                            // The parsed id replaces snebf. Without an ItemId element, snebf keeps
                            // its previous value.
                            target.snebf = itemIdReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "ItemId");
                            break;
                        default:
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
    
    /// <summary>
    /// Fills a yauif from a ReadFlagChange: the item id through an eeeik reader and the IsRead flag
    /// from text.
    /// </summary>
    internal class SyncFolderItemsReadFlagReader : loqhh<yauif> {
        
        private eeeik itemIdReader;

        public static SyncFolderItemsReadFlagReader GetInstance(string elementName) {
            SyncFolderItemsReadFlagReader instance = nddso.peips<SyncFolderItemsReadFlagReader>(elementName);
            if (instance == null) {
                instance = new SyncFolderItemsReadFlagReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public SyncFolderItemsReadFlagReader(string elementName) : 
                base(elementName)  {
        }

        public override void uyzam(System.Xml.XmlReader reader, yauif target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    string isReadText;
                    switch (reader.LocalName) {
                        case "ItemId":
                            itemIdReader = eeeik.vkrdm("ItemId");
                            target.zphqf = itemIdReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "ItemId");
                            break;
                        case "IsRead":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                isReadText = reader.Value;
                                // Unlike the other boolean fields in this file, bqozw has no
                                // companion flag, so a missing IsRead cannot be told apart from
                                // false by this field alone.
                                target.bqozw = System.Convert.ToBoolean(isReadText);
                            }
                            break;
                        default:
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }

    /// <summary>
    /// Fills an hcfmw from a folder hierarchy synchronization response message, mirroring
    /// SyncFolderItemsResponseReader with IncludesLastFolderInRange in place of the item flag.
    /// </summary>
    internal class SyncFolderHierarchyResponseReader : loqhh<hcfmw> {
        
        private edwcc responseMessageReader;

        private SyncFolderHierarchyChangesReader changesReader;

        public static SyncFolderHierarchyResponseReader GetInstance(string elementName) {
            SyncFolderHierarchyResponseReader instance = nddso.peips<SyncFolderHierarchyResponseReader>(elementName);
            if (instance == null) {
                instance = new SyncFolderHierarchyResponseReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public SyncFolderHierarchyResponseReader(string elementName) : 
                base(elementName)  {
            responseMessageReader = edwcc.xcolc(null);
        }

        public override void uyzam(System.Xml.XmlReader reader, hcfmw target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    string syncStateText;
                    string includesLastText;
                    switch (reader.LocalName) {
                        case "SyncState":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                syncStateText = reader.Value;
                                // Stored verbatim in pwaoy; a self-closing element leaves it
                                // unchanged.
                                target.pwaoy = syncStateText;
                            }
                            break;
                        case "IncludesLastFolderInRange":
                            if ((reader.IsEmptyElement == false)) {
                                reader.Read();
                                includesLastText = reader.Value;
                                // Converted with Convert.ToBoolean; zzngt is set only after the
                                // conversion succeeds.
                                target.fwwty = System.Convert.ToBoolean(includesLastText);
                                target.zzngt = true;
                            }
                            break;
                        case "Changes":
                            changesReader = SyncFolderHierarchyChangesReader.GetInstance("Changes");
                            // The Changes subtree is parsed by SyncFolderHierarchyChangesReader,
                            // and its result replaces vurrn.
                            target.vurrn = changesReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "Changes");
                            break;
                        default:
                            // Any other node goes to the edwcc reader's uyzam with this same
                            // target.
                            this.responseMessageReader.uyzam(reader, target);
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }

    /// <summary>
    /// Collects the Create, Update and Delete children of a folder Changes element into
    /// target.qgapt, with the matching cfbfn kinds in target.auukb at the same indexes.
    /// </summary>
    internal class SyncFolderHierarchyChangesReader : loqhh<puzil> {
        
        private SyncFolderHierarchyCreateOrUpdateReader createOrUpdateReader;
        /// <summary>
        /// Delete children are read by an xqtga reader obtained through xqtga.bgfbo, not by a
        /// reader class from this namespace.
        /// </summary>
        private xqtga deleteReader;

        public static SyncFolderHierarchyChangesReader GetInstance(string elementName) {
            SyncFolderHierarchyChangesReader instance = nddso.peips<SyncFolderHierarchyChangesReader>(elementName);
            if (instance == null) {
                instance = new SyncFolderHierarchyChangesReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public SyncFolderHierarchyChangesReader(string elementName) : 
                base(elementName)  {
        }

        /// <summary>
        /// Follows the same copy, append and write-back sequence as SyncFolderItemsChangesReader,
        /// so existing entries are kept and target is updated only after the loop finishes.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, puzil target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            List<object> changes;
            // A null qgapt starts an empty list; otherwise the existing entries are copied so that
            // new changes follow them.
            if ((target.qgapt == null)) {
                changes = new List<object>();
            }
            else {
                changes = new List<object>(target.qgapt);
            }
            List<cfbfn> changeTypes;
            if ((target.auukb == null)) {
                changeTypes = new List<cfbfn>();
            }
            else {
                changeTypes = new List<cfbfn>(target.auukb);
            }
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    switch (reader.LocalName) {
                        case "Create":
                            createOrUpdateReader = SyncFolderHierarchyCreateOrUpdateReader.GetInstance("Create");
                            changes.Add(createOrUpdateReader.vccpr(reader.ReadSubtree()));
                            base.uugem(reader, "Create");
                            // The object is added before its kind, both in the same case, which
                            // keeps the two lists the same length as long as they were equal on
                            // entry.
                            changeTypes.Add(cfbfn.gilhw);
                            break;
                        case "Update":
                            createOrUpdateReader = SyncFolderHierarchyCreateOrUpdateReader.GetInstance("Update");
                            changes.Add(createOrUpdateReader.vccpr(reader.ReadSubtree()));
                            base.uugem(reader, "Update");
                            changeTypes.Add(cfbfn.wyqsj);
                            break;
                        case "Delete":
                            // Each Delete element fetches the reader again under the name "Delete"
                            // before reading its subtree.
                            deleteReader = xqtga.bgfbo("Delete");
                            changes.Add(deleteReader.vccpr(reader.ReadSubtree()));
                            base.uugem(reader, "Delete");
                            changeTypes.Add(cfbfn.zieqr);
                            break;
                        default:
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
            // Both arrays are assigned even when no change elements were found, so they are never
            // null after this method returns.
            target.qgapt = changes.ToArray();
            target.auukb = changeTypes.ToArray();
        }
    }

    /// <summary>
    /// Fills a uslam with the one folder contained in a folder Create or Update change, using a
    /// separate reader for each of five folder element names.
    /// </summary>
    internal class SyncFolderHierarchyCreateOrUpdateReader : loqhh<uslam> {
        
        private jzgji tasksFolderReader;
        private tchqv contactsFolderReader;
        private lnsnt searchFolderReader;
        private ktcnu folderReader;
        private tqoys calendarFolderReader;

        public static SyncFolderHierarchyCreateOrUpdateReader GetInstance(string elementName) {
            SyncFolderHierarchyCreateOrUpdateReader instance = nddso.peips<SyncFolderHierarchyCreateOrUpdateReader>(elementName);
            if (instance == null) {
                instance = new SyncFolderHierarchyCreateOrUpdateReader(elementName);
                nddso.qovip(instance);
            }
            return instance;
        }

        public SyncFolderHierarchyCreateOrUpdateReader(string elementName) : 
                base(elementName)  {
        }

        /// <summary>
        /// All cases write xpdpp, so the last folder element in a change decides its value; other
        /// element names are ignored.
        /// </summary>
        public override void uyzam(System.Xml.XmlReader reader, uslam target) {
            
            if (base.qqgqu(reader)) base.uzcoh(reader);
            do {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Text)) {
                    switch (reader.LocalName) {
                        case "TasksFolder":
                            tasksFolderReader = jzgji.lbowl("TasksFolder");
                            // vccpr parses the TasksFolder subtree, and uugem is called with the
                            // same name; the four cases that follow use the same sequence with
                            // their own readers.
                            target.xpdpp = tasksFolderReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "TasksFolder");
                            break;
                        case "ContactsFolder":
                            contactsFolderReader = tchqv.pmkff("ContactsFolder");
                            target.xpdpp = contactsFolderReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "ContactsFolder");
                            break;
                        case "SearchFolder":
                            searchFolderReader = lnsnt.ohrrs("SearchFolder");
                            target.xpdpp = searchFolderReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "SearchFolder");
                            break;
                        case "Folder":
                            folderReader = ktcnu.wyoea("Folder");
                            target.xpdpp = folderReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "Folder");
                            break;
                        case "CalendarFolder":
                            calendarFolderReader = tqoys.ulfcs("CalendarFolder");
                            target.xpdpp = calendarFolderReader.vccpr(reader.ReadSubtree());
                            base.uugem(reader, "CalendarFolder");
                            break;
                        default:
                            break;
                    }
                }
                if (base.ibdvv) base.uzcoh(reader);
            }
            while (base.ovvrv(reader));
        }
    }
}
#pragma warning restore 1591
