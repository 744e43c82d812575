/*
 * Fills an ItemInfoResponseMessage from its XML element: it picks out the single returned item and
 * reads the rest as ordinary response-message content. Each known item kind has its own element
 * name and shared serializer, fetched on demand. The parsed item is stored in the polymorphic Item
 * property. Any other element or attribute is passed to the generic response-message serializer,
 * which writes into the same object. Element matching is by local name only.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Ews.Serialization
{
	/// <summary>
	/// Deserializes <see cref="ItemInfoResponseMessage"/> from XML.
	/// </summary>
	internal class ItemInfoResponseMessageSerializer : XmlElementSerializer<ItemInfoResponseMessage>
	{
		/// <summary>
		/// Created once in the constructor with the default element name, unlike the item
		/// serializers below.
		/// </summary>
		private ResponseMessageSerializer responseMessageSerializer;
		
		/// <summary>
		/// Each item-kind field is assigned lazily from the registry when its element is met, and
		/// reassigned on every match; the fields just hold the last shared instance used.
		/// </summary>
		private MessageSerializer messageSerializer;
		private CalendarItemSerializer calendarItemSerializer;
		private ContactSerializer contactSerializer;
		private DistributionListSerializer distributionListSerializer;
		private ItemSerializer itemSerializer;
		private MeetingCancellationSerializer meetingCancellationSerializer;
		private MeetingMessageSerializer meetingMessageSerializer;
		private MeetingRequestSerializer meetingRequestSerializer;
		private MeetingResponseSerializer meetingResponseSerializer;
		private PostItemSerializer postItemSerializer;
		private TaskSerializer taskSerializer;
		
		/// <summary>
		/// Creates or retrieves shared instance of this serializer.
		/// </summary>
		public static ItemInfoResponseMessageSerializer GetInstance(string elementName)
		{
			// Returns the registered instance for this element name, creating and registering one
			// on first request so later lookups reuse it.
			ItemInfoResponseMessageSerializer result = SerializerRegistry.Find<ItemInfoResponseMessageSerializer>(elementName);
			if (result == null)
				SerializerRegistry.Register(result = new ItemInfoResponseMessageSerializer(elementName));
			return result;
		}
		
		/// <summary>
		/// Initializes new instance of <see cref="ItemInfoResponseMessageSerializer"/>.
		/// </summary>
		/// <param name="elementName">Element name or null for default.</param>
		public ItemInfoResponseMessageSerializer(string elementName) : base(elementName)
		{
			// Fetched with a null name, i.e. the default element name, because it only reads the
			// base content inside this element, not an element of its own.
			responseMessageSerializer = ResponseMessageSerializer.GetInstance(null);
		}
		
		/// <summary>
		/// Reads the element content into the value.
		/// </summary>
		public override void ReadContent(XmlReader reader, ItemInfoResponseMessage value)
		{
			// If ReadStart reports content, the reader moves to the first child. Each iteration
			// then handles at most one node before AdvanceNeeded and ContinueReading decide
			// whether to step and whether to stop.
			if (ReadStart(reader))
				MoveNext(reader);
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName = reader.LocalName;
					switch (localName)
					{
						// All item cases assign the same Item property, so if a response carried
						// two item elements the last one read would be kept.
						case "Message":
							messageSerializer = MessageSerializer.GetInstance("Message");
							// ReadSubtree confines the child serializer to this element. Once that
							// subtree reader is finished the outer reader sits on the element's
							// end, which is where ReadEnd is then applied with the matching name.
							value.Item = messageSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "Message");
							break;
						case "CalendarItem":
							calendarItemSerializer = CalendarItemSerializer.GetInstance("CalendarItem");
							value.Item = calendarItemSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "CalendarItem");
							break;
						case "Contact":
							contactSerializer = ContactSerializer.GetInstance("Contact");
							value.Item = contactSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "Contact");
							break;
						case "DistributionList":
							distributionListSerializer = DistributionListSerializer.GetInstance("DistributionList");
							value.Item = distributionListSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "DistributionList");
							break;
						case "Item":
							itemSerializer = ItemSerializer.GetInstance("Item");
							value.Item = itemSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "Item");
							break;
						case "MeetingCancellation":
							meetingCancellationSerializer = MeetingCancellationSerializer.GetInstance("MeetingCancellation");
							value.Item = meetingCancellationSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "MeetingCancellation");
							break;
						case "MeetingMessage":
							meetingMessageSerializer = MeetingMessageSerializer.GetInstance("MeetingMessage");
							value.Item = meetingMessageSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "MeetingMessage");
							break;
						case "MeetingRequest":
							meetingRequestSerializer = MeetingRequestSerializer.GetInstance("MeetingRequest");
							value.Item = meetingRequestSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "MeetingRequest");
							break;
						case "MeetingResponse":
							meetingResponseSerializer = MeetingResponseSerializer.GetInstance("MeetingResponse");
							value.Item = meetingResponseSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "MeetingResponse");
							break;
						case "PostItem":
							postItemSerializer = PostItemSerializer.GetInstance("PostItem");
							value.Item = postItemSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "PostItem");
							break;
						case "Task":
							taskSerializer = TaskSerializer.GetInstance("Task");
							value.Item = taskSerializer.Deserialize(reader.ReadSubtree());
							ReadEnd(reader, "Task");
							break;
						// Names not listed, such as the response's status fields, go to the shared
						// response-message reader, so common fields land on the same value object.
						default:
							responseMessageSerializer.ReadContent(reader, value);
							break;
					}
				}
				if (AdvanceNeeded)
					MoveNext(reader);
			}
			while (ContinueReading(reader));
		}
	}
}
