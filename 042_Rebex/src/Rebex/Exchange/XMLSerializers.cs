/*
 * Reads XML into objects, with one class for each target type: each class extends RO<T> and
 * overrides JB to walk an element's children and match each by local name. Simple children are
 * read from the node that follows the start tag. Their text is stored as a string, parsed with
 * Convert, or passed to a helper's D method. Nested objects go through ReadSubtree to another
 * class's SB instance, and list children are collected into a List and stored as an array. Names a
 * class does not match go to the MNV instance its constructor fetched with MNV.SB(null).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
namespace Rebex.Exchange
{
    /// <summary>
    /// Reads a CTW target. It matches no names of its own, so every element or attribute it meets
    /// is passed on to the MNV reader along with the same target.
    /// </summary>
    internal class XXV : RO<CTW>
    {
        /// <summary>
        /// Fallback reader, fetched once in the constructor and never replaced. Both readers fill
        /// the same target object, so one CTW can end up with values written by each of them.
        /// </summary>
        private MNV baseSerializer;
        /// <summary>
        /// Passes the element name up to RO. The fallback reader is requested with a null name
        /// rather than this class's own name.
        /// </summary>
        public XXV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        /// <summary>
        /// Static factory. It first asks FO.B for an instance under the element name and returns it
        /// if one comes back. On null it constructs a new XXV, hands it to FO.N and returns that
        /// new object, so the caller receives an instance in both branches.
        /// </summary>
        public static XXV SB(string elementName)
        {
            XXV instance = FO.B<XXV>(elementName);
            if (instance == null)
            {
                instance = new XXV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Fills target in place rather than returning a new object. LB decides whether GB runs
        /// once before the loop. After that, each pass handles the current node and FB decides
        /// whether another pass follows. Because the loop is do-while, the body runs at least once,
        /// even when LB and FB report nothing more to read.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, CTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace, comments and
                // end tags skip straight to the YB check.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // LocalName drops any namespace prefix, so prefixed and unprefixed forms of
                    // one name take the same branch. The string switch is case-sensitive, so a
                    // name differing only in letter case goes to the fallback path.
                    name = reader.LocalName;
                    // The switch holds only an empty default, so the name read above changes
                    // nothing. Control always reaches the fallback call below.
                    switch (name)
                        {
                        default:
                            break;
                    }
                    // In XXV this call is the only place the target is written. Every element or
                    // attribute node is handed over with the reader still positioned on it.
                    baseSerializer.JB(reader, target);
                }
                // YB is checked after every node, handled or not. When it is true, GB moves the
                // reader on before FB is asked whether to continue.
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads a QTW target the same way XXV reads a CTW: no local names, and every element or
    /// attribute goes to MNV.
    /// </summary>
    internal class IXV : RO<QTW>
    {
        /// <summary>
        /// Fallback reader obtained with a null element name; this class has no readers of its own.
        /// </summary>
        private MNV baseSerializer;
        public IXV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        /// <summary>
        /// Returns the instance FO.B yields for this element name, or builds an IXV, passes it to
        /// FO.N and returns it when FO.B yields null.
        /// </summary>
        public static IXV SB(string elementName)
        {
            IXV instance = FO.B<IXV>(elementName);
            if (instance == null)
            {
                instance = new IXV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Same control flow as XXV.JB. LB and GB may advance once before the loop, then FB decides
        /// each repetition, and the target object is filled in place.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, QTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        default:
                            break;
                    }
                    // Called for every element or attribute, since the switch above never breaks
                    // out early or diverts control.
                    baseSerializer.JB(reader, target);
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads an HTW target from four text children: ImageBase64, EmailText, PortalText and
    /// DisclaimerText. Each is stored as read into its own string property. Any other name goes to
    /// MNV.
    /// </summary>
    internal class UXV : RO<HTW>
    {
        private MNV baseSerializer;
        public UXV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        /// <summary>
        /// Factory keyed by element name. FO.B is consulted first, and FO.N receives a new UXV only
        /// when FO.B yields null.
        /// </summary>
        public static UXV SB(string elementName)
        {
            UXV instance = FO.B<UXV>(elementName);
            if (instance == null)
            {
                instance = new UXV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Unlike the pass-through readers, this method stores four names itself and sends only the
        /// rest to MNV. Each branch advances the reader past the start tag before the loop's YB and
        /// FB checks run.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, HTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // For a non-empty element, Read moves from the start tag to its content,
                        // and that node's Value is stored in QE. The base64 text is kept as read
                        // and not decoded here. For <ImageBase64/> the branch skips Read, so QE
                        // keeps whatever it held. For <ImageBase64></ImageBase64> the next node is
                        // the end tag, and QE gets an empty string.
                        case ("ImageBase64"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.QE = value;
                                }
                                break;
                            }
                        // EmailText goes into HE. If the element contains a child element instead
                        // of text, Read lands on that child, whose Value is empty, so HE becomes
                        // an empty string.
                        case ("EmailText"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.HE = value;
                                }
                                break;
                            }
                        // PortalText goes into FE. A second PortalText element overwrites the
                        // value from the first, because each branch simply assigns.
                        case ("PortalText"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.FE = value;
                                }
                                break;
                            }
                        // DisclaimerText goes into ME, with the same empty-element rule: a
                        // self-closing tag leaves ME unchanged.
                        case ("DisclaimerText"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.ME = value;
                                }
                                break;
                            }
                        // Only names outside the four cases reach the fallback here. XXV, IXV and
                        // AXV pass every name on instead.
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads an FTW target. Its only own child is Actions, a list of Action elements each parsed by
    /// the HRV reader into an EKW. Other names go to MNV.
    /// </summary>
    internal class ZXV : RO<FTW>
    {
        private MNV baseSerializer;
        /// <summary>
        /// Holds the HRV instance for Action children. It is refetched through SB for every Action
        /// child, so it only keeps the most recent one.
        /// </summary>
        private HRV actionSerializer;
        public ZXV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static ZXV SB(string elementName)
        {
            ZXV instance = FO.B<ZXV>(elementName);
            if (instance == null)
            {
                instance = new ZXV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// The nested loop for Actions runs on a separate subtree reader. The outer loop resumes
        /// with its own YB and FB checks once that list is stored.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, FTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // Builds a fresh list for each Actions element. A second Actions element
                        // therefore replaces BE rather than extending it. An Actions element with
                        // no Action children stores an empty array, not null.
                        case ("Actions"):
                            {
                                XmlReader subtreeReader;
                                List<EKW> items;
                                items = new List<EKW>();
                                // ReadSubtree returns a reader scoped to this Actions element and
                                // its descendants, so the inner HB loop cannot run past the
                                // element's end into later siblings.
                                subtreeReader = reader.ReadSubtree();
                                while (HB(subtreeReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string childName;
                                        childName = subtreeReader.LocalName;
                                        switch (childName)
                                            {
                                            case ("Action"):
                                                {
                                                    // Each Action child gets its own nested subtree
                                                    // reader, so HRV.JB sees only that one Action. It
                                                    // returns a new EKW that is appended in document
                                                    // order. For example, three Action children give BE
                                                    // a three-element array in the same order.
                                                    actionSerializer = HRV.SB("Action");
                                                    items.Add(actionSerializer.JB((subtreeReader.ReadSubtree())));
                                                    QB(reader, "Action");
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }
                                    // GB advances the subtree reader after every node, matched or
                                    // skipped, before HB is asked again. Unknown child names are
                                    // passed over silently.
                                    GB(subtreeReader);
                                }
                                // ToArray copies the collected items, so BE receives a new array
                                // that later changes to the local list cannot affect.
                                target.BE = items.ToArray();
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads an MTW target. Like XXV and IXV it matches no names and sends every element or
    /// attribute to the MNV reader with the same target.
    /// </summary>
    internal class AXV : RO<MTW>
    {
        private MNV baseSerializer;
        public AXV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        /// <summary>
        /// Factory for AXV: returns FO.B's result for the name, or a new instance registered
        /// through FO.N when that result is null.
        /// </summary>
        public static AXV SB(string elementName)
        {
            AXV instance = FO.B<AXV>(elementName);
            if (instance == null)
            {
                instance = new AXV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// All writes to an MTW here happen inside MNV.JB. This method only drives the loop with
        /// LB, GB, YB and FB.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, MTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        default:
                            break;
                    }
                    // Reached for every element or attribute node, because the empty default above
                    // never redirects control.
                    baseSerializer.JB(reader, target);
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads a BTW target. RequestedExtensionIds becomes a string array, UserParameters is parsed
    /// by FRV, and IsDebug becomes a boolean with a companion flag. Other names go to MNV.
    /// </summary>
    internal class OXV : RO<BTW>
    {
        private MNV baseSerializer;
        /// <summary>
        /// FRV reader for UserParameters, refetched with SB each time that element appears.
        /// </summary>
        private FRV userParametersSerializer;
        public OXV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static OXV SB(string elementName)
        {
            OXV instance = FO.B<OXV>(elementName);
            if (instance == null)
            {
                instance = new OXV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Handles three names itself. Two of them, RequestedExtensionIds and UserParameters,
        /// consume a whole subtree rather than a single text node.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, BTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // Collects the text of String children into SE, and silently skips
                        // children with any other name. For example, String children a and b give
                        // SE the array a, b. An element with no String children stores an empty
                        // array.
                        case ("RequestedExtensionIds"):
                            {
                                XmlReader subtreeReader;
                                List<string> items;
                                items = new List<string>();
                                subtreeReader = reader.ReadSubtree();
                                while (HB(subtreeReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string childName;
                                        childName = subtreeReader.LocalName;
                                        switch (childName)
                                            {
                                            case ("String"):
                                                {
                                                    // No IsEmptyElement check is made on this path. For
                                                    // <String/>, Read moves on to whatever node follows,
                                                    // and that node's Value is added to the list.
                                                    subtreeReader.Read();
                                                    string value = subtreeReader.Value;
                                                    items.Add(value);
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }
                                    GB(subtreeReader);
                                }
                                target.SE = items.ToArray();
                                break;
                            }
                        // The whole UserParameters element is parsed by FRV from its own subtree,
                        // and the returned object replaces RE. QB then receives the outer reader
                        // and the element name.
                        case ("UserParameters"):
                            {
                                userParametersSerializer = FRV.SB("UserParameters");
                                target.RE = userParametersSerializer.JB((reader.ReadSubtree()));
                                QB(reader, "UserParameters");
                                break;
                            }
                        // Convert.ToBoolean accepts true or false in any letter case, with
                        // surrounding whitespace. Other text, including 1 and 0, throws
                        // FormatException out of JB. NE is assigned only after PE is parsed, so a
                        // failed parse or a self-closing element leaves both unchanged.
                        case ("IsDebug"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.PE = Convert.ToBoolean(value);
                                    target.NE = true;
                                }
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads an STW target from six named children. These are an ItemShape object, a
    /// FoldersToIgnore list mixing two kinds of folder id, MaxItemsToReturn, SortOrder and
    /// MailboxScope each paired with a flag, and a Conversations list. Other names go to MNV.
    /// </summary>
    internal class KIV : RO<STW>
    {
        private MNV baseSerializer;
        /// <summary>
        /// Each nested reader below is fetched with SB immediately before use, keyed by the element
        /// name it parses, and stored in its field.
        /// </summary>
        private WNV itemShapeSerializer;
        private DEV distinguishedFolderIdSerializer;
        private TEV folderIdSerializer;
        private MRV conversationSerializer;
        public KIV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static KIV SB(string elementName)
        {
            KIV instance = FO.B<KIV>(elementName);
            if (instance == null)
            {
                instance = new KIV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Two separate list branches here each open their own subtree reader. The outer reader
        /// continues from wherever those inner loops leave it once QB and GB have run.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, STW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // ItemShape is parsed as one object by the WNV instance from a subtree
                        // reader, and the result replaces XE.
                        case ("ItemShape"):
                            {
                                itemShapeSerializer = WNV.SB("ItemShape");
                                target.XE = itemShapeSerializer.JB((reader.ReadSubtree()));
                                QB(reader, "ItemShape");
                                break;
                            }
                        // DistinguishedFolderId and FolderId children both go into one MCT list in
                        // document order, so IE can interleave the two kinds. Each result is cast
                        // to MCT, which would raise InvalidCastException if a reader returned
                        // another type.
                        case ("FoldersToIgnore"):
                            {
                                XmlReader subtreeReader;
                                List<MCT> items;
                                items = new List<MCT>();
                                subtreeReader = reader.ReadSubtree();
                                while (HB(subtreeReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string childName;
                                        childName = subtreeReader.LocalName;
                                        switch (childName)
                                            {
                                            case ("DistinguishedFolderId"):
                                                {
                                                    distinguishedFolderIdSerializer = DEV.SB("DistinguishedFolderId");
                                                    items.Add(((MCT)(distinguishedFolderIdSerializer.JB((subtreeReader.ReadSubtree())))));
                                                    QB(reader, "DistinguishedFolderId");
                                                    break;
                                                }
                                            case ("FolderId"):
                                                {
                                                    folderIdSerializer = TEV.SB("FolderId");
                                                    items.Add(((MCT)(folderIdSerializer.JB((subtreeReader.ReadSubtree())))));
                                                    QB(reader, "FolderId");
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }
                                    GB(subtreeReader);
                                }
                                target.IE = items.ToArray();
                                break;
                            }
                        // Convert.ToInt32 parses using the current culture. For example, 250 gives
                        // UE 250 and then ZE true. Text beyond the int range throws
                        // OverflowException, and non-numeric text throws FormatException; either
                        // way ZE is not set.
                        case ("MaxItemsToReturn"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.UE = Convert.ToInt32(value);
                                    target.ZE = true;
                                }
                                break;
                            }
                        // SortOrder text is turned into AE by OEE.D. OE is set to true only after
                        // that call returns, so if the conversion throws, OE keeps its previous
                        // value.
                        case ("SortOrder"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.AE = OEE.D(value);
                                    target.OE = true;
                                }
                                break;
                            }
                        // MailboxScope goes through XKE.D into KT, and VT is assigned afterwards,
                        // in the same order as the other flagged values.
                        case ("MailboxScope"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.KT = XKE.D(value);
                                    target.VT = true;
                                }
                                break;
                            }
                        // Conversation children are each parsed by MRV and appended to a new list
                        // that becomes ET. Folder id children inside Conversations are ignored.
                        case ("Conversations"):
                            {
                                XmlReader subtreeReader;
                                List<WKW> items;
                                items = new List<WKW>();
                                subtreeReader = reader.ReadSubtree();
                                while (HB(subtreeReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string childName;
                                        childName = subtreeReader.LocalName;
                                        switch (childName)
                                            {
                                            case ("Conversation"):
                                                {
                                                    conversationSerializer = MRV.SB("Conversation");
                                                    items.Add(conversationSerializer.JB((subtreeReader.ReadSubtree())));
                                                    QB(reader, "Conversation");
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }
                                    GB(subtreeReader);
                                }
                                target.ET = items.ToArray();
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads an RTW target. ReadFlag and SuppressReadReceipts are parsed as booleans without
    /// companion flags, and FolderIds is a list mixing two kinds of folder id. Other names go to
    /// MNV.
    /// </summary>
    internal class VIV : RO<RTW>
    {
        private MNV baseSerializer;
        private DEV distinguishedFolderIdSerializer;
        private TEV folderIdSerializer;
        public VIV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static VIV SB(string elementName)
        {
            VIV instance = FO.B<VIV>(elementName);
            if (instance == null)
            {
                instance = new VIV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Two of the three own names write a single boolean property. The third builds an array
        /// through a nested subtree loop.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, RTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // No flag is set beside TT, unlike IsDebug in OXV, so TT alone records the
                        // parsed value. A self-closing ReadFlag leaves TT as it was.
                        case ("ReadFlag"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.TT = Convert.ToBoolean(value);
                                }
                                break;
                            }
                        // SuppressReadReceipts is parsed into WT. Text other than true or false,
                        // in any letter case, throws FormatException before WT changes.
                        case ("SuppressReadReceipts"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.WT = Convert.ToBoolean(value);
                                }
                                break;
                            }
                        // Gathers folder ids exactly as FoldersToIgnore does in KIV, storing the
                        // mixed MCT array in DT instead of IE.
                        case ("FolderIds"):
                            {
                                XmlReader subtreeReader;
                                List<MCT> items;
                                items = new List<MCT>();
                                subtreeReader = reader.ReadSubtree();
                                while (HB(subtreeReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string childName;
                                        childName = subtreeReader.LocalName;
                                        switch (childName)
                                            {
                                            case ("DistinguishedFolderId"):
                                                {
                                                    distinguishedFolderIdSerializer = DEV.SB("DistinguishedFolderId");
                                                    items.Add(((MCT)(distinguishedFolderIdSerializer.JB((subtreeReader.ReadSubtree())))));
                                                    QB(reader, "DistinguishedFolderId");
                                                    break;
                                                }
                                            case ("FolderId"):
                                                {
                                                    folderIdSerializer = TEV.SB("FolderId");
                                                    items.Add(((MCT)(folderIdSerializer.JB((subtreeReader.ReadSubtree())))));
                                                    QB(reader, "FolderId");
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }
                                    GB(subtreeReader);
                                }
                                target.DT = items.ToArray();
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads a PTW target from a Mailboxes list of LegacyDN texts, the paging values PageSize,
    /// PageItemReference and PageDirection, and SearchArchiveOnly. Other names go to MNV.
    /// </summary>
    internal class EIV : RO<PTW>
    {
        private MNV baseSerializer;
        public EIV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static EIV SB(string elementName)
        {
            EIV instance = FO.B<EIV>(elementName);
            if (instance == null)
            {
                instance = new EIV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Five own names are handled here. Only Mailboxes opens a subtree; the rest read a single
        /// text node after the start tag.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, PTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // Only LegacyDN children count toward JT. A Mailboxes element holding
                        // String children, as WIV reads them, would give an empty array here.
                        case ("Mailboxes"):
                            {
                                XmlReader subtreeReader;
                                List<string> items;
                                items = new List<string>();
                                subtreeReader = reader.ReadSubtree();
                                while (HB(subtreeReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string childName;
                                        childName = subtreeReader.LocalName;
                                        switch (childName)
                                            {
                                            case ("LegacyDN"):
                                                {
                                                    subtreeReader.Read();
                                                    string value = subtreeReader.Value;
                                                    items.Add(value);
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }
                                    GB(subtreeReader);
                                }
                                target.JT = items.ToArray();
                                break;
                            }
                        // PageSize is parsed into YT, and LT is set afterwards. For example, 100
                        // gives YT 100 and LT true, while an empty tag changes neither.
                        case ("PageSize"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.YT = Convert.ToInt32(value);
                                    target.LT = true;
                                }
                                break;
                            }
                        // PageItemReference is kept as text in GT, with no flag and no parsing.
                        case ("PageItemReference"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.GT = value;
                                }
                                break;
                            }
                        // PageDirection is converted by KTE.D into CT, and QT is set only after
                        // the conversion returns.
                        case ("PageDirection"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.CT = KTE.D(value);
                                    target.QT = true;
                                }
                                break;
                            }
                        // SearchArchiveOnly is parsed into HT, and FT is set afterwards. This
                        // mirrors the flagged boolean branches in OXV and WIV.
                        case ("SearchArchiveOnly"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.HT = Convert.ToBoolean(value);
                                    target.FT = true;
                                }
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads an NTW target with the same Mailboxes and SearchArchiveOnly handling as EIV, but
    /// without the paging values.
    /// </summary>
    internal class TIV : RO<NTW>
    {
        private MNV baseSerializer;
        public TIV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static TIV SB(string elementName)
        {
            TIV instance = FO.B<TIV>(elementName);
            if (instance == null)
            {
                instance = new TIV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Matches only two names. Everything else, including PageSize, goes to the MNV reader.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, NTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // Even a self-closing <Mailboxes/> goes through ReadSubtree. The loop
                        // finds no LegacyDN children, so JT is replaced with an empty array.
                        case ("Mailboxes"):
                            {
                                XmlReader subtreeReader;
                                List<string> items;
                                items = new List<string>();
                                subtreeReader = reader.ReadSubtree();
                                while (HB(subtreeReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string childName;
                                        childName = subtreeReader.LocalName;
                                        switch (childName)
                                            {
                                            case ("LegacyDN"):
                                                {
                                                    subtreeReader.Read();
                                                    string value = subtreeReader.Value;
                                                    items.Add(value);
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }
                                    GB(subtreeReader);
                                }
                                target.JT = items.ToArray();
                                break;
                            }
                        // The same true or false parsing as elsewhere. FT becomes true only after
                        // HT has been assigned.
                        case ("SearchArchiveOnly"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.HT = Convert.ToBoolean(value);
                                    target.FT = true;
                                }
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads an XTW target from nine named children. Text values are kept as strings, two booleans
    /// each have a flag, ActionType goes through VTE.D, and Mailboxes is a list of String children.
    /// Other names go to MNV.
    /// </summary>
    internal class WIV : RO<XTW>
    {
        private MNV baseSerializer;
        public WIV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static WIV SB(string elementName)
        {
            WIV instance = FO.B<WIV>(elementName);
            if (instance == null)
            {
                instance = new WIV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// The longest switch in this class set. Every own branch reads either a single text node
        /// or one Mailboxes subtree.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, XTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // ActionType is converted by VTE.D into MT with no flag beside it. A
                        // self-closing tag leaves MT unchanged.
                        case ("ActionType"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.MT = VTE.D(value);
                                }
                                break;
                            }
                        // HoldId text goes into BT, the same property DIV fills from its own
                        // HoldId child.
                        case ("HoldId"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.BT = value;
                                }
                                break;
                            }
                        // The Query text is stored in ST as read. Its syntax is not parsed or
                        // checked here.
                        case ("Query"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.ST = value;
                                }
                                break;
                            }
                        // Mailboxes here holds String children, whereas EIV and TIV read LegacyDN
                        // children, though all three store the result in JT.
                        case ("Mailboxes"):
                            {
                                XmlReader subtreeReader;
                                List<string> items;
                                items = new List<string>();
                                subtreeReader = reader.ReadSubtree();
                                while (HB(subtreeReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string childName;
                                        childName = subtreeReader.LocalName;
                                        switch (childName)
                                            {
                                            case ("String"):
                                                {
                                                    subtreeReader.Read();
                                                    string value = subtreeReader.Value;
                                                    items.Add(value);
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }
                                    GB(subtreeReader);
                                }
                                target.JT = items.ToArray();
                                break;
                            }
                        // Language text goes into RT unchanged, the same as YIV's Language branch.
                        case ("Language"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.RT = value;
                                }
                                break;
                            }
                        // IncludeNonIndexableItems is parsed into PT, and NT is set afterwards.
                        case ("IncludeNonIndexableItems"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.PT = Convert.ToBoolean(value);
                                    target.NT = true;
                                }
                                break;
                            }
                        // Deduplication is parsed into XT, and IT is set afterwards; YIV uses the
                        // same pair.
                        case ("Deduplication"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.XT = Convert.ToBoolean(value);
                                    target.IT = true;
                                }
                                break;
                            }
                        // InPlaceHoldIdentity text is stored in UT without a flag.
                        case ("InPlaceHoldIdentity"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.UT = value;
                                }
                                break;
                            }
                        // ItemHoldPeriod is stored as text in ZT. No duration or number parsing is
                        // done here.
                        case ("ItemHoldPeriod"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.ZT = value;
                                }
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads an ITW target with a single own child, HoldId, stored as text in BT. Everything else
    /// goes to MNV.
    /// </summary>
    internal class DIV : RO<ITW>
    {
        private MNV baseSerializer;
        public DIV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static DIV SB(string elementName)
        {
            DIV instance = FO.B<DIV>(elementName);
            if (instance == null)
            {
                instance = new DIV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Apart from HoldId, all writes to the ITW come from the fallback reader.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, ITW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // A self-closing HoldId leaves BT untouched. An open but empty element
                        // sets it to an empty string.
                        case ("HoldId"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.BT = value;
                                }
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads a UTW target: SearchId as text, plus two booleans, ExpandGroupMembership and
    /// InPlaceHoldConfigurationOnly, each paired with its own flag.
    /// </summary>
    internal class JIV : RO<UTW>
    {
        private MNV baseSerializer;
        public JIV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static JIV SB(string elementName)
        {
            JIV instance = FO.B<JIV>(elementName);
            if (instance == null)
            {
                instance = new JIV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Three own names are handled, each read from the single node after its start tag.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, UTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // SearchId is stored in AT as text, without a flag.
                        case ("SearchId"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.AT = value;
                                }
                                break;
                            }
                        // ExpandGroupMembership is parsed into OT, and KW is set afterwards, the
                        // same as in LIV.
                        case ("ExpandGroupMembership"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.OT = Convert.ToBoolean(value);
                                    target.KW = true;
                                }
                                break;
                            }
                        // InPlaceHoldConfigurationOnly is parsed into VW, and EW is set only once
                        // the parse succeeds.
                        case ("InPlaceHoldConfigurationOnly"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.VW = Convert.ToBoolean(value);
                                    target.EW = true;
                                }
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads a ZTW target. It combines a MailboxQuery list, two nested objects and ResultType with
    /// the Language, Deduplication and paging fields that WIV and EIV store into the same-named
    /// properties.
    /// </summary>
    internal class YIV : RO<ZTW>
    {
        private MNV baseSerializer;
        private XYV mailboxQuerySerializer;
        private BRV previewItemResponseShapeSerializer;
        private BPV sortBySerializer;
        public YIV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static YIV SB(string elementName)
        {
            YIV instance = FO.B<YIV>(elementName);
            if (instance == null)
            {
                instance = new YIV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Eight own names are handled. Three of them hand a subtree to another class's reader.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, ZTW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // Each MailboxQuery child is parsed by XYV into a YST and appended in
                        // document order. TW becomes an empty array when no MailboxQuery child is
                        // present.
                        case ("SearchQueries"):
                            {
                                XmlReader subtreeReader;
                                List<YST> items;
                                items = new List<YST>();
                                subtreeReader = reader.ReadSubtree();
                                while (HB(subtreeReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        string childName;
                                        childName = subtreeReader.LocalName;
                                        switch (childName)
                                            {
                                            case ("MailboxQuery"):
                                                {
                                                    mailboxQuerySerializer = XYV.SB("MailboxQuery");
                                                    items.Add(mailboxQuerySerializer.JB((subtreeReader.ReadSubtree())));
                                                    QB(reader, "MailboxQuery");
                                                    break;
                                                }
                                            default:
                                                break;
                                        }
                                    }
                                    GB(subtreeReader);
                                }
                                target.TW = items.ToArray();
                                break;
                            }
                        // ResultType is converted by IKE.D into WW with no flag beside it.
                        case ("ResultType"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.WW = IKE.D(value);
                                }
                                break;
                            }
                        // The PreviewItemResponseShape subtree is parsed by BRV, and the result
                        // replaces DW.
                        case ("PreviewItemResponseShape"):
                            {
                                previewItemResponseShapeSerializer = BRV.SB("PreviewItemResponseShape");
                                target.DW = previewItemResponseShapeSerializer.JB((reader.ReadSubtree()));
                                QB(reader, "PreviewItemResponseShape");
                                break;
                            }
                        // SortBy is parsed as one object by BPV into JW. QB then receives the
                        // outer reader and the name SortBy.
                        case ("SortBy"):
                            {
                                sortBySerializer = BPV.SB("SortBy");
                                target.JW = sortBySerializer.JB((reader.ReadSubtree()));
                                QB(reader, "SortBy");
                                break;
                            }
                        // Language text goes into RT, matching WIV.
                        case ("Language"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.RT = value;
                                }
                                break;
                            }
                        // Deduplication is parsed into XT, and IT is set afterwards.
                        case ("Deduplication"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.XT = Convert.ToBoolean(value);
                                    target.IT = true;
                                }
                                break;
                            }
                        // PageSize is parsed into YT as in EIV. For example, 50 gives YT 50 and
                        // then LT true.
                        case ("PageSize"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.YT = Convert.ToInt32(value);
                                    target.LT = true;
                                }
                                break;
                            }
                        // PageItemReference is stored in GT as text.
                        case ("PageItemReference"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.GT = value;
                                }
                                break;
                            }
                        // PageDirection goes through KTE.D into CT, and QT is set afterwards.
                        case ("PageDirection"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.CT = KTE.D(value);
                                    target.QT = true;
                                }
                                break;
                            }
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
    /// <summary>
    /// Reads an ATW target: SearchFilter text into YW, and ExpandGroupMembership into OT with KW
    /// set afterwards. Other names go to MNV.
    /// </summary>
    internal class LIV : RO<ATW>
    {
        private MNV baseSerializer;
        public LIV(string elementName): base(elementName)
        {
            baseSerializer = MNV.SB(null);
        }
        public static LIV SB(string elementName)
        {
            LIV instance = FO.B<LIV>(elementName);
            if (instance == null)
            {
                instance = new LIV(elementName);
                FO.N(instance);
            }
            return instance;
        }
        /// <summary>
        /// Two own names are handled, each read from the node after its start tag. All other
        /// element and attribute nodes are passed to the fallback reader.
        /// </summary>
        public override void JB(System.Xml.XmlReader reader, ATW target )
        {
            if (LB(reader))
                GB(reader);
            string name;
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    name = reader.LocalName;
                    switch (name)
                        {
                        // SearchFilter is stored in YW as read; its content is not parsed here.
                        case ("SearchFilter"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.YW = value;
                                }
                                break;
                            }
                        // Parsing false still sets KW to true, because KW follows any successful
                        // parse, not only a true value.
                        case ("ExpandGroupMembership"):
                            {
                                if (!reader.IsEmptyElement)
                                {
                                    reader.Read();
                                    string value = reader.Value;
                                    target.OT = Convert.ToBoolean(value);
                                    target.KW = true;
                                }
                                break;
                            }
                        // The last fallback branch in this set, reached for any name other than
                        // SearchFilter and ExpandGroupMembership.
                        default:
                            baseSerializer.JB(reader, target);
                            break;
                    }
                }
                if (YB)
                    GB(reader);
            } while (FB(reader));
        }
    }
}
