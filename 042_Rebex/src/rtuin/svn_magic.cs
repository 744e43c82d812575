/*
 * Maps XML elements and attributes onto item objects. One reader per item kind walks an XmlReader,
 * switches on each node's local name, and copies text, parsed dates, numbers, booleans or base64
 * bytes into the item's fields. Each reader type has a static Get that asks tjugs.dcvcu for an
 * instance under the element name; if none comes back, it builds one and passes it to tjugs.bxkbt,
 * so the returned instance can be shared between calls. The file, reference and item attachment
 * readers handle their own elements and send every other element to an AttachmentReader obtained
 * with Get(null), which fills the fields common to all attachments. Nested structures, such as an
 * attachment id or an embedded item, go to other readers through XmlReader.ReadSubtree, and bhzob
 * is then called with the same element name. All the pnnag loops have the same shape: a kauyc call
 * first when lbfyj holds, then a do-while driven by xjgse, with kauyc repeated on each pass where
 * tmjpg is set.
 */
namespace rtuin
{
    /// <summary>
    /// Fills a kowts from reminder XML. Each of the four recognised names sets one field, and any
    /// other name is passed over without touching the item.
    /// </summary>
    internal class ReminderMessageDataReader : dlzjm<kowts>
    {
        public static ReminderMessageDataReader Get(string elementName)
        {
            ReminderMessageDataReader reader = tjugs.dcvcu<ReminderMessageDataReader>(elementName);
            if (reader == null)
            {
                reader = new ReminderMessageDataReader(elementName);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public ReminderMessageDataReader(string elementName) : base(elementName)
        {
        }

        /// <summary>
        /// Walks the nodes from the current position and acts only on element and attribute nodes.
        /// lbfyj and kauyc run once before the loop, and xjgse decides whether another pass
        /// follows.
        /// </summary>
        public override void pnnag(System.Xml.XmlReader reader, kowts item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "ReminderText":
                            // An empty element such as <ReminderText/> has no child node, so the
                            // field keeps its prior value. Otherwise Read moves onto the child and
                            // its Value is taken; a start tag followed directly by an end tag
                            // makes Read land on the end tag, whose Value is an empty string.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.duypp = reader.Value;
                            }
                            break;
                        case "Location":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.joefn = reader.Value;
                            }
                            break;
                        case "StartTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToDateTime parses with the current culture. An empty or
                                // unparseable value throws FormatException, and in that case the
                                // flag on the next line is not set.
                                item.xzbal = System.Convert.ToDateTime(reader.Value);
                                // Records that StartTime was actually read, since a DateTime field
                                // cannot itself show absence. It stays unchanged when the element
                                // is empty or missing.
                                item.fctcc = true;
                            }
                            break;
                        case "EndTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Same pattern as StartTime: ttzul holds the parsed value and
                                // ytyye marks it as present.
                                item.ttzul = System.Convert.ToDateTime(reader.Value);
                                item.ytyye = true;
                            }
                            break;
                    }
                }

                // Checked on every pass after the switch, so kauyc runs with the reader wherever
                // the case left it. For elements whose content was read, that is the child text
                // node.
                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Fills a pgtvj from a body element. Its settings arrive as attribute nodes and its content
    /// arrives as a text node.
    /// </summary>
    internal class BodyReader : dlzjm<pgtvj>
    {
        public static BodyReader Get(string elementName)
        {
            BodyReader reader = tjugs.dcvcu<BodyReader>(elementName);
            if (reader == null)
            {
                reader = new BodyReader(elementName);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public BodyReader(string elementName) : base(elementName)
        {
        }

        public override void pnnag(System.Xml.XmlReader reader, pgtvj item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // ReadContentAsString returns the attribute value when the reader sits on
                        // an attribute node. The string is then converted by wgufc.unkvk before
                        // being stored.
                        case "BodyType":
                            item.vkzsb = wgufc.unkvk(reader.ReadContentAsString());
                            break;
                        case "IsTruncated":
                            // ReadContentAsBoolean follows XML Schema rules, so "true", "false",
                            // "1" and "0" are all accepted, unlike the Convert.ToBoolean used by
                            // the attachment readers. abknf marks the value as read.
                            item.oknym = reader.ReadContentAsBoolean();
                            item.abknf = true;
                            break;
                    }
                }

                // Text is taken outside the name switch, so any text node reached in the loop
                // overwrites nhfzr. With several text nodes, the last one wins.
                if (reader.NodeType == System.Xml.XmlNodeType.Text)
                {
                    item.nhfzr = reader.Value;
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Fills the fields common to all attachment kinds. The file, reference and item attachment
    /// readers call its pnnag for every name they do not handle themselves.
    /// </summary>
    internal class AttachmentReader : dlzjm<whhwc>
    {
        /// <summary>
        /// Set anew each time an AttachmentId element is met, not in the constructor, and kept on
        /// the instance afterwards.
        /// </summary>
        private dfqmi attachmentIdReader;

        public static AttachmentReader Get(string elementName)
        {
            AttachmentReader reader = tjugs.dcvcu<AttachmentReader>(elementName);
            if (reader == null)
            {
                reader = new AttachmentReader(elementName);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public AttachmentReader(string elementName) : base(elementName)
        {
        }

        public override void pnnag(System.Xml.XmlReader reader, whhwc item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "AttachmentId":
                            // ReadSubtree gives the nested reader a view limited to this element
                            // and its descendants, and the outer reader must not be moved while
                            // that view is in use. After wfwje returns, bhzob receives the outer
                            // reader and the element name.
                            attachmentIdReader = dfqmi.ftpiy("AttachmentId");
                            item.yuony = attachmentIdReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "AttachmentId");
                            break;
                        case "Name":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.lcstl = reader.Value;
                            }
                            break;
                        case "ContentType":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.ajxiv = reader.Value;
                            }
                            break;
                        case "ContentId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.xcpgh = reader.Value;
                            }
                            break;
                        case "ContentLocation":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.wafnu = reader.Value;
                            }
                            break;
                        case "Size":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToInt32 turns "2048" into 2048. A value past
                                // Int32.MaxValue, such as "3000000000", throws OverflowException,
                                // and a non-numeric value throws FormatException. bfyfy marks Size
                                // as read.
                                item.ubwan = System.Convert.ToInt32(reader.Value);
                                item.bfyfy = true;
                            }
                            break;
                        case "LastModifiedTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.hbdgv = System.Convert.ToDateTime(reader.Value);
                                item.ktzpi = true;
                            }
                            break;
                        case "IsInline":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToBoolean accepts "true" or "false" in any letter case
                                // with surrounding whitespace, and throws FormatException for "1"
                                // or "0". uxvbx marks the value as read.
                                item.ekcgd = System.Convert.ToBoolean(reader.Value);
                                item.uxvbx = true;
                            }
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Fills an enome with its two file-specific fields and lets the shared AttachmentReader fill
    /// the rest.
    /// </summary>
    internal class FileAttachmentReader : dlzjm<enome>
    {
        /// <summary>
        /// Fetched once in the constructor through AttachmentReader.Get(null) and reused for every
        /// call on this instance.
        /// </summary>
        private AttachmentReader attachmentReader;

        public static FileAttachmentReader Get(string elementName)
        {
            FileAttachmentReader reader = tjugs.dcvcu<FileAttachmentReader>(elementName);
            if (reader == null)
            {
                reader = new FileAttachmentReader(elementName);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public FileAttachmentReader(string elementName) : base(elementName)
        {
            attachmentReader = AttachmentReader.Get(null);
        }

        public override void pnnag(System.Xml.XmlReader reader, enome item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "IsContactPhoto":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.qkdxn = System.Convert.ToBoolean(reader.Value);
                                item.dczku = true;
                            }
                            break;
                        case "Content":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // FromBase64String ignores whitespace and yields three bytes for
                                // every four characters, so eight unpadded characters give six
                                // bytes. Invalid characters or a bad length throw FormatException.
                                // No presence flag is set for this field.
                                item.pjfjk = System.Convert.FromBase64String(reader.Value);
                            }
                            break;
                        default:
                            // The same XmlReader goes to the nested pnnag, which runs its own
                            // lbfyj, kauyc and xjgse loop. Because the reader only moves forward,
                            // any nodes that call consumes are not revisited by this loop. The
                            // enome item is passed where a whhwc is expected.
                            attachmentReader.pnnag(reader, item);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Fills a khsph. Only AttachLongPathName is handled here; any other element or attribute name
    /// goes to the shared AttachmentReader.
    /// </summary>
    internal class ReferenceAttachmentReader : dlzjm<khsph>
    {
        private AttachmentReader attachmentReader;

        public static ReferenceAttachmentReader Get(string elementName)
        {
            ReferenceAttachmentReader reader = tjugs.dcvcu<ReferenceAttachmentReader>(elementName);
            if (reader == null)
            {
                reader = new ReferenceAttachmentReader(elementName);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public ReferenceAttachmentReader(string elementName) : base(elementName)
        {
            attachmentReader = AttachmentReader.Get(null);
        }

        public override void pnnag(System.Xml.XmlReader reader, khsph item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "AttachLongPathName")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            item.bihgh = reader.Value;
                        }
                    }
                    else
                    {
                        // Everything except AttachLongPathName is delegated, so common fields such
                        // as Name or Size land on this khsph through the base reader.
                        attachmentReader.pnnag(reader, item);
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }

    /// <summary>
    /// Fills an slhwx whose embedded item can be one of ten kinds, each parsed by its own reader
    /// from the element's subtree.
    /// </summary>
    internal class ItemAttachmentReader : dlzjm<slhwx>
    {
        /// <summary>
        /// Only attachmentReader is set in the constructor. Each of the ten typed reader fields is
        /// assigned when its element is met and keeps the last reader obtained.
        /// </summary>
        private AttachmentReader attachmentReader;
        private wdmnq meetingRequestReader;
        private niuxa taskReader;
        private ugljb meetingResponseReader;
        private kofyj meetingMessageReader;
        private fehph itemReader;
        private qusin postItemReader;
        private jzikx messageReader;
        private hkvnr contactReader;
        private ykroa calendarItemReader;
        private whuvd meetingCancellationReader;

        public static ItemAttachmentReader Get(string elementName)
        {
            ItemAttachmentReader reader = tjugs.dcvcu<ItemAttachmentReader>(elementName);
            if (reader == null)
            {
                reader = new ItemAttachmentReader(elementName);
                tjugs.bxkbt(reader);
            }
            return reader;
        }

        public ItemAttachmentReader(string elementName) : base(elementName)
        {
            attachmentReader = AttachmentReader.Get(null);
        }

        public override void pnnag(System.Xml.XmlReader reader, slhwx item)
        {
            if (lbfyj(reader))
            {
                kauyc(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        // Each item case fetches a reader for its element name through that reader
                        // type's static method, parses the subtree into zdiwj, and then calls
                        // bhzob with the same name. All ten cases write the same field, so if more
                        // than one such element appears, the last one read is kept.
                        case "MeetingRequest":
                            meetingRequestReader = wdmnq.jngfj("MeetingRequest");
                            item.zdiwj = meetingRequestReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "MeetingRequest");
                            break;
                        case "Task":
                            taskReader = niuxa.rljtu("Task");
                            item.zdiwj = taskReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Task");
                            break;
                        case "MeetingResponse":
                            meetingResponseReader = ugljb.wguch("MeetingResponse");
                            item.zdiwj = meetingResponseReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "MeetingResponse");
                            break;
                        case "MeetingMessage":
                            meetingMessageReader = kofyj.lxulc("MeetingMessage");
                            item.zdiwj = meetingMessageReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "MeetingMessage");
                            break;
                        case "Item":
                            itemReader = fehph.geucr("Item");
                            item.zdiwj = itemReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Item");
                            break;
                        case "PostItem":
                            postItemReader = qusin.ppyeo("PostItem");
                            item.zdiwj = postItemReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "PostItem");
                            break;
                        case "Message":
                            messageReader = jzikx.lqcmf("Message");
                            item.zdiwj = messageReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Message");
                            break;
                        case "Contact":
                            contactReader = hkvnr.gpeow("Contact");
                            item.zdiwj = contactReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "Contact");
                            break;
                        case "CalendarItem":
                            calendarItemReader = ykroa.ffwqy("CalendarItem");
                            item.zdiwj = calendarItemReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "CalendarItem");
                            break;
                        case "MeetingCancellation":
                            meetingCancellationReader = whuvd.fcybo("MeetingCancellation");
                            item.zdiwj = meetingCancellationReader.wfwje(reader.ReadSubtree());
                            bhzob(reader, "MeetingCancellation");
                            break;
                        // Names that are not item kinds, such as Name, Size or AttachmentId, fall
                        // through to AttachmentReader, which sets the common fields on this slhwx.
                        default:
                            attachmentReader.pnnag(reader, item);
                            break;
                    }
                }

                if (tmjpg)
                {
                    kauyc(reader);
                }
            }
            while (xjgse(reader));
        }
    }
}
