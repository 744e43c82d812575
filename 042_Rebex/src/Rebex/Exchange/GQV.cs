using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security.Permissions;
using System.Xml;

using Rebex;
using Rebex.Exchange;
using Rebex.Mail;


namespace Rebex.Exchange
{
    using System.Collections.Generic;


    /// <summary>
    /// Representation of a 'Folder' xml element.
    /// </summary>
    internal class GQV : RO<ZNT>
    {
        private KQV baseReader;
        private LQV permissionSetReader;

        /// <summary>
        /// Initializes a new instance of the GQV class.
        /// </summary>
        public GQV(string elementName) : base(elementName)
        {
            // The base reader is fetched once with a null element name and reused for every
            // element that has no case of its own.
            this.baseReader = KQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the GQV class.
        /// </summary>
        public static GQV SB(string elementName)
        {
            // Instances are looked up by element name first. A new one is built and registered
            // only on a miss, so repeated calls for the same name can share one registered reader.
            var instance = FO.B<GQV>(elementName);
            if (instance == null)
            {
                // Construction happens before registration, so a constructor that itself calls SB
                // for a nested type runs while this instance is not yet registered.
                instance = new GQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the GQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, ZNT result)
        {
            // When LB reports true, the reader is moved once before the loop, so the first pass of
            // the loop sees content rather than the starting node.
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                // Only element and attribute nodes are dispatched. Text, whitespace and end tags
                // fall through to the advance step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "PermissionSet":
                            this.permissionSetReader = LQV.SB("PermissionSet");
                            // ReadSubtree bounds the child reader to the 'PermissionSet' element.
                            // The outer reader must not be moved while that subtree is in use, so
                            // QB runs only after the child read has returned.
                            result.JV = this.permissionSetReader.JB(reader.ReadSubtree());
                            // After the subtree read, the outer reader is left at the end of
                            // 'PermissionSet'; QB is given the element name so the loop resumes
                            // after it instead of matching its children as folder fields.
                            this.QB(reader, "PermissionSet");
                            break;
                        case "UnreadCount":
                            // An empty 'UnreadCount' element is skipped, leaving YV at its
                            // previous value and LV unset, so callers can tell "no count given"
                            // from a count of zero.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                var unreadText = (string)reader.Value;
                                // Convert.ToInt32 throws FormatException for text that is not an
                                // integer (including empty text) and OverflowException outside the
                                // Int32 range, for example "3000000000". "12" gives 12.
                                result.YV = Convert.ToInt32(unreadText);
                                // LV records that YV came from the response, since zero alone
                                // cannot show whether a count was present.
                                result.LV = true;
                            }
                            break;
                        default:
                            // Any other child is handed to the base folder reader with the same
                            // result, so the common folder fields land on the same object.
                            this.baseReader.JB(reader, result);
                            break;
                    }
                }
                // The reader is advanced here only when YB is set. Cases that have already
                // consumed their content are expected to leave YB in a state that does not skip
                // the next sibling.
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a folder xml element whose content is read as a plain folder.
    /// </summary>
    internal class CQV : RO<ANT>
    {
        private GQV folderReader;

        /// <summary>
        /// Initializes a new instance of the CQV class.
        /// </summary>
        public CQV(string elementName) : base(elementName)
        {
            // A plain folder has no fields of its own beyond a 'Folder', so every element is
            // delegated to the shared folder reader.
            this.folderReader = GQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the CQV class.
        /// </summary>
        public static CQV SB(string elementName)
        {
            var instance = FO.B<CQV>(elementName);
            if (instance == null)
            {
                instance = new CQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the CQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, ANT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Passes the same result on, so a CQV result is filled in as a plain folder.
                    this.folderReader.JB(reader, result);
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a search folder xml element.
    /// </summary>
    internal class QQV : RO<ONT>
    {
        private GQV folderReader;
        private HQV searchParametersReader;

        /// <summary>
        /// Initializes a new instance of the QQV class.
        /// </summary>
        public QQV(string elementName) : base(elementName)
        {
            // A search folder reads all ordinary folder fields through the folder reader and only
            // handles 'SearchParameters' itself.
            this.folderReader = GQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the QQV class.
        /// </summary>
        public static QQV SB(string elementName)
        {
            var instance = FO.B<QQV>(elementName);
            if (instance == null)
            {
                instance = new QQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the QQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, ONT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "SearchParameters":
                            // The child reader is fetched for each 'SearchParameters' element and
                            // kept in the field; the field only holds the most recent one.
                            this.searchParametersReader = HQV.SB("SearchParameters");
                            // Result GV holds the parsed search parameters. A second
                            // 'SearchParameters' element would replace the first.
                            result.GV = this.searchParametersReader.JB(reader.ReadSubtree());
                            this.QB(reader, "SearchParameters");
                            break;
                        default:
                            // Anything other than 'SearchParameters' is read as a folder field
                            // into the same result.
                            this.folderReader.JB(reader, result);
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'SearchParameters' xml element.
    /// </summary>
    internal class HQV : RO<KXT>
    {
        private FQV restrictionReader;
        private DEV distinguishedFolderIdReader;
        private TEV folderIdReader;

        /// <summary>
        /// Initializes a new instance of the HQV class.
        /// </summary>
        public HQV(string elementName) : base(elementName)
        {
        }


        /// <summary>
        /// Returns a new instance of the HQV class.
        /// </summary>
        public static HQV SB(string elementName)
        {
            var instance = FO.B<HQV>(elementName);
            if (instance == null)
            {
                instance = new HQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the HQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, KXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Restriction":
                            this.restrictionReader = FQV.SB("Restriction");
                            // D holds the restriction tree root. It stays unset when the search
                            // parameters have no 'Restriction'.
                            result.D = this.restrictionReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Restriction");
                            break;
                        case "BaseFolderIds":
                            {
                                // ReadSubtree gives a reader bounded by the 'BaseFolderIds'
                                // element. Any number of 'DistinguishedFolderId' and 'FolderId'
                                // children can be collected, in document order. Other children are
                                // skipped.
                                XmlReader subtreeReader = reader.ReadSubtree();
                                // A fresh list per 'BaseFolderIds' element, so a second such
                                // element replaces the earlier ids rather than adding to them.
                                var folderIds = new List<MCT>();
                                while (this.HB(subtreeReader))
                                {
                                    // The node-type test here reads the outer reader, while the
                                    // name is read from subtreeReader; keep both readers in mind
                                    // when changing this loop, because the subtree reader is the
                                    // one this loop advances.
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        switch (subtreeReader.LocalName)
                                        {
                                            case "DistinguishedFolderId":
                                                this.distinguishedFolderIdReader = DEV.SB("DistinguishedFolderId");
                                                // The child reader's result is cast to MCT so both
                                                // folder id kinds can share one list. The cast fails
                                                // at run time if a reader ever returns another type.
                                                folderIds.Add((MCT)this.distinguishedFolderIdReader.JB(subtreeReader.ReadSubtree()));
                                                this.QB(reader, "DistinguishedFolderId");
                                                break;
                                            case "FolderId":
                                                this.folderIdReader = TEV.SB("FolderId");
                                                folderIds.Add((MCT)this.folderIdReader.JB(subtreeReader.ReadSubtree()));
                                                this.QB(reader, "FolderId");
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    // Advances the subtree reader after each child, whether or not
                                    // the child was recognised. Without it the loop would keep
                                    // seeing the same node.
                                    this.GB(subtreeReader);
                                }
                                // Always assigned, even when no id child was found. An empty
                                // 'BaseFolderIds' gives an empty array, not null, which tells it
                                // apart from a response that has no 'BaseFolderIds' at all.
                                result.J = folderIds.ToArray();
                            }
                            break;
                        case "Traversal":
                            // The traversal text is turned into a value by RVE.D. C records that a
                            // traversal was present, since the value type alone cannot show that.
                            string traversalText = reader.ReadContentAsString();
                            result.L = RVE.D(traversalText);
                            result.C = true;
                            break;
                        default:
                            // Unknown children of 'SearchParameters' are ignored rather than
                            // failing the read.
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'Restriction' xml element.
    /// </summary>
    internal class FQV : RO<VXT>
    {
        private MQV groupReader;
        private DHV orReader;
        private SQV andReader;
        private RQV containsReader;
        private XQV excludesReader;
        private UQV existsReader;
        private AQV isEqualToReader;
        private THV isGreaterThanReader;
        private EHV isGreaterThanOrEqualToReader;
        private VHV isLessThanReader;
        private KHV isLessThanOrEqualToReader;
        private WHV isNotEqualToReader;
        private NQV notReader;

        /// <summary>
        /// Initializes a new instance of the FQV class.
        /// </summary>
        public FQV(string elementName) : base(elementName)
        {
        }


        /// <summary>
        /// Returns a new instance of the FQV class.
        /// </summary>
        public static FQV SB(string elementName)
        {
            var instance = FO.B<FQV>(elementName);
            if (instance == null)
            {
                instance = new FQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the FQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, VXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Each case below assigns result.D, so if a 'Restriction' held several
                        // expression children, only the last one read would remain.
                        case "SearchExpression":
                            break;
                        case "Or":
                            this.orReader = DHV.SB("Or");
                            // Each branch builds its child from a bounded subtree and then moves
                            // the outer reader past that element with QB.
                            result.D = this.orReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Or");
                            break;
                        case "And":
                            this.andReader = SQV.SB("And");
                            result.D = this.andReader.JB(reader.ReadSubtree());
                            this.QB(reader, "And");
                            break;
                        case "Contains":
                            this.containsReader = RQV.SB("Contains");
                            result.D = this.containsReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Contains");
                            break;
                        case "Excludes":
                            this.excludesReader = XQV.SB("Excludes");
                            result.D = this.excludesReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Excludes");
                            break;
                        case "Exists":
                            this.existsReader = UQV.SB("Exists");
                            result.D = this.existsReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Exists");
                            break;
                        case "IsEqualTo":
                            this.isEqualToReader = AQV.SB("IsEqualTo");
                            result.D = this.isEqualToReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsEqualTo");
                            break;
                        case "IsGreaterThan":
                            this.isGreaterThanReader = THV.SB("IsGreaterThan");
                            result.D = this.isGreaterThanReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsGreaterThan");
                            break;
                        case "IsGreaterThanOrEqualTo":
                            this.isGreaterThanOrEqualToReader = EHV.SB("IsGreaterThanOrEqualTo");
                            result.D = this.isGreaterThanOrEqualToReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsGreaterThanOrEqualTo");
                            break;
                        case "IsLessThan":
                            this.isLessThanReader = VHV.SB("IsLessThan");
                            result.D = this.isLessThanReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsLessThan");
                            break;
                        case "IsLessThanOrEqualTo":
                            this.isLessThanOrEqualToReader = KHV.SB("IsLessThanOrEqualTo");
                            result.D = this.isLessThanOrEqualToReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsLessThanOrEqualTo");
                            break;
                        case "IsNotEqualTo":
                            this.isNotEqualToReader = WHV.SB("IsNotEqualTo");
                            result.D = this.isNotEqualToReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsNotEqualTo");
                            break;
                        case "Not":
                            this.notReader = NQV.SB("Not");
                            result.D = this.notReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Not");
                            break;
                        default:
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a group of elements that has no content of its own.
    /// </summary>
    internal class MQV : MO
    {
        /// <summary>
        /// Initializes a new instance of the MQV class.
        /// </summary>
        public MQV(string elementName) : base(elementName)
        {
        }


        /// <summary>
        /// Returns a new instance of the MQV class.
        /// </summary>
        public static MQV SB(string elementName)
        {
            var instance = FO.B<MQV>(elementName);
            if (instance == null)
            {
                instance = new MQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the MQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public void JB(XmlReader reader, EXT result)
        {
            // This reader has no content cases. It only walks past nodes, so anything delegated to
            // it is consumed and dropped.
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a sequence of search expressions.
    /// </summary>
    internal class BQV : MO
    {
        private MQV choiceReader;
        private RQV containsReader;
        private AQV isEqualToReader;
        private EHV isGreaterThanOrEqualToReader;
        private VHV isLessThanReader;
        private KHV isLessThanOrEqualToReader;
        private WHV isNotEqualToReader;
        private NQV notReader;
        private DHV orReader;
        private MQV groupReader;
        private THV isGreaterThanReader;
        private XQV excludesReader;
        private SQV andReader;
        private UQV existsReader;

        /// <summary>
        /// Initializes a new instance of the BQV class.
        /// </summary>
        public BQV(string elementName) : base(elementName)
        {
            // Children that are not a known search expression are passed to the content-free group
            // reader and so are skipped.
            this.choiceReader = MQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the BQV class.
        /// </summary>
        public static BQV SB(string elementName)
        {
            var instance = FO.B<BQV>(elementName);
            if (instance == null)
            {
                instance = new BQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the BQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public void JB(XmlReader reader, TXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            // Starts from any expressions already on result.D, so calling this method again on the
            // same result appends to the earlier list instead of discarding it.
            var expressions = new List<EXT>();
            {
                if (result.D != null)
                {
                    expressions.AddRange(result.D);
                }
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // A 'SearchExpression' element is a placeholder for the abstract base and
                        // carries no data of its own, so it is passed over and its concrete
                        // children are matched on later iterations.
                        case "SearchExpression":
                            break;
                        case "Contains":
                            this.containsReader = RQV.SB("Contains");
                            expressions.Add((EXT)this.containsReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "Contains");
                            break;
                        case "IsEqualTo":
                            this.isEqualToReader = AQV.SB("IsEqualTo");
                            expressions.Add((EXT)this.isEqualToReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "IsEqualTo");
                            break;
                        case "IsGreaterThanOrEqualTo":
                            this.isGreaterThanOrEqualToReader = EHV.SB("IsGreaterThanOrEqualTo");
                            expressions.Add((EXT)this.isGreaterThanOrEqualToReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "IsGreaterThanOrEqualTo");
                            break;
                        case "IsLessThan":
                            this.isLessThanReader = VHV.SB("IsLessThan");
                            expressions.Add((EXT)this.isLessThanReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "IsLessThan");
                            break;
                        case "IsLessThanOrEqualTo":
                            this.isLessThanOrEqualToReader = KHV.SB("IsLessThanOrEqualTo");
                            expressions.Add((EXT)this.isLessThanOrEqualToReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "IsLessThanOrEqualTo");
                            break;
                        case "IsNotEqualTo":
                            this.isNotEqualToReader = WHV.SB("IsNotEqualTo");
                            expressions.Add((EXT)this.isNotEqualToReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "IsNotEqualTo");
                            break;
                        case "Not":
                            this.notReader = NQV.SB("Not");
                            expressions.Add((EXT)this.notReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "Not");
                            break;
                        case "Or":
                            this.orReader = DHV.SB("Or");
                            expressions.Add((EXT)this.orReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "Or");
                            break;
                        case "IsGreaterThan":
                            this.isGreaterThanReader = THV.SB("IsGreaterThan");
                            expressions.Add((EXT)this.isGreaterThanReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "IsGreaterThan");
                            break;
                        case "Excludes":
                            this.excludesReader = XQV.SB("Excludes");
                            expressions.Add((EXT)this.excludesReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "Excludes");
                            break;
                        case "And":
                            this.andReader = SQV.SB("And");
                            expressions.Add((EXT)this.andReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "And");
                            break;
                        case "Exists":
                            this.existsReader = UQV.SB("Exists");
                            expressions.Add((EXT)this.existsReader.JB(reader.ReadSubtree()));
                            this.QB(reader, "Exists");
                            break;
                        default:
                            // Unknown children go to the shared choice reader with the whole
                            // result. Expressions already collected in the local list are only
                            // written back at the end.
                            this.choiceReader.JB(reader, result);
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        
            // The array is rebuilt only after the loop, so expressions added by every case, and
            // those carried over from before, end up in one array in document order.
            result.D = expressions.ToArray();
        }
    }
    /// <summary>
    /// Representation of a 'And' xml element.
    /// </summary>
    internal class SQV : RO<WXT>
    {
        private BQV sequenceReader;

        /// <summary>
        /// Initializes a new instance of the SQV class.
        /// </summary>
        public SQV(string elementName) : base(elementName)
        {
            // An 'And' element's children are read as a sequence of expressions through the shared
            // sequence reader.
            this.sequenceReader = BQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the SQV class.
        /// </summary>
        public static SQV SB(string elementName)
        {
            var instance = FO.B<SQV>(elementName);
            if (instance == null)
            {
                instance = new SQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the SQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, WXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // The sequence reader appends to the expressions already on the result, so all
                    // children of the 'And' gather into one array.
                    this.sequenceReader.JB(reader, result);
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'Contains' xml element.
    /// </summary>
    internal class RQV : RO<DXT>
    {
        private MQV choiceReader;
        private XVV fieldUriReader;
        private RVV extendedFieldUriReader;
        private NVV indexedFieldUriReader;
        private PQV constantReader;

        /// <summary>
        /// Initializes a new instance of the RQV class.
        /// </summary>
        public RQV(string elementName) : base(elementName)
        {
            // Unknown children of 'Contains' are passed to the group reader and skipped.
            this.choiceReader = MQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the RQV class.
        /// </summary>
        public static RQV SB(string elementName)
        {
            var instance = FO.B<RQV>(elementName);
            if (instance == null)
            {
                instance = new RQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the RQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, DXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    string modeText, comparisonText;
                    switch (reader.LocalName)
                    {
                        case "FieldURI":
                            this.fieldUriReader = XVV.SB("FieldURI");
                            // The three field URI kinds share result.J, so only one field
                            // reference is kept; the last one read wins.
                            result.J = this.fieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "FieldURI");
                            break;
                        case "ExtendedFieldURI":
                            this.extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
                            result.J = this.extendedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "ExtendedFieldURI");
                            break;
                        case "IndexedFieldURI":
                            this.indexedFieldUriReader = NVV.SB("IndexedFieldURI");
                            result.J = this.indexedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IndexedFieldURI");
                            break;
                        case "Constant":
                            this.constantReader = PQV.SB("Constant");
                            // L holds the constant the field is searched for.
                            result.L = this.constantReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Constant");
                            break;
                        case "ContainmentMode":
                            modeText = reader.ReadContentAsString();
                            // C holds the containment mode parsed by BVE.D; Q marks that the mode
                            // appeared in the response.
                            result.C = BVE.D(modeText);
                            result.Q = true;
                            break;
                        case "ContainmentComparison":
                            comparisonText = reader.ReadContentAsString();
                            // M holds the comparison parsed by SVE.D; B marks that the comparison
                            // appeared in the response.
                            result.M = SVE.D(comparisonText);
                            result.B = true;
                            break;
                        default:
                            this.choiceReader.JB(reader, result);
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'Constant' xml element.
    /// </summary>
    internal class PQV : RO<JXT>
    {
        /// <summary>
        /// Initializes a new instance of the PQV class.
        /// </summary>
        public PQV(string elementName) : base(elementName)
        {
        }


        /// <summary>
        /// Returns a new instance of the PQV class.
        /// </summary>
        public static PQV SB(string elementName)
        {
            var instance = FO.B<PQV>(elementName);
            if (instance == null)
            {
                instance = new PQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the PQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, JXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Value":
                            // Only the 'Value' child is read, as raw text with no conversion.
                            // Other children are ignored. With no 'Value', D keeps its previous
                            // value.
                            result.D = reader.ReadContentAsString();
                            break;
                        default:
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'Not' xml element.
    /// </summary>
    internal class NQV : RO<YXT>
    {
        private MQV choiceReader;
        private KHV isLessThanOrEqualToReader;
        private EHV isGreaterThanOrEqualToReader;
        private SQV andReader;
        private RQV containsReader;
        private XQV excludesReader;
        private UQV existsReader;
        private AQV isEqualToReader;
        private THV isGreaterThanReader;
        private DHV orReader;
        private VHV isLessThanReader;
        private MQV groupReader;
        private NQV notReader;
        private WHV isNotEqualToReader;

        /// <summary>
        /// Initializes a new instance of the NQV class.
        /// </summary>
        public NQV(string elementName) : base(elementName)
        {
            // Children that match no expression name are sent to the group reader and skipped.
            this.choiceReader = MQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the NQV class.
        /// </summary>
        public static NQV SB(string elementName)
        {
            var instance = FO.B<NQV>(elementName);
            if (instance == null)
            {
                instance = new NQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the NQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, YXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Each case assigns result.J, so only one negated expression is kept; a later
                    // child overwrites an earlier one.
                    switch (reader.LocalName)
                    {
                        case "IsLessThanOrEqualTo":
                            this.isLessThanOrEqualToReader = KHV.SB("IsLessThanOrEqualTo");
                            result.J = this.isLessThanOrEqualToReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsLessThanOrEqualTo");
                            break;
                        case "IsGreaterThanOrEqualTo":
                            this.isGreaterThanOrEqualToReader = EHV.SB("IsGreaterThanOrEqualTo");
                            result.J = this.isGreaterThanOrEqualToReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsGreaterThanOrEqualTo");
                            break;
                        case "And":
                            this.andReader = SQV.SB("And");
                            result.J = this.andReader.JB(reader.ReadSubtree());
                            this.QB(reader, "And");
                            break;
                        case "Contains":
                            this.containsReader = RQV.SB("Contains");
                            result.J = this.containsReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Contains");
                            break;
                        case "Excludes":
                            this.excludesReader = XQV.SB("Excludes");
                            result.J = this.excludesReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Excludes");
                            break;
                        case "Exists":
                            this.existsReader = UQV.SB("Exists");
                            result.J = this.existsReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Exists");
                            break;
                        case "IsEqualTo":
                            this.isEqualToReader = AQV.SB("IsEqualTo");
                            result.J = this.isEqualToReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsEqualTo");
                            break;
                        case "IsGreaterThan":
                            this.isGreaterThanReader = THV.SB("IsGreaterThan");
                            result.J = this.isGreaterThanReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsGreaterThan");
                            break;
                        case "Or":
                            this.orReader = DHV.SB("Or");
                            result.J = this.orReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Or");
                            break;
                        case "IsLessThan":
                            this.isLessThanReader = VHV.SB("IsLessThan");
                            result.J = this.isLessThanReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsLessThan");
                            break;
                        case "Not":
                            // Calls this class's own SB, so a nested 'Not' is read by the same
                            // kind of reader, recursing once per nesting level of the XML.
                            this.notReader = SB("Not");
                            result.J = this.notReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Not");
                            break;
                        case "IsNotEqualTo":
                            this.isNotEqualToReader = WHV.SB("IsNotEqualTo");
                            result.J = this.isNotEqualToReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IsNotEqualTo");
                            break;
                        case "SearchExpression":
                            break;
                        default:
                            this.choiceReader.JB(reader, result);
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'Excludes' xml element.
    /// </summary>
    internal class XQV : RO<LXT>
    {
        private MQV choiceReader;
        private NVV indexedFieldUriReader;
        private RVV extendedFieldUriReader;
        private XVV fieldUriReader;
        private IQV bitmaskReader;

        /// <summary>
        /// Initializes a new instance of the XQV class.
        /// </summary>
        public XQV(string elementName) : base(elementName)
        {
            // Unknown children of 'Excludes' are passed to the group reader and skipped.
            this.choiceReader = MQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the XQV class.
        /// </summary>
        public static XQV SB(string elementName)
        {
            var instance = FO.B<XQV>(elementName);
            if (instance == null)
            {
                instance = new XQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the XQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, LXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "IndexedFieldURI":
                            this.indexedFieldUriReader = NVV.SB("IndexedFieldURI");
                            // All field URI kinds share result.J, so the last one read wins.
                            result.J = this.indexedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IndexedFieldURI");
                            break;
                        case "ExtendedFieldURI":
                            this.extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
                            result.J = this.extendedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "ExtendedFieldURI");
                            break;
                        case "FieldURI":
                            this.fieldUriReader = XVV.SB("FieldURI");
                            result.J = this.fieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "FieldURI");
                            break;
                        case "Bitmask":
                            this.bitmaskReader = IQV.SB("Bitmask");
                            // N holds the bitmask, read separately from the field reference.
                            result.N = this.bitmaskReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Bitmask");
                            break;
                        default:
                            this.choiceReader.JB(reader, result);
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'Bitmask' xml element.
    /// </summary>
    internal class IQV : RO<GXT>
    {
        /// <summary>
        /// Initializes a new instance of the IQV class.
        /// </summary>
        public IQV(string elementName) : base(elementName)
        {
        }


        /// <summary>
        /// Returns a new instance of the IQV class.
        /// </summary>
        public static IQV SB(string elementName)
        {
            var instance = FO.B<IQV>(elementName);
            if (instance == null)
            {
                instance = new IQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the IQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, GXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Value":
                            // The bitmask value is kept as raw text; no numeric conversion is done
                            // here.
                            result.D = reader.ReadContentAsString();
                            break;
                        default:
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'Exists' xml element.
    /// </summary>
    internal class UQV : RO<CXT>
    {
        private MQV choiceReader;
        private NVV indexedFieldUriReader;
        private XVV fieldUriReader;
        private RVV extendedFieldUriReader;

        /// <summary>
        /// Initializes a new instance of the UQV class.
        /// </summary>
        public UQV(string elementName) : base(elementName)
        {
            this.choiceReader = MQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the UQV class.
        /// </summary>
        public static UQV SB(string elementName)
        {
            var instance = FO.B<UQV>(elementName);
            if (instance == null)
            {
                instance = new UQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the UQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, CXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "IndexedFieldURI":
                            this.indexedFieldUriReader = NVV.SB("IndexedFieldURI");
                            // An 'Exists' test holds one field reference. All URI kinds share
                            // result.J, so the last one read wins.
                            result.J = this.indexedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IndexedFieldURI");
                            break;
                        case "FieldURI":
                            this.fieldUriReader = XVV.SB("FieldURI");
                            result.J = this.fieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "FieldURI");
                            break;
                        case "ExtendedFieldURI":
                            this.extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
                            result.J = this.extendedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "ExtendedFieldURI");
                            break;
                        default:
                            this.choiceReader.JB(reader, result);
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of the content shared by the comparison xml elements.
    /// </summary>
    internal class ZQV : MO
    {
        private MQV choiceReader;
        private XVV fieldUriReader;
        private NVV indexedFieldUriReader;
        private RVV extendedFieldUriReader;
        private OQV fieldUriOrConstantReader;

        /// <summary>
        /// Initializes a new instance of the ZQV class.
        /// </summary>
        public ZQV(string elementName) : base(elementName)
        {
            // Shared by all comparison elements; unknown children go to the group reader and are
            // skipped.
            this.choiceReader = MQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the ZQV class.
        /// </summary>
        public static ZQV SB(string elementName)
        {
            var instance = FO.B<ZQV>(elementName);
            if (instance == null)
            {
                instance = new ZQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the ZQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public void JB(XmlReader reader, QXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "FieldURI":
                            this.fieldUriReader = XVV.SB("FieldURI");
                            // J holds the left-hand field of the comparison; all three URI kinds
                            // write it, so the last one read wins.
                            result.J = this.fieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "FieldURI");
                            break;
                        case "IndexedFieldURI":
                            this.indexedFieldUriReader = NVV.SB("IndexedFieldURI");
                            result.J = this.indexedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IndexedFieldURI");
                            break;
                        case "ExtendedFieldURI":
                            this.extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
                            result.J = this.extendedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "ExtendedFieldURI");
                            break;
                        case "FieldURIOrConstant":
                            this.fieldUriOrConstantReader = OQV.SB("FieldURIOrConstant");
                            result.I = this.fieldUriOrConstantReader.JB(reader.ReadSubtree());
                            this.QB(reader, "FieldURIOrConstant");
                            break;
                        default:
                            this.choiceReader.JB(reader, result);
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'IsEqualTo' xml element.
    /// </summary>
    internal class AQV : RO<HXT>
    {
        private ZQV comparisonReader;

        /// <summary>
        /// Initializes a new instance of the AQV class.
        /// </summary>
        public AQV(string elementName) : base(elementName)
        {
            // 'IsEqualTo' has no content of its own; all of it is read through the shared
            // comparison reader.
            this.comparisonReader = ZQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the AQV class.
        /// </summary>
        public static AQV SB(string elementName)
        {
            var instance = FO.B<AQV>(elementName);
            if (instance == null)
            {
                instance = new AQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the AQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, HXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // The same result is handed on, so the comparison reader fills the fields of
                    // the equality test directly.
                    this.comparisonReader.JB(reader, result);
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'FieldURIOrConstant' xml element.
    /// </summary>
    internal class OQV : RO<FXT>
    {
        private PQV constantReader;
        private RVV extendedFieldUriReader;
        private NVV indexedFieldUriReader;
        private SVV pathReader;
        private XVV fieldUriReader;

        /// <summary>
        /// Initializes a new instance of the OQV class.
        /// </summary>
        public OQV(string elementName) : base(elementName)
        {
        }


        /// <summary>
        /// Returns a new instance of the OQV class.
        /// </summary>
        public static OQV SB(string elementName)
        {
            var instance = FO.B<OQV>(elementName);
            if (instance == null)
            {
                instance = new OQV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the OQV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, FXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Constant":
                            this.constantReader = PQV.SB("Constant");
                            // Constant and every field URI kind write result.D, so only one
                            // operand is kept; the last one read wins.
                            result.D = this.constantReader.JB(reader.ReadSubtree());
                            this.QB(reader, "Constant");
                            break;
                        case "ExtendedFieldURI":
                            this.extendedFieldUriReader = RVV.SB("ExtendedFieldURI");
                            result.D = this.extendedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "ExtendedFieldURI");
                            break;
                        case "IndexedFieldURI":
                            this.indexedFieldUriReader = NVV.SB("IndexedFieldURI");
                            result.D = this.indexedFieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "IndexedFieldURI");
                            break;
                        case "Path":
                            // A 'Path' element is the abstract base of the field URIs and carries
                            // no data itself, so it is passed over.
                            break;
                        case "FieldURI":
                            this.fieldUriReader = XVV.SB("FieldURI");
                            result.D = this.fieldUriReader.JB(reader.ReadSubtree());
                            this.QB(reader, "FieldURI");
                            break;
                        default:
                            // Unknown children of 'FieldURIOrConstant' are ignored.
                            break;
                    }
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
    /// <summary>
    /// Representation of a 'IsLessThanOrEqualTo' xml element.
    /// </summary>
    internal class KHV : RO<MXT>
    {
        private ZQV comparisonReader;

        /// <summary>
        /// Initializes a new instance of the KHV class.
        /// </summary>
        public KHV(string elementName) : base(elementName)
        {
            // 'IsLessThanOrEqualTo' is read entirely through the shared comparison reader, like
            // the other comparisons.
            this.comparisonReader = ZQV.SB(null);
        }


        /// <summary>
        /// Returns a new instance of the KHV class.
        /// </summary>
        public static KHV SB(string elementName)
        {
            var instance = FO.B<KHV>(elementName);
            if (instance == null)
            {
                instance = new KHV(elementName);
                FO.N(instance);
            }
            return instance;
        }

        /// <summary>
        /// Reads the KHV element at the current reader position, 
        /// completing the operation with the result.
        /// </summary>
        /// <param name="reader">
        /// <see cref="XmlReader"/> from which the element is read.
        /// </param>
        /// <param name="result">
        /// Result
        /// </param>
        public override void JB(XmlReader reader, MXT result)
        {
            if (this.LB(reader))
                this.GB(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // The same result is passed on, so the field and operand land on the
                    // less-than-or-equal test directly.
                    this.comparisonReader.JB(reader, result);
                }
                if (this.YB)
                    this.GB(reader);
            }
            while (this.FB(reader));
        }
    }
}
