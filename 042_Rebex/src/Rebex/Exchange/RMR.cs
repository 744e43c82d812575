/*
 * Fills typed target objects from XML, with one reader class per target type, each deriving from
 * PA<T> for its own target. A caller gets a reader through the static MH, which returns the
 * instance AA.N finds under the name, or else builds one, hands it to AA.A and returns it. FH then
 * walks the XmlReader in a do-while loop and switches on LocalName at each element or attribute
 * node. Names it recognises become fields of the target, and every other name goes to a shared MDR
 * reader obtained with MDR.MH(null), so common fields are read in one place. Nested structures go
 * to other readers, fetched by name, as ReadSubtree readers, and list elements are gathered into
 * arrays.
 */
namespace Rebex.Exchange
{
    using System;
    using System.Xml;
    
    
    /// <summary>
    /// Reads an NHJ target. A PinInfo element goes to a nested ZL reader, UserUMMailboxPolicyGuid
    /// is copied as raw text, and all other names fall through to baseReader.
    /// </summary>
    internal class ODR : PA<NHJ>
    {
        
        /// <summary>
        /// Fallback reader from MDR.MH(null). It is set once in the constructor and receives every
        /// name that the switch in FH does not list.
        /// </summary>
        private MDR baseReader;
        /// <summary>
        /// Holds the ZL reader fetched for the most recent PinInfo element. It stays null until the
        /// first such element and is used only inside that case.
        /// </summary>
        private ZL pinInfoReader;
        
        /// <summary>
        /// The name goes on to PA. The fallback reader is resolved here, once, before any FH call
        /// can need it.
        /// </summary>
        public ODR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create. AA.N is asked first for an ODR under this name, and only when it returns
        /// null is a new one constructed and handed to AA.A. Either way, the caller gets a reader
        /// whose constructor has already run.
        /// </summary>
        public static ODR MH(string name)
        {
            ODR instance = AA.N<ODR>(name);
            if ((instance == null))
            {
                instance = new ODR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        /// <summary>
        /// Fills target in place and returns nothing. A field whose element never appears, or
        /// appears self-closing, keeps whatever value target already had.
        /// </summary>
        public override void FH(XmlReader reader, NHJ target)
        {
            // CH decides whether YH runs once before the loop. Because the loop is a do-while, its
            // body always runs once before NH is consulted.
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                // Elements and attributes share one dispatch, so an attribute whose local name
                // matches a case reaches that case too. LocalName drops any prefix, and string
                // switch labels compare ordinally and case-sensitively, so an element spelled
                // pininfo would take the default branch.
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string value;
                    switch (reader.LocalName)
                    {
                        case "PinInfo":
                            // The nested reader is looked up here by name, not in the constructor,
                            // so input without PinInfo never causes a ZL lookup.
                            this.pinInfoReader = ZL.MH("PinInfo");
                            // ReadSubtree limits the nested FH to this element and its
                            // descendants. The outer reader must not be moved while that
                            // sub-reader is in use, which is why ZH gets the outer reader only
                            // afterwards.
                            target.C = this.pinInfoReader.FH(reader.ReadSubtree());
                            this.ZH(reader, "PinInfo");
                            break;
                        case "UserUMMailboxPolicyGuid":
                            // A self-closing element leaves Z unchanged. An open and close pair
                            // with nothing between does not count as empty here: Read lands on the
                            // end tag, whose Value is the empty string, so Z becomes empty text.
                            if (!reader.IsEmptyElement)
                            {
                                // Read moves to the first child only, so just that node's Value is
                                // taken. For content made of ab, then a comment, then cd, Z
                                // receives only ab, with any surrounding white space kept.
                                reader.Read();
                                value = reader.Value;
                                target.Z = value;
                            }
                            break;
                        default:
                            // A name listed in the cases above never reaches default, so a case
                            // here takes precedence over anything MDR would do with the same name.
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                // DH is checked after every pass, whether a case matched or not, so whether YH
                // runs here does not depend on the branch taken.
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Same dispatch as ODR, but the PinInfo result and the UserUMMailboxPolicyGuid text are stored
    /// into an AHJ target.
    /// </summary>
    internal class GDR : PA<AHJ>
    {
        
        /// <summary>
        /// Fallback for names outside the switch, fixed at construction from MDR.MH(null).
        /// </summary>
        private MDR baseReader;
        /// <summary>
        /// Reassigned from ZL.MH on every PinInfo element, so it always refers to the reader that
        /// ZL.MH returned for that name.
        /// </summary>
        private ZL pinInfoReader;
        
        public GDR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Same get-or-create lookup through AA.N and AA.A, typed to GDR.
        /// </summary>
        public static GDR MH(string name)
        {
            GDR instance = AA.N<GDR>(name);
            if ((instance == null))
            {
                instance = new GDR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        /// <summary>
        /// Writes only C and Z directly; every other field of the AHJ target depends on baseReader.
        /// </summary>
        public override void FH(XmlReader reader, AHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            // The loop ends when NH returns false. A false result on the first check still leaves
            // one full pass done.
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string value;
                    switch (reader.LocalName)
                    {
                        case "PinInfo":
                            this.pinInfoReader = ZL.MH("PinInfo");
                            // C receives whatever the nested FH returns for the subtree. A second
                            // PinInfo element overwrites the first result.
                            target.C = this.pinInfoReader.FH(reader.ReadSubtree());
                            this.ZH(reader, "PinInfo");
                            break;
                        case "UserUMMailboxPolicyGuid":
                            // Only a non-self-closing element assigns Z, so an empty open and
                            // close pair yields empty text while a self-closing tag keeps the old
                            // value.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value = reader.Value;
                                target.Z = value;
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads an LHJ target, turning a KeepProperties element into the boolean T and forwarding
    /// everything else.
    /// </summary>
    internal class UDR : PA<LHJ>
    {
        
        /// <summary>
        /// Fallback reader for names other than KeepProperties.
        /// </summary>
        private MDR baseReader;
        
        public UDR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to UDR.
        /// </summary>
        public static UDR MH(string name)
        {
            UDR instance = AA.N<UDR>(name);
            if ((instance == null))
            {
                instance = new UDR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        /// <summary>
        /// The only field set here is T; LHJ fields handled by MDR come from baseReader.FH.
        /// </summary>
        public override void FH(XmlReader reader, LHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string value;
                    switch (reader.LocalName)
                    {
                        // A self-closing KeepProperties element leaves T as it was.
                        case "KeepProperties":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Trim lets padded text such as space, 1, space match the exact
                                // digit comparisons below. Without it, that text would skip both
                                // tests, reach Convert.ToBoolean and throw. For example, 1 gives
                                // true, 0 gives false, and TRUE gives true.
                                value = reader.Value.Trim();
                                // "1" and "0" are read first; Convert.ToBoolean accepts "True" or
                                // "False" in any letter case, with surrounding white space. Other
                                // text, or the empty value from an open and close pair with nothing
                                // between, throws FormatException.
                                target.T = value == "1"
                                    || (value != "0" && Convert.ToBoolean(value));
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Adds no fields of its own. The switch holds only a default label, so every element or
    /// attribute goes to baseReader.FH, and this class supplies the loop around it for an MHJ
    /// target.
    /// </summary>
    internal class IDR : PA<MHJ>
    {
        
        private MDR baseReader;
        
        public IDR(string name) : 
                base(name)
        {
            // The fallback reader is the only state this class needs.
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to IDR.
        /// </summary>
        public static IDR MH(string name)
        {
            IDR instance = AA.N<IDR>(name);
            if ((instance == null))
            {
                instance = new IDR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, MHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads an HHJ target: two identifier texts and a grouping value converted by VHR.R.
    /// </summary>
    internal class VDR : PA<HHJ>
    {
        
        private MDR baseReader;
        
        public VDR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to VDR.
        /// </summary>
        public static VDR MH(string name)
        {
            VDR instance = AA.N<VDR>(name);
            if ((instance == null))
            {
                instance = new VDR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, HHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string dialPlanGuid;
                    string gatewayGuid;
                    string groupRecordsBy;
                    switch (reader.LocalName)
                    {
                        // The label must match the element's local name exactly, character for
                        // character, or the element goes to baseReader instead.
                        case "DailPlanGuid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                dialPlanGuid = reader.Value;
                                // N keeps the text exactly as read, without trimming or
                                // validation.
                                target.N = dialPlanGuid;
                            }
                            break;
                        case "GatewayGuid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                gatewayGuid = reader.Value;
                                // A is likewise stored as raw text; a self-closing GatewayGuid
                                // leaves it unchanged.
                                target.A = gatewayGuid;
                            }
                            break;
                        case "GroupRecordsBy":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                groupRecordsBy = reader.Value;
                                // The raw, untrimmed text is passed to VHR.R and its result stored
                                // in L. Anything VHR.R throws ends this FH call with L unchanged.
                                target.L = VHR.R(groupRecordsBy);
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads a PHJ target: two date-times, two integers, an identifier and a filter value. Each
    /// date and integer is paired with a boolean that is set only when its conversion succeeds.
    /// </summary>
    internal class XDR : PA<PHJ>
    {
        
        private MDR baseReader;
        
        public XDR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to XDR.
        /// </summary>
        public static XDR MH(string name)
        {
            XDR instance = AA.N<XDR>(name);
            if ((instance == null))
            {
                instance = new XDR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        /// <summary>
        /// Conversion errors are not caught here, so a FormatException or OverflowException leaves
        /// FH and any fields not yet read stay as they were.
        /// </summary>
        public override void FH(XmlReader reader, PHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string startDateTime;
                    string endDateTime;
                    string offset;
                    string numberOfRecords;
                    string legacyDn;
                    string filterBy;
                    switch (reader.LocalName)
                    {
                        case "StartDateTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                startDateTime = reader.Value;
                                // Convert.ToDateTime parses with the current culture, so ambiguous
                                // text can read differently under other culture settings. Text
                                // carrying a Z or a numeric offset comes back converted to local
                                // time with Kind Local. Empty text from an open and close pair
                                // throws FormatException.
                                target.M = Convert.ToDateTime(startDateTime);
                                // B is assigned after the parse, so a failed parse leaves it as
                                // before, and B true means M came from the document.
                                target.B = true;
                            }
                            break;
                        case "EndDateTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                endDateTime = reader.Value;
                                // Same parsing rules as StartDateTime. U is set only once O holds
                                // a parsed value.
                                target.O = Convert.ToDateTime(endDateTime);
                                target.U = true;
                            }
                            break;
                        case "Offset":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                offset = reader.Value;
                                // Convert.ToInt32 uses the current culture and allows surrounding
                                // white space and a sign. For example, space 25 space gives 25 and
                                // -3 gives -3, while 1.5 throws FormatException and 2147483648
                                // throws OverflowException. In both failure cases V stays
                                // untouched.
                                target.I = Convert.ToInt32(offset);
                                target.V = true;
                            }
                            break;
                        case "NumberOfRecords":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                numberOfRecords = reader.Value;
                                // Same integer rules as Offset: 0 is accepted and sets WR, and a
                                // value above Int32.MaxValue throws before WR is set.
                                target.Q = Convert.ToInt32(numberOfRecords);
                                target.WR = true;
                            }
                            break;
                        case "UserLegacyExchangeDN":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                legacyDn = reader.Value;
                                // RR keeps the text as read, with no trimming.
                                target.RR = legacyDn;
                            }
                            break;
                        case "FilterBy":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                filterBy = reader.Value;
                                // The raw text goes to XHR.R and the result is stored in KR. No
                                // flag accompanies this field.
                                target.KR = XHR.R(filterBy);
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads a BHJ target whose only field of its own is the CDRData structure, read by a nested GL
    /// reader.
    /// </summary>
    internal class QDR : PA<BHJ>
    {
        
        private MDR baseReader;
        /// <summary>
        /// The GL reader from the most recent CDRData element; null until one appears.
        /// </summary>
        private GL cdrDataReader;
        
        public QDR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to QDR.
        /// </summary>
        public static QDR MH(string name)
        {
            QDR instance = AA.N<QDR>(name);
            if ((instance == null))
            {
                instance = new QDR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, BHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        case "CDRData":
                            this.cdrDataReader = GL.MH("CDRData");
                            // The nested GL reader sees only this element's subtree; its return
                            // value replaces JR, so a later CDRData element wins.
                            target.JR = this.cdrDataReader.FH(reader.ReadSubtree());
                            // ZH is given the outer reader only after the subtree read has
                            // finished with it.
                            this.ZH(reader, "CDRData");
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads an OHJ target: a RecognitionId structure through an EL reader and AudioData as Base64
    /// bytes.
    /// </summary>
    internal class EDR : PA<OHJ>
    {
        
        private MDR baseReader;
        /// <summary>
        /// The EL reader from the most recent RecognitionId element; null until one appears.
        /// </summary>
        private EL recognitionIdReader;
        
        public EDR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to EDR.
        /// </summary>
        public static EDR MH(string name)
        {
            EDR instance = AA.N<EDR>(name);
            if ((instance == null))
            {
                instance = new EDR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, OHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string value;
                    switch (reader.LocalName)
                    {
                        case "RecognitionId":
                            this.recognitionIdReader = EL.MH("RecognitionId");
                            // SR receives the EL reader's result for this subtree; ZH runs
                            // afterwards on the outer reader.
                            target.SR = this.recognitionIdReader.FH(reader.ReadSubtree());
                            this.ZH(reader, "RecognitionId");
                            break;
                        case "AudioData":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value = reader.Value;
                                // Convert.FromBase64String skips spaces, tabs and line breaks
                                // inside the text, so wrapped data decodes. For example, AQID
                                // gives the three bytes 1, 2 and 3. Empty text from an open and
                                // close pair gives a zero-length array, while a bad character or
                                // length throws FormatException and leaves FR as it was.
                                target.FR = Convert.FromBase64String(value);
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads a GHJ target made of four text fields, each copied as read.
    /// </summary>
    internal class WCR : PA<GHJ>
    {
        
        private MDR baseReader;
        
        public WCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to WCR.
        /// </summary>
        public static WCR MH(string name)
        {
            WCR instance = AA.N<WCR>(name);
            if ((instance == null))
            {
                instance = new WCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, GHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string culture;
                    string timeZone;
                    string userObjectGuid;
                    string tenantGuid;
                    switch (reader.LocalName)
                    {
                        case "Culture":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                culture = reader.Value;
                                // The culture text is stored as read and never parsed here, so an
                                // unknown culture name is not rejected.
                                target.DR = culture;
                            }
                            break;
                        case "TimeZone":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                timeZone = reader.Value;
                                // TimeZone is likewise kept as text; nothing here maps it to a
                                // time zone object.
                                target.YR = timeZone;
                            }
                            break;
                        case "UserObjectGuid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                userObjectGuid = reader.Value;
                                // Identifier texts are not parsed as Guid values, so malformed
                                // text is stored as it is.
                                target.ZR = userObjectGuid;
                            }
                            break;
                        case "TenantGuid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                tenantGuid = reader.Value;
                                // A self-closing TenantGuid leaves TR unchanged; an empty open and
                                // close pair sets it to empty text.
                                target.TR = tenantGuid;
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads a UHJ target: an Email text and a SizeRequested value converted by QHR.R.
    /// </summary>
    internal class RCR : PA<UHJ>
    {
        
        private MDR baseReader;
        
        public RCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to RCR.
        /// </summary>
        public static RCR MH(string name)
        {
            RCR instance = AA.N<RCR>(name);
            if ((instance == null))
            {
                instance = new RCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, UHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string email;
                    string sizeRequested;
                    switch (reader.LocalName)
                    {
                        case "Email":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                email = reader.Value;
                                // NR receives the address text with no trimming or format check.
                                target.NR = email;
                            }
                            break;
                        case "SizeRequested":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                sizeRequested = reader.Value;
                                // The raw text goes to QHR.R and its result is stored in AR; any
                                // exception from QHR.R leaves FH.
                                target.AR = QHR.R(sizeRequested);
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Forwards everything: with only a default label, each element or attribute of an IHJ target
    /// is read by baseReader.FH.
    /// </summary>
    internal class KCR : PA<IHJ>
    {
        
        private MDR baseReader;
        
        public KCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to KCR.
        /// </summary>
        public static KCR MH(string name)
        {
            KCR instance = AA.N<KCR>(name);
            if ((instance == null))
            {
                instance = new KCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, IHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads a VHJ target whose own field is the ImListMigrationCompleted flag.
    /// </summary>
    internal class JCR : PA<VHJ>
    {
        
        private MDR baseReader;
        
        public JCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to JCR.
        /// </summary>
        public static JCR MH(string name)
        {
            JCR instance = AA.N<JCR>(name);
            if ((instance == null))
            {
                instance = new JCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, VHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string value;
                    switch (reader.LocalName)
                    {
                        case "ImListMigrationCompleted":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value = reader.Value;
                                // This text is converted without the digit checks used for
                                // KeepProperties: only True or False in any letter case yields a
                                // value, so 1 or 0 throw FormatException and leave LR unchanged.
                                target.LR = Convert.ToBoolean(value);
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads an XHR target: a GroupId structure through a WL reader and a NewDisplayName text.
    /// </summary>
    internal class SCR : PA<XHJ>
    {
        
        private MDR baseReader;
        /// <summary>
        /// The WL reader from the most recent GroupId element; null until one appears.
        /// </summary>
        private WL idReader;
        
        public SCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to SCR.
        /// </summary>
        public static SCR MH(string name)
        {
            SCR instance = AA.N<SCR>(name);
            if ((instance == null))
            {
                instance = new SCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, XHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string value;
                    switch (reader.LocalName)
                    {
                        case "GroupId":
                            this.idReader = WL.MH("GroupId");
                            // MR receives the nested result for the GroupId subtree before ZH runs
                            // on the outer reader.
                            target.MR = this.idReader.FH(reader.ReadSubtree());
                            this.ZH(reader, "GroupId");
                            break;
                        case "NewDisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value = reader.Value;
                                // HR keeps the display name exactly as read, white space included.
                                target.HR = value;
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads a QHJ target whose only field of its own is a GroupId structure.
    /// </summary>
    internal class FCR : PA<QHJ>
    {
        
        private MDR baseReader;
        private WL idReader;
        
        public FCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to FCR.
        /// </summary>
        public static FCR MH(string name)
        {
            FCR instance = AA.N<FCR>(name);
            if ((instance == null))
            {
                instance = new FCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, QHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        case "GroupId":
                            this.idReader = WL.MH("GroupId");
                            // Same GroupId handling as SCR; a repeated GroupId overwrites MR with
                            // the later result.
                            target.MR = this.idReader.FH(reader.ReadSubtree());
                            this.ZH(reader, "GroupId");
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads an EHJ target whose only field of its own is a GroupId structure.
    /// </summary>
    internal class DCR : PA<EHJ>
    {
        
        private MDR baseReader;
        private WL idReader;
        
        public DCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to DCR.
        /// </summary>
        public static DCR MH(string name)
        {
            DCR instance = AA.N<DCR>(name);
            if ((instance == null))
            {
                instance = new DCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, EHJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        case "GroupId":
                            this.idReader = WL.MH("GroupId");
                            // The WL reader is fetched by name on each GroupId, and its result is
                            // stored in MR.
                            target.MR = this.idReader.FH(reader.ReadSubtree());
                            this.ZH(reader, "GroupId");
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads a WPJ target whose only field of its own is a ContactId, parsed by a WL reader fetched
    /// under that name.
    /// </summary>
    internal class CCR : PA<WPJ>
    {
        
        private MDR baseReader;
        private WL idReader;
        
        public CCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to CCR.
        /// </summary>
        public static CCR MH(string name)
        {
            CCR instance = AA.N<CCR>(name);
            if ((instance == null))
            {
                instance = new CCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, WPJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    switch (reader.LocalName)
                    {
                        case "ContactId":
                            this.idReader = WL.MH("ContactId");
                            // PR receives the nested result; a later ContactId element replaces
                            // it.
                            target.PR = this.idReader.FH(reader.ReadSubtree());
                            this.ZH(reader, "ContactId");
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads an RPJ target with three list fields: ContactIds and GroupIds become arrays of GIK
    /// built from four kinds of id element, and ExtendedProperties becomes an array of YXK.
    /// </summary>
    internal class YCR : PA<RPJ>
    {
        
        private MDR baseReader;
        /// <summary>
        /// Each nested reader field is reassigned from its MH lookup whenever its element name
        /// appears, and is null until then.
        /// </summary>
        private RL recurringMasterReader;
        private DL recurringMasterRangesReader;
        private WL idReader;
        /// <summary>
        /// Reader for OccurrenceItemId children in either id list.
        /// </summary>
        private KL occurrenceReader;
        /// <summary>
        /// Reader for each ExtendedProperty child.
        /// </summary>
        private MM extendedPropertyReader;
        
        public YCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to YCR.
        /// </summary>
        public static YCR MH(string name)
        {
            YCR instance = AA.N<YCR>(name);
            if ((instance == null))
            {
                instance = new YCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, RPJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader contactIdsReader;
                    System.Collections.Generic.List<GIK> contactIds;
                    XmlReader groupIdsReader;
                    System.Collections.Generic.List<GIK> groupIds;
                    XmlReader propertiesReader;
                    System.Collections.Generic.List<YXK> properties;
                    switch (reader.LocalName)
                    {
                        case "ContactIds":
                            // A sub-reader confines the walk over ContactIds to that element, so
                            // the loop below cannot run past its end tag.
                            contactIdsReader = reader.ReadSubtree();
                            // A fresh list for each ContactIds element, so ids from an earlier
                            // element are not carried over.
                            contactIds = new System.Collections.Generic.List<GIK>();
                            // TH is checked before each pass on the sub-reader. If it is false
                            // from the start, the result is an empty array, not null.
                            while (this.TH(contactIdsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    // Child names outside these four labels match no case and add
                                    // nothing, because this switch has no default.
                                    switch (contactIdsReader.LocalName)
                                    {
                                        case "RecurringMasterItemId":
                                            this.recurringMasterReader = RL.MH("RecurringMasterItemId");
                                            // Each nested result is cast to GIK, so the four
                                            // reader kinds feed one list. Items keep document
                                            // order, with kinds mixed as they appear.
                                            contactIds.Add(((GIK)(this.recurringMasterReader.FH(contactIdsReader.ReadSubtree()))));
                                            this.ZH(reader, "RecurringMasterItemId");
                                            break;
                                        case "RecurringMasterItemIdRanges":
                                            this.recurringMasterRangesReader = DL.MH("RecurringMasterItemIdRanges");
                                            contactIds.Add(((GIK)(this.recurringMasterRangesReader.FH(contactIdsReader.ReadSubtree()))));
                                            this.ZH(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "ItemId":
                                            this.idReader = WL.MH("ItemId");
                                            contactIds.Add(((GIK)(this.idReader.FH(contactIdsReader.ReadSubtree()))));
                                            this.ZH(reader, "ItemId");
                                            break;
                                        case "OccurrenceItemId":
                                            this.occurrenceReader = KL.MH("OccurrenceItemId");
                                            contactIds.Add(((GIK)(this.occurrenceReader.FH(contactIdsReader.ReadSubtree()))));
                                            this.ZH(reader, "OccurrenceItemId");
                                            break;
                                    }
                                }
                                // YH runs on the sub-reader after every pass, matched or not.
                                this.YH(contactIdsReader);
                            }
                            // ToArray copies the list into a new array; a second ContactIds
                            // element replaces BR rather than extending it.
                            target.BR = contactIds.ToArray();
                            break;
                        // Accepts the same four child names as ContactIds, listed in a different
                        // order. Case order does not change the result, since each label is
                        // distinct.
                        case "GroupIds":
                            groupIdsReader = reader.ReadSubtree();
                            groupIds = new System.Collections.Generic.List<GIK>();
                            while (this.TH(groupIdsReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    switch (groupIdsReader.LocalName)
                                    {
                                        case "RecurringMasterItemIdRanges":
                                            this.recurringMasterRangesReader = DL.MH("RecurringMasterItemIdRanges");
                                            groupIds.Add(((GIK)(this.recurringMasterRangesReader.FH(groupIdsReader.ReadSubtree()))));
                                            this.ZH(reader, "RecurringMasterItemIdRanges");
                                            break;
                                        case "OccurrenceItemId":
                                            this.occurrenceReader = KL.MH("OccurrenceItemId");
                                            groupIds.Add(((GIK)(this.occurrenceReader.FH(groupIdsReader.ReadSubtree()))));
                                            this.ZH(reader, "OccurrenceItemId");
                                            break;
                                        case "RecurringMasterItemId":
                                            this.recurringMasterReader = RL.MH("RecurringMasterItemId");
                                            groupIds.Add(((GIK)(this.recurringMasterReader.FH(groupIdsReader.ReadSubtree()))));
                                            this.ZH(reader, "RecurringMasterItemId");
                                            break;
                                        case "ItemId":
                                            this.idReader = WL.MH("ItemId");
                                            groupIds.Add(((GIK)(this.idReader.FH(groupIdsReader.ReadSubtree()))));
                                            this.ZH(reader, "ItemId");
                                            break;
                                    }
                                }
                                this.YH(groupIdsReader);
                            }
                            // OR is replaced by a new array built from this element's children
                            // only.
                            target.OR = groupIds.ToArray();
                            break;
                        // Collects ExtendedProperty children; any other child name is passed over.
                        case "ExtendedProperties":
                            propertiesReader = reader.ReadSubtree();
                            properties = new System.Collections.Generic.List<YXK>();
                            while (this.TH(propertiesReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    switch (propertiesReader.LocalName)
                                    {
                                        case "ExtendedProperty":
                                            this.extendedPropertyReader = MM.MH("ExtendedProperty");
                                            // The MM reader's result is added without a cast,
                                            // since the list is typed YXK.
                                            properties.Add(this.extendedPropertyReader.FH(propertiesReader.ReadSubtree()));
                                            this.ZH(reader, "ExtendedProperty");
                                            break;
                                    }
                                }
                                this.YH(propertiesReader);
                            }
                            // An ExtendedProperties element with no matching children sets GR to a
                            // zero-length array.
                            target.GR = properties.ToArray();
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads a KPJ target whose only list of its own is ExtendedProperties, collected as in YCR.
    /// </summary>
    internal class ZCR : PA<KPJ>
    {
        
        private MDR baseReader;
        private MM extendedPropertyReader;
        
        public ZCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to ZCR.
        /// </summary>
        public static ZCR MH(string name)
        {
            ZCR instance = AA.N<ZCR>(name);
            if ((instance == null))
            {
                instance = new ZCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, KPJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    XmlReader propertiesReader;
                    System.Collections.Generic.List<YXK> properties;
                    switch (reader.LocalName)
                    {
                        case "ExtendedProperties":
                            // The sub-reader bounds the walk to this element, and its children are
                            // gathered into a new list.
                            propertiesReader = reader.ReadSubtree();
                            properties = new System.Collections.Generic.List<YXK>();
                            while (this.TH(propertiesReader))
                            {
                                if ((reader.NodeType == XmlNodeType.Element))
                                {
                                    switch (propertiesReader.LocalName)
                                    {
                                        case "ExtendedProperty":
                                            this.extendedPropertyReader = MM.MH("ExtendedProperty");
                                            properties.Add(this.extendedPropertyReader.FH(propertiesReader.ReadSubtree()));
                                            this.ZH(reader, "ExtendedProperty");
                                            break;
                                    }
                                }
                                this.YH(propertiesReader);
                            }
                            // GR is replaced, not merged, each time an ExtendedProperties element
                            // is read.
                            target.GR = properties.ToArray();
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads a JPJ target made of an address text and a display name text.
    /// </summary>
    internal class TCR : PA<JPJ>
    {
        
        private MDR baseReader;
        
        public TCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to TCR.
        /// </summary>
        public static TCR MH(string name)
        {
            TCR instance = AA.N<TCR>(name);
            if ((instance == null))
            {
                instance = new TCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, JPJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string smtpAddress;
                    string displayName;
                    switch (reader.LocalName)
                    {
                        case "SmtpAddress":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                smtpAddress = reader.Value;
                                // UR keeps the text as read; nothing here checks that it is a
                                // valid address.
                                target.UR = smtpAddress;
                            }
                            break;
                        case "DisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                displayName = reader.Value;
                                // IR receives the display name text; a self-closing element leaves
                                // it unchanged.
                                target.IR = displayName;
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
    
    /// <summary>
    /// Reads an SPJ target whose own field is DisplayName, stored in IR as in TCR.
    /// </summary>
    internal class NCR : PA<SPJ>
    {
        
        private MDR baseReader;
        
        public NCR(string name) : 
                base(name)
        {
            this.baseReader = MDR.MH(null);
        }
        
        /// <summary>
        /// Get-or-create through AA.N and AA.A, typed to NCR.
        /// </summary>
        public static NCR MH(string name)
        {
            NCR instance = AA.N<NCR>(name);
            if ((instance == null))
            {
                instance = new NCR(name);
                AA.A(instance);
            }
            return instance;
        }
        
        public override void FH(XmlReader reader, SPJ target)
        {
            if (this.CH(reader))
            {
                this.YH(reader);
            }
            do
            {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)))
                {
                    string value;
                    switch (reader.LocalName)
                    {
                        case "DisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                value = reader.Value;
                                // IR takes only the first child node's value, so text split by a
                                // comment keeps only its first part.
                                target.IR = value;
                            }
                            break;
                        default:
                            this.baseReader.FH(reader, target);
                            break;
                    }
                }
                if (this.DH)
                {
                    this.YH(reader);
                }
            }
            while (this.NH(reader));
        }
    }
}
