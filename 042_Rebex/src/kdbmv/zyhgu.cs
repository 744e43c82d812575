/*
 * Builds objects from pieces of an XML response. A family of per-element readers does the work,
 * each built on the base classes wmkpm<T> or vfxam. Each reader is obtained through a static
 * GetReader, which reuses an instance that kyvmi returns for the element name and otherwise
 * creates and registers one. The acrsd methods share one loop shape: an optional first yvdwq step,
 * then a do-while that looks at the current node, dispatches on its local name, and repeats while
 * mnarx returns true. Child elements are handed to nested readers through ReadSubtree and weocm,
 * and unrecognised names are either skipped or passed to a ResponseMessageReader or
 * BaseItemIdReader that fills the same target object.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace kdbmv
{
    /// <summary>
    /// Reads into a wptoz. The AlternateId element is decoded by one of three readers chosen from
    /// its xsi:type attribute, and every other element or attribute name goes to the
    /// ResponseMessageReader, which writes onto the same target.
    /// </summary>
    internal class ConvertIdResponseMessageReader : wmkpm<wptoz>
    {

        #region AlternateId

        /// <summary>
        /// Fetched once in the constructor under a null element name, then given every node this
        /// class does not handle itself; passing the wptoz target to it means wptoz must be usable
        /// as an lhlbf.
        /// </summary>
        private ResponseMessageReader responseMessageReader;

        /// <summary>
        /// These three fields are overwritten each time an AlternateId element of the matching type
        /// is met, so each holds only the reader used most recently; within a branch the field is
        /// always assigned before it is used.
        /// </summary>
        private nrzja alternatePublicFolderIdReader;

        private sllpk alternatePublicFolderItemIdReader;

        private wgril alternateIdReader;

        #endregion

        /// <summary>
        /// Asks kyvmi.pzgoh for a reader already known under elementName; only when that yields
        /// null is a new one built and handed to kyvmi.dzxae, so a later call with the same name
        /// can get that instance back. Every GetReader in this file follows this pattern.
        /// </summary>
        public static ConvertIdResponseMessageReader GetReader(string elementName)
        {
            ConvertIdResponseMessageReader accessor = kyvmi.pzgoh<ConvertIdResponseMessageReader>(elementName);

            if (accessor == null)
            {
                accessor = new ConvertIdResponseMessageReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        /// <summary>
        /// Unlike GetReader, calling this constructor directly creates an instance that is not
        /// passed to kyvmi.dzxae.
        /// </summary>
        public ConvertIdResponseMessageReader(string elementName) : base(elementName)
        {
            this.responseMessageReader = ResponseMessageReader.GetReader(null);
        }

        public override void acrsd(XmlReader reader, wptoz target_instance)
        {
            // When jxunj reports true, yvdwq runs once before the first node is examined; after
            // that the loop consults yqwke and mnarx on every pass to decide whether to step and
            // whether to continue.
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                // Only element and attribute nodes are dispatched; text, whitespace and other node
                // kinds go straight to the stepping at the end of the pass.
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "AlternateId":
                        {
                            // Check element v instance type
                            string typeQualified = reader.GetAttribute(
                                "type",
                                "http://www.w3.org/2001/XMLSchema-instance");

                            // strip prefix
                            int nsSeparatorPos = typeQualified == null ? -1 : typeQualified.IndexOf(':');
                            // GetAttribute returns null when xsi:type is absent, which leaves the
                            // separator position at -1 and the value unchanged. With a value such
                            // as t:AlternateIdType the colon is at index 1 and Substring(2) yields
                            // AlternateIdType; a value without a prefix is used as is.
                            if (nsSeparatorPos >= 0)
                                typeQualified = typeQualified.Substring(nsSeparatorPos + 1);

                            // Only the unprefixed type name is compared, so whichever namespace
                            // prefix the document uses is accepted. If the name matches none of
                            // the three types, islaf keeps its previous value and the element's
                            // content is not parsed here.
                            if (typeQualified == "AlternatePublicFolderIdType")
                            {
                                // alternatepublicfolderidtype
                                alternatePublicFolderIdReader = nrzja.kgxiq("AlternateId");
                                // ReadSubtree gives the nested reader a view limited to this
                                // AlternateId element and its descendants, so its weocm call
                                // cannot read on into sibling elements.
                                target_instance.islaf = alternatePublicFolderIdReader.weocm(reader.ReadSubtree());
                            }
                            else if (typeQualified == "AlternatePublicFolderItemIdType")
                            {
                                // alternatepublicfolderitemidtype
                                alternatePublicFolderItemIdReader = sllpk.msuvy("AlternateId");
                                target_instance.islaf = alternatePublicFolderItemIdReader.weocm(reader.ReadSubtree());
                            }
                            else if (typeQualified == "AlternateIdType")
                            {
                                // alternateidtype
                                alternateIdReader = wgril.eeqnr("AlternateId");
                                target_instance.islaf = alternateIdReader.weocm(reader.ReadSubtree());
                            }

                            // fwmup runs with the element name after the subtree step, whichever
                            // branch was taken, including when no type matched.
                            this.fwmup(reader, "AlternateId");
                            break;
                        }

                        default:
                        {
                            // Any other name, attributes included, is given to the
                            // response-message reader with this same target, so fields such as the
                            // response code and message text land on the wptoz being built.
                            this.responseMessageReader.acrsd(reader, target_instance);
                            break;
                        }
                    }
                }

                // yqwke is checked after every node, whether or not the switch handled it.
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Captures the current element as a standalone XmlElement instead of mapping its content onto
    /// a model object.
    /// </summary>
    internal class XmlElementReader : vfxam
    {
        public static XmlElementReader GetReader(string elementName)
        {
            XmlElementReader accessor = kyvmi.pzgoh<XmlElementReader>(elementName);

            if (accessor == null)
            {
                accessor = new XmlElementReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        /// <summary>
        /// The constructor is private, so instances come only from GetReader.
        /// </summary>
        private XmlElementReader(string elementName) : base(elementName)
        {

        }

        /// <summary>
        /// ReadOuterXml returns the markup of the current element with all its children and moves
        /// the reader past that element; the markup is then parsed into a new XmlDocument. Each
        /// call therefore returns an element owned by its own document, so putting results from
        /// several calls into one tree needs ImportNode. The only caller in this file invokes it
        /// when the reader is on an element node.
        /// </summary>
        public XmlElement ReadElement(XmlReader reader)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(reader.ReadOuterXml());
            return document.DocumentElement;
        }
    }

    /// <summary>
    /// Stores the text content of an element in kdhqf.xqgsy.
    /// </summary>
    internal class TextContentReader : wmkpm<kdhqf>
    {
        public static TextContentReader GetReader(string elementName)
        {
            TextContentReader accessor = kyvmi.pzgoh<TextContentReader>(elementName);

            if (accessor == null)
            {
                accessor = new TextContentReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public TextContentReader(string elementName) : base(elementName)
        {

        }

        public override void acrsd(XmlReader reader, kdhqf target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                // Only nodes of type Text are taken. CDATA sections, whitespace and significant
                // whitespace have other node types and are ignored. If several Text nodes occur,
                // for example split by a comment, each one overwrites the previous value, so the
                // last is kept.
                if (reader.NodeType == System.Xml.XmlNodeType.Text)
                {
                    target_instance.xqgsy = reader.Value;
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Reads an xhhhc whose only recognised child is ResponseMessage; all other nodes pass through
    /// the loop without effect.
    /// </summary>
    internal class ResponseMessageWrapperReader : wmkpm<xhhhc>
    {

        #region ResponseMessage
        /// <summary>
        /// Assigned from GetReader("ResponseMessage") each time that element appears, rather than
        /// fetched once under a null name as in the other classes.
        /// </summary>
        private ResponseMessageReader responseMessageReader;
        #endregion

        public static ResponseMessageWrapperReader GetReader(string elementName)
        {
            ResponseMessageWrapperReader accessor = kyvmi.pzgoh<ResponseMessageWrapperReader>(elementName);

            if (accessor == null)
            {
                accessor = new ResponseMessageWrapperReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public ResponseMessageWrapperReader(string elementName) : base(elementName)
        {

        }

        public override void acrsd(XmlReader reader, xhhhc target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ResponseMessage":
                        {
                            responseMessageReader = ResponseMessageReader.GetReader("ResponseMessage");
                            // The nested reader sees only the ResponseMessage subtree, and its
                            // weocm result replaces tsjbj, so a second ResponseMessage element
                            // would overwrite the first.
                            target_instance.tsjbj = responseMessageReader.weocm(
                                reader.ReadSubtree());

                            this.fwmup(reader, "ResponseMessage");
                            break;
                        }

                        default:
                        {
                            break;
                        }
                    }
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Fills the common response fields of an lhlbf. Other readers here pass it their unmatched
    /// nodes so that their own targets receive these fields too. Names it does not know are
    /// ignored.
    /// </summary>
    internal class ResponseMessageReader : wmkpm<lhlbf>
    {

        #region MessageXml

        /// <summary>
        /// Reassigned on each MessageXml element; it is read only inside that branch.
        /// </summary>
        private MessageXmlReader messageXmlReader;

        #endregion

        public static ResponseMessageReader GetReader(string elementName)
        {
            ResponseMessageReader accessor = kyvmi.pzgoh<ResponseMessageReader>(elementName);

            if (accessor == null)
            {
                accessor = new ResponseMessageReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public ResponseMessageReader(string elementName) : base(elementName)
        {

        }

        public override void acrsd(XmlReader reader, lhlbf target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "MessageText":
                        {
                            // For a non-empty element, Read moves onto its first child and that
                            // child's Value is stored. A self-closed <MessageText/> leaves ffrvm
                            // unchanged.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                target_instance.ffrvm = strValue;
                            }
                            break;
                        }

                        // cfwan is set together with fzzfd, so it records that a ResponseCode with
                        // content was read; an empty element sets neither of them.
                        case "ResponseCode":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                target_instance.fzzfd = strValue;
                                target_instance.cfwan = true;
                            }
                            break;
                        }

                        case "DescriptiveLinkKey":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                // Convert.ToInt32 parses the child text as a decimal integer, so
                                // 12 becomes 12. Non-numeric text throws FormatException and a
                                // value outside the Int32 range throws OverflowException; in both
                                // cases bfsdh stays unset because the exception comes first.
                                target_instance.evatd = System.Convert.ToInt32(strValue);
                                target_instance.bfsdh = true;
                            }
                            break;
                        }

                        case "MessageXml":
                        {
                            this.messageXmlReader = MessageXmlReader.GetReader("MessageXml");
                            // The MessageXml subtree goes to MessageXmlReader, which gathers its
                            // elements as XmlElement objects; the weocm result replaces cfsay.
                            target_instance.cfsay = this.messageXmlReader.weocm(reader.ReadSubtree());

                            this.fwmup(reader, "MessageXml");
                            break;
                        }

                        case "ResponseClass":
                        {
                            // This case also matches attribute nodes, and on an attribute
                            // ReadContentAsString returns the attribute's value; btusp.eqlxq then
                            // converts that text into dufgo.
                            string txt = reader.ReadContentAsString();

                            target_instance.dufgo = btusp.eqlxq(txt);
                            break;
                        }

                        default:
                        {
                            break;
                        }
                    }
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Collects the elements found inside MessageXml into the esdif array iyphm as XmlElement
    /// objects, keeping whatever iyphm already held.
    /// </summary>
    internal class MessageXmlReader : wmkpm<esdif>
    {

        #region ExchangeItemId

        /// <summary>
        /// Fetched once in the constructor under a null name and used for every element this reader
        /// collects.
        /// </summary>
        private XmlElementReader elementReader;

        #endregion

        public static MessageXmlReader GetReader(string elementName)
        {
            MessageXmlReader accessor = kyvmi.pzgoh<MessageXmlReader>(elementName);

            if (accessor == null)
            {
                accessor = new MessageXmlReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public MessageXmlReader(string elementName) : base(elementName)
        {
            this.elementReader = XmlElementReader.GetReader(null);
        }

        public override void acrsd(XmlReader reader, esdif target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            List<XmlElement> elements;
            // Existing entries are copied into the list so that new elements are appended after
            // them rather than replacing them. For example, an iyphm of two elements plus three
            // elements read here gives an array of five. A null iyphm starts from an empty list.
            if (target_instance.iyphm == null)
            {
                elements = new List<XmlElement>();
            }
            else
            {
                elements = new List<XmlElement>(
                    target_instance.iyphm
                    );
            }

            do
            {
                // Only element nodes are taken, and each is read whole by ReadElement, which also
                // moves the reader past that element before the stepping at the end of the pass.
                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                {
                    elements.Add(this.elementReader.ReadElement(reader));
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));

            // The array is built once, after the loop, so iyphm is replaced only when the loop
            // finishes without an exception.
            target_instance.iyphm = elements.ToArray();
        }
    }

    /// <summary>
    /// Reads an xpznr. Six names are converted here, and all other names go to the
    /// ResponseMessageReader with the same target.
    /// </summary>
    internal class UnifiedMessagingResponseMessageReader : wmkpm<xpznr>
    {

        #region ExtendedResponseMessage
        /// <summary>
        /// Fetched once under a null name in the constructor and used for every name the switch
        /// does not match.
        /// </summary>
        private ResponseMessageReader responseMessageReader;
        #endregion

        public static UnifiedMessagingResponseMessageReader GetReader(string elementName)
        {
            UnifiedMessagingResponseMessageReader accessor = kyvmi.pzgoh<UnifiedMessagingResponseMessageReader>(elementName);

            if (accessor == null)
            {
                accessor = new UnifiedMessagingResponseMessageReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public UnifiedMessagingResponseMessageReader(string elementName) : base(elementName)
        {
            this.responseMessageReader = ResponseMessageReader.GetReader(null);
        }

        public override void acrsd(XmlReader reader, xpznr target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "IsOOF":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                // Convert.ToBoolean accepts True or False in any letter case, with
                                // surrounding white space, so XML true and false both parse. Text
                                // such as 1 or 0 throws FormatException.
                                target_instance.cfqwx = System.Convert.ToBoolean(strValue);
                            }
                            break;
                        }

                        case "IsTranscriptionEnabledInMailboxConfig":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                // Unlike the neighbouring flags, this one is converted by
                                // tswjd.hmfaa instead of Convert.ToBoolean, so the text it accepts
                                // is decided by that method.
                                target_instance.frnag = tswjd.hmfaa(strValue);
                            }
                            break;
                        }

                        case "IsMailboxQuotaExceeded":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                target_instance.hehek = System.Convert.ToBoolean(strValue);
                            }
                            break;
                        }

                        case "Greeting":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                // The child text is Base64-decoded into a byte array. For example,
                                // AQID gives the three bytes 1, 2 and 3, and text that is not
                                // valid Base64 throws FormatException.
                                target_instance.jmdig = System.Convert.FromBase64String(strValue);
                            }
                            break;
                        }

                        case "GreetingName":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                // Stored as text without conversion; an empty element leaves pwswg
                                // unchanged.
                                target_instance.pwswg = strValue;
                            }
                            break;
                        }

                        case "TaskTimedOut":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                // Parsed the same way as IsOOF, so only True or False in any
                                // letter case is accepted.
                                target_instance.zunrh = System.Convert.ToBoolean(strValue);
                            }
                            break;
                        }

                        default:
                        {
                            // Names such as ResponseCode or MessageText are not listed here, so
                            // they reach the response-message reader, which writes them onto this
                            // xpznr.
                            this.responseMessageReader.acrsd(reader, target_instance);
                            break;
                        }
                    }
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Reads a wjavt. A ClientIntent element is parsed by ClientIntentReader into zshkp, and every
    /// other name goes to the ResponseMessageReader.
    /// </summary>
    internal class ClientIntentResponseMessageReader : wmkpm<wjavt>
    {

        #region ItemToUpdate

        private ResponseMessageReader responseMessageReader;

        /// <summary>
        /// Reassigned on each ClientIntent element and used only inside that branch.
        /// </summary>
        private ClientIntentReader clientIntentReader;
        #endregion

        public static ClientIntentResponseMessageReader GetReader(string elementName)
        {
            ClientIntentResponseMessageReader accessor = kyvmi.pzgoh<ClientIntentResponseMessageReader>(elementName);

            if (accessor == null)
            {
                accessor = new ClientIntentResponseMessageReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public ClientIntentResponseMessageReader(string elementName) : base(elementName)
        {
            this.responseMessageReader = ResponseMessageReader.GetReader(null);
        }

        public override void acrsd(XmlReader reader, wjavt target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ClientIntent":
                        {
                            #region ClientIntent
                            // The reader is fetched under the name ClientIntent on each
                            // occurrence, and its result for the ClientIntent subtree replaces
                            // zshkp.
                            this.clientIntentReader = ClientIntentReader.GetReader("ClientIntent");
                            target_instance.zshkp = this.clientIntentReader.weocm(reader.ReadSubtree());
                            #endregion

                            this.fwmup(reader, "ClientIntent");
                            break;
                        }

                        default:
                        {
                            this.responseMessageReader.acrsd(reader, target_instance);
                            break;
                        }
                    }
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Maps the children of an element onto a yrivh; names it does not know are ignored.
    /// </summary>
    internal class ClientIntentReader : wmkpm<yrivh>
    {

        #region ItemId

        private ItemIdReader itemIdReader;

        #endregion

        public static ClientIntentReader GetReader(string elementName)
        {
            ClientIntentReader accessor = kyvmi.pzgoh<ClientIntentReader>(elementName);

            if (accessor == null)
            {
                accessor = new ClientIntentReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public ClientIntentReader(string elementName) : base(elementName)
        {

        }

        public override void acrsd(XmlReader reader, yrivh target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ItemId":
                        {
                            this.itemIdReader = ItemIdReader.GetReader("ItemId");
                            // ItemId is read by its own reader, which is limited to that subtree;
                            // iammp receives the weocm result.
                            target_instance.iammp = this.itemIdReader.weocm(reader.ReadSubtree());

                            this.fwmup(reader, "ItemId");
                            break;
                        }

                        case "Intent":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                // Intent and ItemVersion are both parsed with Convert.ToInt32, so
                                // 4 becomes 4. Non-numeric text throws FormatException, and a
                                // self-closed element leaves the field unchanged.
                                target_instance.kuaig = System.Convert.ToInt32(strValue);
                            }
                            break;
                        }

                        case "ItemVersion":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                target_instance.baclz = System.Convert.ToInt32(strValue);
                            }
                            break;
                        }

                        case "WouldRepair":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                // Accepts only True or False in any letter case; other text throws
                                // FormatException.
                                target_instance.mezol = System.Convert.ToBoolean(strValue);
                            }
                            break;
                        }

                        case "PredictedAction":
                        {
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string strValue = reader.Value;
                                // nproe.vleaw converts the PredictedAction text, and tqpgk is set
                                // with it to show that a value was read; an empty element leaves
                                // both unchanged.
                                target_instance.irkva = nproe.vleaw(strValue);
                                target_instance.tqpgk = true;
                            }
                            break;
                        }

                        default:
                        {
                            break;
                        }
                    }
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Derives from vfxam rather than wmkpm&lt;T&gt;, so it offers ReadBaseItemId instead of an
    /// acrsd override; the id readers below call it for names they do not handle.
    /// </summary>
    internal class BaseItemIdReader : vfxam
    {
        public static BaseItemIdReader GetReader(string elementName)
        {
            BaseItemIdReader accessor = kyvmi.pzgoh<BaseItemIdReader>(elementName);

            if (accessor == null)
            {
                accessor = new BaseItemIdReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public BaseItemIdReader(string elementName) : base(elementName)
        {

        }

        /// <summary>
        /// The loop body inspects no node, so a call runs only the jxunj, yvdwq and mnarx stepping
        /// on the reader it is given and leaves target_instance as it was. Since the id readers
        /// pass their own targets here, sanba, issfj, nqjwm and srcfm must each be usable as a
        /// zfaav.
        /// </summary>
        public void ReadBaseItemId(XmlReader reader, zfaav target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Reads a sanba from its Id and ChangeKey nodes; other names go to BaseItemIdReader.
    /// </summary>
    internal class ItemIdReader : wmkpm<sanba>
    {

        #region ItemChange

        private BaseItemIdReader baseItemIdReader;
        #endregion

        public static ItemIdReader GetReader(string elementName)
        {
            ItemIdReader accessor = kyvmi.pzgoh<ItemIdReader>(elementName);

            if (accessor == null)
            {
                accessor = new ItemIdReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public ItemIdReader(string elementName) : base(elementName)
        {
            #region ItemChange
            // One BaseItemIdReader, fetched under a null name, serves every unmatched name this
            // reader meets.
            this.baseItemIdReader = BaseItemIdReader.GetReader(null);
            #endregion
        }

        public override void acrsd(XmlReader reader, sanba target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Id":
                        {
                            // On an attribute node ReadContentAsString returns the attribute's
                            // value. Id and ChangeKey are stored as text without any conversion.
                            target_instance.trbaa = reader.ReadContentAsString();
                            break;
                        }

                        case "ChangeKey":
                        {
                            target_instance.lgiqy = reader.ReadContentAsString();
                            break;
                        }

                        default:
                        {
                            // The same reader and target are passed on, so stepping done inside
                            // ReadBaseItemId affects where this loop's mnarx call continues.
                            this.baseItemIdReader.ReadBaseItemId(reader, target_instance);
                            break;
                        }
                    }
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Reads an issfj from OccurrenceId and ChangeKey, in the same layout as ItemIdReader but with
    /// a different id name.
    /// </summary>
    internal class OccurrenceIdReader : wmkpm<issfj>
    {

        #region OccurrenceItemId
        private BaseItemIdReader baseItemIdReader;

        #endregion

        public static OccurrenceIdReader GetReader(string elementName)
        {
            OccurrenceIdReader accessor = kyvmi.pzgoh<OccurrenceIdReader>(elementName);

            if (accessor == null)
            {
                accessor = new OccurrenceIdReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public OccurrenceIdReader(string elementName) : base(elementName)
        {
            this.baseItemIdReader = BaseItemIdReader.GetReader(null);
        }

        public override void acrsd(XmlReader reader, issfj target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "OccurrenceId":
                        {
                            // Stored as text; on an attribute node this is the attribute's value.
                            target_instance.xfhrw = reader.ReadContentAsString();
                            break;
                        }

                        case "ChangeKey":
                        {
                            target_instance.rjhps = reader.ReadContentAsString();
                            break;
                        }

                        default:
                        {
                            this.baseItemIdReader.ReadBaseItemId(reader, target_instance);
                            break;
                        }
                    }
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Reads an nqjwm from RecurringMasterId, ChangeKey and InstanceIndex; other names go to
    /// BaseItemIdReader.
    /// </summary>
    internal class OccurrenceItemIdReader : wmkpm<nqjwm>
    {

        #region Item
        private BaseItemIdReader baseItemIdReader;

        #endregion

        public static OccurrenceItemIdReader GetReader(string elementName)
        {
            OccurrenceItemIdReader accessor = kyvmi.pzgoh<OccurrenceItemIdReader>(elementName);

            if (accessor == null)
            {
                accessor = new OccurrenceItemIdReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public OccurrenceItemIdReader(string elementName) : base(elementName)
        {
            this.baseItemIdReader = BaseItemIdReader.GetReader(null);
        }

        public override void acrsd(XmlReader reader, nqjwm target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "RecurringMasterId":
                        {
                            target_instance.ekjfj = reader.ReadContentAsString();
                            break;
                        }

                        case "ChangeKey":
                        {
                            target_instance.znqfb = reader.ReadContentAsString();
                            break;
                        }

                        case "InstanceIndex":
                        {
                            // ReadContentAsInt converts the content as an xs:int, so 3 gives 3.
                            // Text that is not an integer throws FormatException.
                            target_instance.wbgus = reader.ReadContentAsInt();
                            break;
                        }

                        default:
                        {
                            this.baseItemIdReader.ReadBaseItemId(reader, target_instance);
                            break;
                        }
                    }
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }

    /// <summary>
    /// Reads an srcfm from RootItemId and RootItemChangeKey; other names go to BaseItemIdReader.
    /// </summary>
    internal class RootItemIdReader : wmkpm<srcfm>
    {

        #region RootItemId
        private BaseItemIdReader baseItemIdReader;
        #endregion

        public static RootItemIdReader GetReader(string elementName)
        {
            RootItemIdReader accessor = kyvmi.pzgoh<RootItemIdReader>(elementName);

            if (accessor == null)
            {
                accessor = new RootItemIdReader(elementName);
                kyvmi.dzxae(accessor);
            }

            return accessor;
        }

        public RootItemIdReader(string elementName) : base(elementName)
        {
            this.baseItemIdReader = BaseItemIdReader.GetReader(null);
        }

        public override void acrsd(XmlReader reader, srcfm target_instance)
        {
            bool foo = this.jxunj(reader);

            if (foo)
            {
                this.yvdwq(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element
                    || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "RootItemId":
                        {
                            target_instance.jdgoa = reader.ReadContentAsString();
                            break;
                        }

                        case "RootItemChangeKey":
                        {
                            // The change key is taken from the node named RootItemChangeKey, not
                            // ChangeKey as in the other id readers.
                            target_instance.kflff = reader.ReadContentAsString();
                            break;
                        }

                        default:
                        {
                            // Unmatched names, including ChangeKey, go to BaseItemIdReader with
                            // this same target.
                            this.baseItemIdReader.ReadBaseItemId(reader, target_instance);
                            break;
                        }
                    }
                }

                if (this.yqwke)
                {
                    this.yvdwq(reader);
                }
            }
            while (this.mnarx(reader));
        }
    }
}
