/*
 * Reads the item-side field changes of an update. DeleteItemFieldReader and SetItemFieldReader
 * each pass elements to an ItemChangeDescriptionReader. SetItemFieldReader also picks out one item
 * element of eleven kinds and stores it in Item. Both come from Create, which returns the instance
 * cached for the element name or builds and caches a new one, so their sub-reader fields live as
 * long as that cached instance.
 */
namespace Rebex.Net.Ews.Schemas {
    using System.Xml;

    /// <summary>
    /// Reads a DeleteItemField element.
    /// </summary>
    internal class DeleteItemFieldReader : ElementReader<DeleteItemFieldType> {
        /// <summary>
        /// Built once in the constructor with a null element name; all of this field's content is
        /// read through it.
        /// </summary>
        private ItemChangeDescriptionReader baseReader;

        /// <summary>
        /// Returns the cached reader for this name when Get finds one; otherwise it builds one and
        /// adds it to the cache.
        /// </summary>
        public static DeleteItemFieldReader Create(string elementName) {
            DeleteItemFieldReader reader = ReaderCache.Get<DeleteItemFieldReader>(elementName);
            if (reader == null) {
                reader = new DeleteItemFieldReader(elementName);
                ReaderCache.Add(reader);
            }
            return reader;
        }

        public DeleteItemFieldReader(string elementName) : base(elementName) {
            baseReader = ItemChangeDescriptionReader.Create(null);
        }

        public override void ReadContent(XmlReader reader, DeleteItemFieldType target) {
            if (IsAtStart(reader)) {
                MoveNext(reader);
            }
            // A do-while, so the body runs once before HasNext is first checked.
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // No name is tested, so every element and attribute goes to the description
                    // reader.
                    baseReader.ReadContent(reader, target);
                }
                if (AdvanceEachNode) {
                    MoveNext(reader);
                }
            } while (HasNext(reader));
        }
    }

    /// <summary>
    /// Reads an item field change that carries an item of any kind.
    /// </summary>
    internal class SetItemFieldReader : ElementReader<SetItemFieldType> {
        /// <summary>
        /// Reads the common change-description fields for any name the item switch below does not
        /// claim.
        /// </summary>
        private ItemChangeDescriptionReader baseReader;
        /// <summary>
        /// The eleven item readers are fetched from the cache only when their element is met, so
        /// each stays null until then.
        /// </summary>
        private MessageReader messageReader;
        private CalendarItemReader calendarItemReader;
        private ContactReader contactReader;
        private DistributionListReader distributionListReader;
        private ItemReader itemReader;
        private MeetingCancellationReader meetingCancellationReader;
        private MeetingMessageReader meetingMessageReader;
        private MeetingRequestReader meetingRequestReader;
        private MeetingResponseReader meetingResponseReader;
        private PostItemReader postItemReader;
        private TaskReader taskReader;

        public static SetItemFieldReader Create(string elementName) {
            SetItemFieldReader reader = ReaderCache.Get<SetItemFieldReader>(elementName);
            if (reader == null) {
                reader = new SetItemFieldReader(elementName);
                ReaderCache.Add(reader);
            }
            return reader;
        }

        /// <summary>
        /// Only the description reader is made up front; the item readers are made on demand.
        /// </summary>
        public SetItemFieldReader(string elementName) : base(elementName) {
            baseReader = ItemChangeDescriptionReader.Create(null);
        }

        /// <summary>
        /// Each item case replaces target.Item, so with Message followed by Task only the task is
        /// kept. Every case runs in the same order: fetch the reader, deserialize, then
        /// SkipElement.
        /// </summary>
        public override void ReadContent(XmlReader reader, SetItemFieldType target) {
            if (IsAtStart(reader)) {
                MoveNext(reader);
            }
            do {
                // Text, whitespace and end-tag nodes skip the switch and go straight to the
                // advance step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Message":
                            messageReader = MessageReader.Create("Message");
                            // The subtree reader limits the item reader to this element and its
                            // descendants, so siblings are left for the outer loop.
                            target.Item = messageReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "Message");
                            break;
                        case "CalendarItem":
                            calendarItemReader = CalendarItemReader.Create("CalendarItem");
                            target.Item = calendarItemReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "CalendarItem");
                            break;
                        case "Contact":
                            contactReader = ContactReader.Create("Contact");
                            target.Item = contactReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "Contact");
                            break;
                        case "DistributionList":
                            distributionListReader = DistributionListReader.Create("DistributionList");
                            target.Item = distributionListReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "DistributionList");
                            break;
                        case "Item":
                            itemReader = ItemReader.Create("Item");
                            // The generic Item element is one case among the eleven, checked by
                            // name like the specific kinds.
                            target.Item = itemReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "Item");
                            break;
                        case "MeetingCancellation":
                            meetingCancellationReader = MeetingCancellationReader.Create("MeetingCancellation");
                            target.Item = meetingCancellationReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "MeetingCancellation");
                            break;
                        case "MeetingMessage":
                            meetingMessageReader = MeetingMessageReader.Create("MeetingMessage");
                            target.Item = meetingMessageReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "MeetingMessage");
                            break;
                        case "MeetingRequest":
                            meetingRequestReader = MeetingRequestReader.Create("MeetingRequest");
                            target.Item = meetingRequestReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "MeetingRequest");
                            break;
                        case "MeetingResponse":
                            meetingResponseReader = MeetingResponseReader.Create("MeetingResponse");
                            target.Item = meetingResponseReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "MeetingResponse");
                            break;
                        case "PostItem":
                            postItemReader = PostItemReader.Create("PostItem");
                            target.Item = postItemReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "PostItem");
                            break;
                        case "Task":
                            taskReader = TaskReader.Create("Task");
                            target.Item = taskReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "Task");
                            break;
                        default:
                            // Names outside the eleven item kinds, unknown ones included, are
                            // handed to the description reader with this same target.
                            baseReader.ReadContent(reader, target);
                            break;
                    }
                }
                if (AdvanceEachNode) {
                    MoveNext(reader);
                }
            } while (HasNext(reader));
        }
    }
}
