/*
 * Serializes response objects to XML through a family of converters that all follow one pattern.
 * Each converter is obtained through its static Get, which looks up a cached instance by namespace
 * and local name and, on a miss, creates one and stores it. Write opens an element named by the
 * converter's local name, emits the content, and closes the element only if it opened one.
 * ResponseMessageConverter is the one converter with content of its own: it writes a nested
 * GetAttachmentResponseMessage child when that property is set. Each remaining converter fetches
 * an unnamed ResponseMessageConverter for its namespace in its constructor and passes its whole
 * instance to it, so its output is that content inside its own wrapper element.
 */
using System.Xml;

namespace Rebex.Net.Ews.Messages.Converters
{
	/// <summary>
	/// Converter with the only type-specific content here: for a ResponseMessage it may write one
	/// nested GetAttachmentResponseMessage element. The other converters reuse an unnamed instance
	/// of it to produce their body.
	/// </summary>
	internal class ResponseMessageConverter : XmlGenerator<ResponseMessage>
	{
		/// <summary>
		/// Converter for the nested attachment element. The constructor does not set it. Write
		/// assigns it each time the property is non-null, so it stays null until the first such
		/// write and afterwards holds whatever cached instance Get returned.
		/// </summary>
		private GetAttachmentResponseMessageConverter m_GetAttachmentResponseMessageConverter;

		/// <summary>
		/// Returns the shared converter for a name and namespace, using a cache key that joins them
		/// with a slash. Get("Reply", "ns1") looks up "ns1/Reply", and Get(null, "ns1") looks up
		/// "ns1/" because concatenating a null string adds nothing. The other converters'
		/// constructors request the second form, so they all share one unnamed instance per
		/// namespace.
		/// </summary>
		public static ResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ResponseMessageConverter>(ns + "/" + localName);
			// On a miss, build the converter and store it, so that later calls with the same pair
			// return this same instance instead of a new one. The key string itself carries no
			// converter type.
			if (item == null)
			{
				item = new ResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		/// <summary>
		/// Only hands the name and namespace to the base constructor. Unlike the other converters,
		/// it resolves no further converter at construction time.
		/// </summary>
		public ResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{

		}

		/// <summary>
		/// Writes one ResponseMessage. With a local name, the output is a single element in _ns
		/// that wraps the content. With a null local name, only the content is written, straight
		/// into whatever element the caller has open.
		/// </summary>
		public override void Write(XmlWriter writer, ResponseMessage instance)
		{
			if (_localName != null)
			{
				// Uses the prefix, local name, namespace overload of XmlWriter.WriteStartElement,
				// with the prefix computed from _ns by XmlName.Encode.
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			// Reading the property dereferences instance, so a null instance throws here, after
			// any wrapper start tag has already gone to the writer. When the property is null,
			// nothing is written between start and end, which gives an empty wrapper element, or
			// no output at all for an unnamed converter.
			if (instance.GetAttachmentResponseMessage != null)
			{
				// Fetches the attachment converter under a fixed element name and a fixed
				// namespace URI rather than _ns, so the child's namespace does not follow the
				// namespace this converter was created with. After the first call, Get returns the
				// cached instance.
				m_GetAttachmentResponseMessageConverter =
					GetAttachmentResponseMessageConverter.Get("GetAttachmentResponseMessage",
					"http://schemas.microsoft.com/exchange/services/2006/messages");
				// Must run before the end tag below so that the child is nested inside the
				// wrapper.
				m_GetAttachmentResponseMessageConverter.Write(writer, instance.GetAttachmentResponseMessage);
			}
			// Mirrors the opening check. WriteEndElement closes the most recently opened element,
			// so calling it when no start tag was written here would close the caller's element
			// instead and unbalance the document.
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wraps the shared ResponseMessage content in an element named by this converter's local name.
	/// </summary>
	internal class ArrayOfResponseMessagesConverter : XmlGenerator<ArrayOfResponseMessages>
	{
		/// <summary>
		/// Unnamed ResponseMessageConverter for this converter's namespace, resolved once in the
		/// constructor and reused for every Write.
		/// </summary>
		private ResponseMessageConverter m_ResponseMessageConverter;

		/// <summary>
		/// Same caching scheme as ResponseMessageConverter.Get, but for this type.
		/// Get("ResponseMessages", "ns1") looks up "ns1/ResponseMessages" and creates and stores a
		/// converter only when nothing is stored under that key.
		/// </summary>
		public static ArrayOfResponseMessagesConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ArrayOfResponseMessagesConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new ArrayOfResponseMessagesConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public ArrayOfResponseMessagesConverter(string localName, string ns) : base(localName, ns)
		{
			// The base constructor runs first with the given name and namespace. This line then
			// fetches the converter stored under ns + "/", creating it on first use. Passing null
			// as the local name is what stops the delegate from writing a second, nested element.
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		/// <summary>
		/// The instance is handed to a method that takes a ResponseMessage, so
		/// ArrayOfResponseMessages must be usable as one. For a named converter the output is a
		/// start tag, then the optional attachment child, then the end tag.
		/// </summary>
		public override void Write(XmlWriter writer, ArrayOfResponseMessages instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			// Closing only when a start tag was written keeps the writer's element stack balanced
			// when this converter is itself used unnamed.
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Emits a Mailbox as an element named by the local name passed to Get. Its body is whatever
	/// ResponseMessageConverter writes for it, so a Mailbox must be usable as a ResponseMessage.
	/// </summary>
	internal class MailboxConverter : XmlGenerator<Mailbox>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static MailboxConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<MailboxConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new MailboxConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public MailboxConverter(string localName, string ns) : base(localName, ns)
		{
			// Fetched here rather than in Write, so the cache lookup happens once per converter.
			// Every converter in the same namespace receives the same unnamed instance.
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, Mailbox instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Same wrapper-plus-delegate shape as the converters above. The element name comes solely from
	/// the local name given to Get, not from the type.
	/// </summary>
	internal class ArrayOfChangesConverter : XmlGenerator<ArrayOfChanges>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static ArrayOfChangesConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ArrayOfChangesConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new ArrayOfChangesConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public ArrayOfChangesConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, ArrayOfChanges instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			// For an ArrayOfChanges whose attachment property is null, a named converter writes
			// just an empty element and an unnamed one writes nothing.
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class MessageStatusConverter : XmlGenerator<MessageStatus>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		/// <summary>
		/// Two calls with the same name and namespace return one shared converter, so its field is
		/// shared by every caller of that pair.
		/// </summary>
		public static MessageStatusConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<MessageStatusConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new MessageStatusConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public MessageStatusConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, MessageStatus instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			// A null instance passes through and throws inside ResponseMessageConverter.Write,
			// after this wrapper's start tag has been written.
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a StreamingSubscriptionConnectionStatusResponseMessage as a named wrapper around the
	/// common ResponseMessage content.
	/// </summary>
	internal class StreamingSubscriptionConnectionStatusResponseMessageConverter : XmlGenerator<StreamingSubscriptionConnectionStatusResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static StreamingSubscriptionConnectionStatusResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<StreamingSubscriptionConnectionStatusResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new StreamingSubscriptionConnectionStatusResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public StreamingSubscriptionConnectionStatusResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			// Reuses the instance stored under ns + "/". For ns "ns1" that is the key "ns1/", the
			// same one the converters above fetch for that namespace.
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, StreamingSubscriptionConnectionStatusResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class ArrayOfOutlookUserConfigurationEventsConverter : XmlGenerator<ArrayOfOutlookUserConfigurationEvents>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static ArrayOfOutlookUserConfigurationEventsConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ArrayOfOutlookUserConfigurationEventsConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new ArrayOfOutlookUserConfigurationEventsConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public ArrayOfOutlookUserConfigurationEventsConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		/// <summary>
		/// Writes the start tag, the delegated content and the end tag in that order. The delegate
		/// must run between them so that its output lands inside this element.
		/// </summary>
		public override void Write(XmlWriter writer, ArrayOfOutlookUserConfigurationEvents instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class SingleRecipientTypeConverter : XmlGenerator<SingleRecipientType>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		/// <summary>
		/// Get("Sender", "ns1") followed by Get("From", "ns1") yields two distinct converters,
		/// because the keys "ns1/Sender" and "ns1/From" differ. Both still share the one unnamed
		/// ResponseMessageConverter for "ns1".
		/// </summary>
		public static SingleRecipientTypeConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<SingleRecipientTypeConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new SingleRecipientTypeConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public SingleRecipientTypeConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, SingleRecipientType instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class ItemInfoResponseConverter : XmlGenerator<ItemInfoResponse>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static ItemInfoResponseConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ItemInfoResponseConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new ItemInfoResponseConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public ItemInfoResponseConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		/// <summary>
		/// Produces an element only when this converter was created with a local name. With null it
		/// adds no markup and passes the instance's content straight through.
		/// </summary>
		public override void Write(XmlWriter writer, ItemInfoResponse instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wraps a TaskRecurrenceViewType the same way. Its body is limited to what
	/// ResponseMessageConverter writes, the optional attachment child.
	/// </summary>
	internal class TaskRecurrenceViewTypeConverter : XmlGenerator<TaskRecurrenceViewType>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static TaskRecurrenceViewTypeConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<TaskRecurrenceViewTypeConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new TaskRecurrenceViewTypeConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public TaskRecurrenceViewTypeConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, TaskRecurrenceViewType instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class ContactDataConverter : XmlGenerator<ContactData>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static ContactDataConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ContactDataConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new ContactDataConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		/// <summary>
		/// Sets nothing but the delegate. This class does not assign _localName or _ns, which Write
		/// reads.
		/// </summary>
		public ContactDataConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, ContactData instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class ArrayOfRealItemsConverter : XmlGenerator<ArrayOfRealItems>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static ArrayOfRealItemsConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ArrayOfRealItemsConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new ArrayOfRealItemsConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public ArrayOfRealItemsConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, ArrayOfRealItems instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			// The delegate writes the attachment child only when the instance's
			// GetAttachmentResponseMessage is non-null, so this wrapper may be empty.
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class OutlookUserConfigurationConverter : XmlGenerator<OutlookUserConfiguration>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static OutlookUserConfigurationConverter Get(string localName, string ns)
		{
			// Lookup and creation are separate steps, and Store runs only after the constructor
			// has fetched its delegate. On first use, the unnamed delegate is therefore stored
			// before this converter.
			var item = XmlGenerator.Get<OutlookUserConfigurationConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new OutlookUserConfigurationConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public OutlookUserConfigurationConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, OutlookUserConfiguration instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class ArrayOfAttendeesConverter : XmlGenerator<ArrayOfAttendees>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static ArrayOfAttendeesConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ArrayOfAttendeesConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new ArrayOfAttendeesConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public ArrayOfAttendeesConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		/// <summary>
		/// Created by Get("Attendees", "ns1"), this writes a start tag for Attendees in ns1, the
		/// optional attachment child, then the end tag.
		/// </summary>
		public override void Write(XmlWriter writer, ArrayOfAttendees instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a CreateItemResponseMessage. The instance goes unchanged to the ResponseMessage
	/// writer, so only the content that writer handles is emitted.
	/// </summary>
	internal class CreateItemResponseMessageConverter : XmlGenerator<CreateItemResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static CreateItemResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<CreateItemResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new CreateItemResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public CreateItemResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, CreateItemResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class UpdateItemResponseMessageConverter : XmlGenerator<UpdateItemResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static UpdateItemResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<UpdateItemResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new UpdateItemResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public UpdateItemResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			// Resolved through the shared cache, so this field refers to an object also held by
			// every other converter of the same namespace.
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, UpdateItemResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class DeleteItemResponseMessageConverter : XmlGenerator<DeleteItemResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static DeleteItemResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<DeleteItemResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new DeleteItemResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public DeleteItemResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		/// <summary>
		/// The start-tag and end-tag checks read the same _localName. If the name does not change
		/// during the call, the converter writes both tags or neither.
		/// </summary>
		public override void Write(XmlWriter writer, DeleteItemResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class MoveItemResponseMessageConverter : XmlGenerator<MoveItemResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static MoveItemResponseMessageConverter Get(string localName, string ns)
		{
			// The generic argument to XmlGenerator.Get is the only type information in the lookup.
			// The key string is just namespace, slash, local name.
			var item = XmlGenerator.Get<MoveItemResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new MoveItemResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public MoveItemResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, MoveItemResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class CopyItemResponseMessageConverter : XmlGenerator<CopyItemResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static CopyItemResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<CopyItemResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new CopyItemResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public CopyItemResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, CopyItemResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			// Delegation writes no element of its own because the delegate was fetched with a null
			// local name.
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wrapper converter for SendItemResponseMessage. It keeps no per-write state, only the
	/// delegate fetched at construction.
	/// </summary>
	internal class SendItemResponseMessageConverter : XmlGenerator<SendItemResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static SendItemResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<SendItemResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new SendItemResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public SendItemResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, SendItemResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class FindItemResponseMessageConverter : XmlGenerator<FindItemResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static FindItemResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<FindItemResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new FindItemResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public FindItemResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		/// <summary>
		/// Neither writer nor instance is checked here. With a local name, the writer is used
		/// first; otherwise the delegate receives both unchanged.
		/// </summary>
		public override void Write(XmlWriter writer, FindItemResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class CreateFolderResponseMessageConverter : XmlGenerator<CreateFolderResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static CreateFolderResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<CreateFolderResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new CreateFolderResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		/// <summary>
		/// base(localName, ns) runs before this body, then the delegate lookup runs, and only after
		/// both does Get store the new converter.
		/// </summary>
		public CreateFolderResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, CreateFolderResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class GetFolderResponseMessageConverter : XmlGenerator<GetFolderResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static GetFolderResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<GetFolderResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new GetFolderResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public GetFolderResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, GetFolderResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			// The content is whatever ResponseMessageConverter.Write emits for this instance seen
			// as a ResponseMessage, which is at most one attachment child.
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class UpdateFolderResponseMessageConverter : XmlGenerator<UpdateFolderResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		/// <summary>
		/// Returns the cached converter for the pair when present.
		/// Get("UpdateFolderResponseMessage", "ns1") uses the key
		/// "ns1/UpdateFolderResponseMessage".
		/// </summary>
		public static UpdateFolderResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<UpdateFolderResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new UpdateFolderResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public UpdateFolderResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, UpdateFolderResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class DeleteFolderResponseMessageConverter : XmlGenerator<DeleteFolderResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static DeleteFolderResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<DeleteFolderResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new DeleteFolderResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public DeleteFolderResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		/// <summary>
		/// Writes the wrapper, delegates, then closes. Nothing here reads fields of
		/// DeleteFolderResponseMessage beyond what ResponseMessageConverter reads.
		/// </summary>
		public override void Write(XmlWriter writer, DeleteFolderResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class MoveFolderResponseMessageConverter : XmlGenerator<MoveFolderResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static MoveFolderResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<MoveFolderResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new MoveFolderResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public MoveFolderResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			// With ns null, the delegate's key becomes "/", since both null operands of the
			// concatenation contribute nothing.
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, MoveFolderResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class CopyFolderResponseMessageConverter : XmlGenerator<CopyFolderResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static CopyFolderResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<CopyFolderResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new CopyFolderResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public CopyFolderResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, CopyFolderResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			// If the instance has no attachment response, the body is empty and the output is just
			// this element's start and end tags.
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Converter for FindFolderResponseMessage in the shared pattern: cached per name and
	/// namespace, an optional wrapper element, and a body from the unnamed
	/// ResponseMessageConverter.
	/// </summary>
	internal class FindFolderResponseMessageConverter : XmlGenerator<FindFolderResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static FindFolderResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<FindFolderResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new FindFolderResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public FindFolderResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, FindFolderResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class CreateAttachmentResponseMessageConverter : XmlGenerator<CreateAttachmentResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static CreateAttachmentResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<CreateAttachmentResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new CreateAttachmentResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public CreateAttachmentResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, CreateAttachmentResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			// Any attachment child the delegate writes is placed in its fixed namespace, which can
			// differ from this wrapper's _ns.
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class DeleteAttachmentResponseMessageConverter : XmlGenerator<DeleteAttachmentResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static DeleteAttachmentResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<DeleteAttachmentResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new DeleteAttachmentResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		/// <summary>
		/// The body only reads or creates the unnamed delegate entry. This converter's own entry is
		/// added afterwards by Get.
		/// </summary>
		public DeleteAttachmentResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, DeleteAttachmentResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class SubscribeResponseMessageConverter : XmlGenerator<SubscribeResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static SubscribeResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<SubscribeResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new SubscribeResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public SubscribeResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		/// <summary>
		/// Called once per object to serialize. The converter keeps no state between calls apart
		/// from the delegate set at construction.
		/// </summary>
		public override void Write(XmlWriter writer, SubscribeResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class UnsubscribeResponseMessageConverter : XmlGenerator<UnsubscribeResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		/// <summary>
		/// Repeated calls with the same arguments hit the cache after the first, so construction
		/// and the delegate lookup happen once per name and namespace.
		/// </summary>
		public static UnsubscribeResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<UnsubscribeResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new UnsubscribeResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public UnsubscribeResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, UnsubscribeResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class GetEventsResponseMessageConverter : XmlGenerator<GetEventsResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static GetEventsResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<GetEventsResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new GetEventsResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public GetEventsResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, GetEventsResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			// The delegate writes into the element opened above. An exception from it leaves that
			// element open on the writer.
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Wraps a SyncFolderHierarchyResponseMessage. The element name and namespace come from the Get
	/// call that created the converter.
	/// </summary>
	internal class SyncFolderHierarchyResponseMessageConverter : XmlGenerator<SyncFolderHierarchyResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static SyncFolderHierarchyResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<SyncFolderHierarchyResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new SyncFolderHierarchyResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public SyncFolderHierarchyResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, SyncFolderHierarchyResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class SyncFolderItemsResponseMessageConverter : XmlGenerator<SyncFolderItemsResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static SyncFolderItemsResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<SyncFolderItemsResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new SyncFolderItemsResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public SyncFolderItemsResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, SyncFolderItemsResponseMessage instance)
		{
			if (_localName != null)
			{
				// The prefix, local name and namespace come from the converter's own fields, so
				// one converter writes the same element name for every instance.
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	internal class ResolveNamesResponseMessageConverter : XmlGenerator<ResolveNamesResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static ResolveNamesResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ResolveNamesResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new ResolveNamesResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public ResolveNamesResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			// The same delegate as the converters above get for a matching namespace. For ns "ns1"
			// it is the object stored under "ns1/".
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, ResolveNamesResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Last converter of the family. It writes an ExpandDLResponseMessage as an optional element
	/// around the shared ResponseMessage content.
	/// </summary>
	internal class ExpandDLResponseMessageConverter : XmlGenerator<ExpandDLResponseMessage>
	{
		private ResponseMessageConverter m_ResponseMessageConverter;

		public static ExpandDLResponseMessageConverter Get(string localName, string ns)
		{
			var item = XmlGenerator.Get<ExpandDLResponseMessageConverter>(ns + "/" + localName);
			if (item == null)
			{
				item = new ExpandDLResponseMessageConverter(localName, ns);
				XmlGenerator.Store(item);
			}
			return item;
		}

		public ExpandDLResponseMessageConverter(string localName, string ns) : base(localName, ns)
		{
			m_ResponseMessageConverter = ResponseMessageConverter.Get(null, ns);
		}

		public override void Write(XmlWriter writer, ExpandDLResponseMessage instance)
		{
			if (_localName != null)
			{
				writer.WriteStartElement(XmlName.Encode(_ns), _localName, _ns);
			}
			m_ResponseMessageConverter.Write(writer, instance);
			if (_localName != null)
			{
				// Closes the ExpandDL wrapper opened above. For an unnamed converter this is
				// skipped, so the enclosing element stays open for its owner.
				writer.WriteEndElement();
			}
		}
	}
}
