/*
 * Fills target objects from XML. Each class here is bound to one target type and reads that type's
 * known child elements or attributes by local name. Any other element or attribute node goes to an
 * nphgb fallback created with a null argument. Instances come from a static method that asks
 * tjugs.dcvcu for one under the element name and, on null, constructs one and passes it to
 * tjugs.bxkbt. Collection elements are read through a ReadSubtree reader into a list that becomes
 * an array on the target, with child readers fetched through the same static-method pattern.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
#pragma warning disable 1591
namespace rtuin
{
    /// <summary>
    /// Reads a pimgg. The ID text goes to zapee, and the DisableReason text is converted by
    /// afptj.trgsm into edprc; every other element or attribute is delegated.
    /// </summary>
    internal class pogbt : dlzjm<pimgg>
    {
        /// <summary>
        /// Receives every element or attribute node whose local name no case matches. It is set
        /// once in the constructor and reused on every pnnag call.
        /// </summary>
        private nphgb fallbackReader;

        /// <summary>
        /// Returns the instance dcvcu yields for elementName. Only when that is null is a new pogbt
        /// built and handed to bxkbt before it is returned, so this method never returns null
        /// itself.
        /// </summary>
        public static pogbt ubhcu(string elementName)
        {
            pogbt b = tjugs.dcvcu<pogbt>(elementName);
            if (b == null) {
                b = new pogbt(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public pogbt(string elementName) : base(elementName)
        {
            // The same nphgb object, obtained with a null argument, serves every later pnnag call
            // on this instance.
            fallbackReader = nphgb.bewki(null);
        }

        /// <summary>
        /// Fills target from the reader's current position onward, handling one node per loop pass
        /// until xjgse returns false.
        /// </summary>
        public override void pnnag(XmlReader reader, pimgg target)
        {
            // Runs once before the loop, so the first node the switch sees is wherever the reader
            // stands after this optional kauyc call.
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            // A do/while, so the current node is handled before xjgse is consulted, and at least
            // one node is examined per call.
            do {
                // Only element and attribute nodes are dispatched. Text, whitespace and end tags
                // go straight to the tmjpg check.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ID":
                            // An empty element such as <ID/> has no child, so Read is skipped and
                            // zapee keeps its earlier value. Otherwise Read steps onto the child
                            // node, whose Value is the text: <ID>abc</ID> stores "abc".
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string id = reader.Value;
                                target.zapee = id;
                            }
                            break;
                        case "DisableReason":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string reason = reader.Value;
                                // The raw text is mapped through afptj.trgsm. An empty
                                // DisableReason leaves edprc untouched.
                                target.edprc = afptj.trgsm(reason);
                            }
                            break;
                        default:
                            fallbackReader.bfrjh(reader, target);
                            break;
                    }
                }
                // Checked after every node, dispatched or not, so any kauyc step happens before
                // xjgse decides whether the loop continues.
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a fefvs with one known field: ID text goes to nrdkr, and all else goes to the
    /// fallback.
    /// </summary>
    internal class wdhww : dlzjm<fefvs>
    {
        private nphgb fallbackReader;

        public static wdhww ucrho(string elementName)
        {
            wdhww b = tjugs.dcvcu<wdhww>(elementName);
            if (b == null) {
                b = new wdhww(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public wdhww(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, fefvs target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // Case order does not matter in a C# switch, so ID is still matched even
                    // though default is written first.
                    switch (reader.LocalName) {
                        default:
                            fallbackReader.bfrjh(reader, target);
                            break;
                        case "ID":
                            // An empty <ID/> leaves nrdkr unchanged, because Read and the
                            // assignment are both skipped.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string id = reader.Value;
                                target.nrdkr = id;
                            }
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads an ffrjd, decoding the Manifest element's Base64 text into the byte array qhjpt.
    /// </summary>
    internal class amdaf : dlzjm<ffrjd>
    {
        private nphgb fallbackReader;

        public static amdaf hlvmn(string elementName)
        {
            amdaf b = tjugs.dcvcu<amdaf>(elementName);
            if (b == null) {
                b = new amdaf(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public amdaf(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, ffrjd target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        default:
                            fallbackReader.bfrjh(reader, target);
                            break;
                        case "Manifest":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string manifest = reader.Value;
                                // Convert.FromBase64String throws FormatException on text that is
                                // not valid Base64, and that exception leaves pnnag. For example,
                                // "AQID" decodes to the three bytes 1, 2, 3.
                                target.qhjpt = Convert.FromBase64String(manifest);
                            }
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a biiha. ItemIds becomes one array of pydri built by four kinds of child readers, and
    /// IsJunk and MoveItem are parsed as booleans.
    /// </summary>
    internal class bbprw : dlzjm<biiha>
    {
        private nphgb fallbackReader;
        /// <summary>
        /// Each of these four child-reader fields is overwritten every time a matching child
        /// appears, so it holds the reader obtained for the last such entry.
        /// </summary>
        private wsdpn masterItemIdRangesReader;
        private cwkcj masterItemIdReader;
        private vmucm itemIdReader;
        private qfnys occurrenceItemIdReader;

        public static bbprw cuqfp(string elementName)
        {
            bbprw b = tjugs.dcvcu<bbprw>(elementName);
            if (b == null) {
                b = new bbprw(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public bbprw(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, biiha target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ItemIds":
                            {
                                // ReadSubtree gives a reader scoped to the ItemIds element, so the
                                // inner loop driven by rzhry stays within that element.
                                System.Xml.XmlReader xmlReader = reader.ReadSubtree();
                                // Entries are added in document order. Each wfwje result is cast
                                // to pydri, and the cast throws InvalidCastException if the
                                // returned object is not one.
                                List<pydri> list = new List<pydri>();
                                while (rzhry(xmlReader)) {
                                    if (reader.NodeType == XmlNodeType.Element) {
                                        // A child name that matches none of the four cases adds
                                        // nothing to the list.
                                        switch (xmlReader.LocalName) {
                                            case "RecurringMasterItemIdRanges":
                                                masterItemIdRangesReader = wsdpn.htxvs("RecurringMasterItemIdRanges");
                                                // wfwje receives a further subtree of just this
                                                // child, so it parses one entry. bhzob then runs
                                                // with the outer reader and the same element name.
                                                list.Add((pydri)masterItemIdRangesReader.wfwje(xmlReader.ReadSubtree()));
                                                bhzob(reader, "RecurringMasterItemIdRanges");
                                                break;
                                            case "RecurringMasterItemId":
                                                masterItemIdReader = cwkcj.eirjs("RecurringMasterItemId");
                                                list.Add((pydri)masterItemIdReader.wfwje(xmlReader.ReadSubtree()));
                                                bhzob(reader, "RecurringMasterItemId");
                                                break;
                                            case "ItemId":
                                                itemIdReader = vmucm.kmnwk("ItemId");
                                                list.Add((pydri)itemIdReader.wfwje(xmlReader.ReadSubtree()));
                                                bhzob(reader, "ItemId");
                                                break;
                                            case "OccurrenceItemId":
                                                occurrenceItemIdReader = qfnys.xmufx("OccurrenceItemId");
                                                list.Add((pydri)occurrenceItemIdReader.wfwje(xmlReader.ReadSubtree()));
                                                bhzob(reader, "OccurrenceItemId");
                                                break;
                                        }
                                    }
                                    // Runs on the subtree reader after every node, whether or not
                                    // it matched a case.
                                    kauyc(xmlReader);
                                }
                                // Replaces vqcty with a fresh array. An ItemIds element with no
                                // recognised children gives an empty array, not null.
                                target.vqcty = list.ToArray();
                                break;
                            }
                        case "IsJunk":
                            // ReadContentAsBoolean follows xs:boolean, so "true", "1", "false" and
                            // "0" are accepted and anything else throws. On an attribute node it
                            // reads that attribute's value.
                            target.yjsst = reader.ReadContentAsBoolean();
                            break;
                        case "MoveItem":
                            target.fyjwf = reader.ReadContentAsBoolean();
                            break;
                        default:
                            fallbackReader.bfrjh(reader, target);
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a zunwl, which has no fields handled here; every element or attribute node is passed
    /// to the fallback.
    /// </summary>
    internal class xedny : dlzjm<zunwl>
    {
        private nphgb fallbackReader;

        public static xedny kpraq(string elementName)
        {
            xedny b = tjugs.dcvcu<xedny>(elementName);
            if (b == null) {
                b = new xedny(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public xedny(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, zunwl target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    // What gets set on the zunwl is decided entirely inside nphgb.bfrjh.
                    fallbackReader.bfrjh(reader, target);
                }
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Same pass-through shape as the reader above, for a fahyl target.
    /// </summary>
    internal class hvrjm : dlzjm<fahyl>
    {
        private nphgb fallbackReader;

        public static hvrjm xojnf(string elementName)
        {
            hvrjm b = tjugs.dcvcu<hvrjm>(elementName);
            if (b == null) {
                b = new hvrjm(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public hvrjm(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, fahyl target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    // No local name is matched here, so every element or attribute node takes this
                    // path.
                    fallbackReader.bfrjh(reader, target);
                }
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads an fwbrp. Four text elements are copied as-is into string fields. ImageBase64 is kept
    /// as text and not decoded, unlike Manifest above.
    /// </summary>
    internal class higpd : dlzjm<fwbrp>
    {
        private nphgb fallbackReader;

        public static higpd czmkj(string elementName)
        {
            higpd b = tjugs.dcvcu<higpd>(elementName);
            if (b == null) {
                b = new higpd(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public higpd(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, fwbrp target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ImageBase64":
                            // Every case here follows one rule: an empty element leaves its field
                            // unchanged, and otherwise the child node's Value is stored without
                            // conversion.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string image = reader.Value;
                                target.zjxfe = image;
                            }
                            break;
                        case "EmailText":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string emailText = reader.Value;
                                target.iezbn = emailText;
                            }
                            break;
                        case "PortalText":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string portalText = reader.Value;
                                target.cmvzu = portalText;
                            }
                            break;
                        case "DisclaimerText":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string disclaimerText = reader.Value;
                                target.rtawt = disclaimerText;
                            }
                            break;
                        default:
                            fallbackReader.bfrjh(reader, target);
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads an aixbb. Each Action child of Actions is parsed by an lrkbl reader into a gfxys, and
    /// the results are collected in order into swgul.
    /// </summary>
    internal class wfelb : dlzjm<aixbb>
    {
        private nphgb fallbackReader;
        private lrkbl actionReader;

        public static wfelb fibyv(string elementName)
        {
            wfelb b = tjugs.dcvcu<wfelb>(elementName);
            if (b == null) {
                b = new wfelb(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public wfelb(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, aixbb target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Actions":
                            {
                                System.Xml.XmlReader xmlReader = reader.ReadSubtree();
                                List<gfxys> list = new List<gfxys>();
                                while (rzhry(xmlReader)) {
                                    // Only children named Action are parsed. Other names add
                                    // nothing, though kauyc still runs for them below.
                                    if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "Action") {
                                        actionReader = lrkbl.nhecj("Action");
                                        // The Action subtree limits wfwje to that single entry. No
                                        // cast is needed, because the result is added directly as
                                        // gfxys.
                                        list.Add(actionReader.wfwje(xmlReader.ReadSubtree()));
                                        bhzob(reader, "Action");
                                    }
                                    kauyc(xmlReader);
                                }
                                // An Actions element without Action children yields an empty
                                // array.
                                target.swgul = list.ToArray();
                                break;
                            }
                        default:
                            fallbackReader.bfrjh(reader, target);
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Pass-through reader for a priqz: every element or attribute node is handled by the fallback.
    /// </summary>
    internal class riyvu : dlzjm<priqz>
    {
        private nphgb fallbackReader;

        public static riyvu yxnfw(string elementName)
        {
            riyvu b = tjugs.dcvcu<riyvu>(elementName);
            if (b == null) {
                b = new riyvu(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public riyvu(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, priqz target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    _ = reader.LocalName;
                    fallbackReader.bfrjh(reader, target);
                }
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a fahxm. RequestedExtensionIds is flattened to a string array, UserParameters is
    /// parsed by a woplq reader, and IsDebug sets a boolean together with ogqnp.
    /// </summary>
    internal class xiusu : dlzjm<fahxm>
    {
        private nphgb fallbackReader;
        private woplq userParametersReader;

        public static xiusu uhube(string elementName)
        {
            xiusu b = tjugs.dcvcu<xiusu>(elementName);
            if (b == null) {
                b = new xiusu(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public xiusu(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, fahxm target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "RequestedExtensionIds":
                            {
                                System.Xml.XmlReader xmlReader = reader.ReadSubtree();
                                List<string> list = new List<string>();
                                while (rzhry(xmlReader)) {
                                    // For each String child, Read steps onto its content and Value
                                    // supplies the entry, so <String>abc</String> adds "abc".
                                    // Children with other names are skipped.
                                    if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "String") {
                                        xmlReader.Read();
                                        string item = xmlReader.Value;
                                        list.Add(item);
                                    }
                                    kauyc(xmlReader);
                                }
                                // Replaces jhwrt with the collected strings in document order.
                                target.jhwrt = list.ToArray();
                                break;
                            }
                        case "UserParameters":
                            userParametersReader = woplq.aexdt("UserParameters");
                            // The subtree reader confines woplq's wfwje to the UserParameters
                            // element. bhzob is then called with the outer reader and the element
                            // name.
                            target.behsi = userParametersReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "UserParameters");
                            break;
                        case "IsDebug":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string s = reader.Value;
                                // Convert.ToBoolean(string) accepts only "True" or "False",
                                // ignoring case and surrounding whitespace, and throws
                                // FormatException otherwise. For example, "1" fails here even
                                // though ReadContentAsBoolean above would accept it.
                                target.rsipz = Convert.ToBoolean(s);
                                // Set only after parsing succeeds, so a failed parse or an empty
                                // IsDebug element leaves ogqnp as it was.
                                target.ogqnp = true;
                            }
                            break;
                        default:
                            fallbackReader.bfrjh(reader, target);
                            break;
                    }
                }
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }

    /// <summary>
    /// Reads a gkhvs: an item shape, two typed lists, an item count, and two values converted by
    /// nesot.ojxbu and nahdt.xpptz, each scalar paired with a flag that is set when it is read.
    /// </summary>
    internal class fswmt : dlzjm<gkhvs>
    {
        private nphgb fallbackReader;
        private yhypd itemShapeReader;
        private zvhwo distinguishedFolderIdReader;
        private dxyhv folderIdReader;
        private fzoyv conversationReader;

        public static fswmt tdtuu(string elementName)
        {
            fswmt b = tjugs.dcvcu<fswmt>(elementName);
            if (b == null) {
                b = new fswmt(elementName);
                tjugs.bxkbt(b);
            }
            return b;
        }

        public fswmt(string elementName) : base(elementName)
        {
            fallbackReader = nphgb.bewki(null);
        }

        public override void pnnag(XmlReader reader, gkhvs target)
        {
            if (lbfyj(reader)) {
                kauyc(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ItemShape":
                            itemShapeReader = yhypd.rlhzy("ItemShape");
                            // The ItemShape subtree goes to a yhypd reader, and its result
                            // replaces tbcpy.
                            target.tbcpy = itemShapeReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "ItemShape");
                            break;
                        case "FoldersToIgnore":
                            {
                                System.Xml.XmlReader xmlReader = reader.ReadSubtree();
                                // DistinguishedFolderId and FolderId entries are mixed into one
                                // htffo list in document order. Each result is cast to htffo.
                                List<htffo> list = new List<htffo>();
                                while (rzhry(xmlReader)) {
                                    if (reader.NodeType == XmlNodeType.Element) {
                                        switch (xmlReader.LocalName) {
                                            case "DistinguishedFolderId":
                                                distinguishedFolderIdReader = zvhwo.fwzyt("DistinguishedFolderId");
                                                list.Add((htffo)distinguishedFolderIdReader.wfwje(xmlReader.ReadSubtree()));
                                                bhzob(reader, "DistinguishedFolderId");
                                                break;
                                            case "FolderId":
                                                folderIdReader = dxyhv.mkjol("FolderId");
                                                list.Add((htffo)folderIdReader.wfwje(xmlReader.ReadSubtree()));
                                                bhzob(reader, "FolderId");
                                                break;
                                        }
                                    }
                                    kauyc(xmlReader);
                                }
                                // An empty FoldersToIgnore element gives an empty array in tdvan.
                                target.tdvan = list.ToArray();
                                break;
                            }
                        case "MaxItemsToReturn":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string s = reader.Value;
                                // Convert.ToInt32 parses the text as a decimal int, so "50" gives
                                // 50. Non-numeric text throws FormatException, and values outside
                                // the int range throw OverflowException; in both cases yabdn keeps
                                // its earlier value.
                                target.zidsm = Convert.ToInt32(s);
                                target.yabdn = true;
                            }
                            break;
                        case "SortOrder":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string sortOrder = reader.Value;
                                // The text is converted by nesot.ojxbu, and asrer is set only
                                // after that call returns.
                                target.agqbj = nesot.ojxbu(sortOrder);
                                target.asrer = true;
                            }
                            break;
                        case "MailboxScope":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string mailboxScope = reader.Value;
                                // Same pairing as SortOrder: nahdt.xpptz converts the text, and
                                // qtaol is set afterward.
                                target.lwfjs = nahdt.xpptz(mailboxScope);
                                target.qtaol = true;
                            }
                            break;
                        case "Conversations":
                            {
                                System.Xml.XmlReader xmlReader = reader.ReadSubtree();
                                List<lcotv> list = new List<lcotv>();
                                while (rzhry(xmlReader)) {
                                    // Only Conversation children are parsed, each by an fzoyv
                                    // reader into an lcotv, without a cast.
                                    if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "Conversation") {
                                        conversationReader = fzoyv.kcyli("Conversation");
                                        list.Add(conversationReader.wfwje(xmlReader.ReadSubtree()));
                                        bhzob(reader, "Conversation");
                                    }
                                    kauyc(xmlReader);
                                }
                                // Replaces hzlzq with the conversations in document order. The
                                // array is empty when none are present.
                                target.hzlzq = list.ToArray();
                                break;
                            }
                        default:
                            // Any other element or attribute, including ones that appear after the
                            // known ones, is delegated to the fallback.
                            fallbackReader.bfrjh(reader, target);
                            break;
                    }
                }
                // As in every reader here, the tmjpg check runs after each node before xjgse is
                // asked whether to continue.
                if (tmjpg) {
                    kauyc(reader);
                }
            } while (xjgse(reader));
        }
    }
}
