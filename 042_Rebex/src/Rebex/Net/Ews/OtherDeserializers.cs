/*
 * Reads EWS response XML into typed objects, with one deserializer class for each target type, all
 * built on XmlArrayDeserializer. Each class hands out shared instances through its static Instance
 * method, which looks them up in DeserializationContext and creates and registers them on a miss.
 * Every Deserialize override follows the same order: ReadStart, an optional Skip, then a do/while
 * loop over sibling nodes that dispatches on the node's local name and ends when MoveToNextElement
 * returns false. Names a type does not handle itself are forwarded to
 * BaseResponseMessageDeserializer or RoomBaseTypeDeserializer on the same reader and object. Child
 * elements and list items go to nested deserializers through ReadSubtree readers.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Net.Ews
{

namespace Xml
{
namespace XmlSerializers
{
	/// <summary>
	/// Gathers arbitrary child elements into AnyElementsType.Any as XmlElement objects, whatever
	/// their names.
	/// </summary>
	internal class AnyElementsDeserializer: XmlArrayDeserializer<AnyElementsType>
	{
		/// <summary>
		/// Helper that turns the element under the reader into an XmlElement; fetched once in the
		/// constructor with a null name.
		/// </summary>
		private XmlElementDeserializer myXmlElement;

		/// <summary>
		/// Returns the context's instance registered for this type and arrayName, building one only
		/// when none exists, so repeated lookups with the same name share a single object.
		/// </summary>
		public static AnyElementsDeserializer Instance(string arrayName)
		{
			AnyElementsDeserializer result = DeserializationContext.GetInstance<AnyElementsDeserializer>(arrayName);
			if (result is null)
			{
				// The constructor runs before AddInstance, so any helper instances it requests are
				// registered ahead of this one.
				result = new AnyElementsDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public AnyElementsDeserializer(string elementName) : base(elementName)
		{
			myXmlElement = XmlElementDeserializer.Instance(null);
		}

		/// <summary>
		/// Appends to o.Any instead of replacing it, and reads until MoveToNextElement reports no
		/// further sibling.
		/// </summary>
		public override void Deserialize(XmlReader reader, AnyElementsType o)
		{
			// The do/while below examines the reader's current node before MoveToNextElement is
			// first called, whatever ReadStart returned.
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			// Starting from a copy of the existing array makes repeated calls accumulate; for
			// example, two elements already in o.Any plus three read here give five. A null Any
			// starts an empty list.
			var list = o.Any == null ? new List<XmlElement>() : new List<XmlElement>(o.Any);
			do
			{
				// Text, whitespace and other non-element nodes add nothing to the list.
				if (reader.NodeType == XmlNodeType.Element)
				{
					list.Add(myXmlElement.ReadElement(reader));
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
			// Assigned even when nothing was read, so o.Any ends up as an empty array rather than
			// null.
			o.Any = list.ToArray();
		}
	}

	/// <summary>
	/// Fills the ResponseMessages list of a ServiceConfigurationResponseMessage and passes every
	/// other name to the base response-message deserializer.
	/// </summary>
	internal class ServiceConfigurationResponseMessageDeserializer: XmlArrayDeserializer<ServiceConfigurationResponseMessage>
	{
		private BaseResponseMessageDeserializer myBaseResponseMessage;
		/// <summary>
		/// Assigned inside the item loop from the context cache, so after a read it holds the
		/// instance for the item element name.
		/// </summary>
		private ServiceConfigurationResponseMessageTypeDeserializer myServiceConfigurationResponseMessageType;

		public static ServiceConfigurationResponseMessageDeserializer Instance(string arrayName)
		{
			ServiceConfigurationResponseMessageDeserializer result = DeserializationContext.GetInstance<ServiceConfigurationResponseMessageDeserializer>(arrayName);
			if (result is null)
			{
				result = new ServiceConfigurationResponseMessageDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		/// <summary>
		/// Only the base helper is fetched here; the item helper is fetched lazily when a
		/// ResponseMessages element appears.
		/// </summary>
		public ServiceConfigurationResponseMessageDeserializer(string elementName) : base(elementName)
		{
			myBaseResponseMessage = BaseResponseMessageDeserializer.Instance(null);
		}

		public override void Deserialize(XmlReader reader, ServiceConfigurationResponseMessage o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				// Attribute nodes pass this test too, so a name match works whether the reader
				// stands on an element or an attribute.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ResponseMessages")
					{
						// The sub-reader is confined to the ResponseMessages element and its
						// descendants, so the item loop cannot run past the container.
						var subReader = reader.ReadSubtree();
						// A new list each time, so a second ResponseMessages element replaces the
						// first one's items instead of adding to them.
						var list = new List<ServiceConfigurationResponseMessageType>();
						while (base.ReadArrayStart(subReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (subReader.LocalName == "ServiceConfigurationResponseMessageType")
								{
									myServiceConfigurationResponseMessageType = ServiceConfigurationResponseMessageTypeDeserializer.Instance
										("ServiceConfigurationResponseMessageType");
									// Each item gets its own subtree reader, which limits the
									// nested deserializer to that single item element.
									list.Add(myServiceConfigurationResponseMessageType.Deserialize(subReader.ReadSubtree()));
									base.ReadEndElement(reader, "ServiceConfigurationResponseMessageType");
								}
							}
							// Runs after every iteration, whether an item was read or not, so
							// elements with other names are passed over.
							base.Skip(subReader);
						}
						// An empty container yields an empty array, not null.
						o.ResponseMessages = list.ToArray();
					}
					else
					{
						// Same reader and same object: the base deserializer fills the inherited
						// response-message fields from the current node.
						myBaseResponseMessage.Deserialize(reader, o);
					}
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Same container pattern as the service-configuration message, collecting ItemId children of
	/// UpdatedItemIds into ItemIdType values.
	/// </summary>
	internal class UpdatedItemIdsResponseMessageDeserializer: XmlArrayDeserializer<UpdatedItemIdsResponseMessage>
	{
		private BaseResponseMessageDeserializer myBaseResponseMessage;
		private ItemIdTypeDeserializer myItemIdType;

		public static UpdatedItemIdsResponseMessageDeserializer Instance(string arrayName)
		{
			UpdatedItemIdsResponseMessageDeserializer result = DeserializationContext.GetInstance<UpdatedItemIdsResponseMessageDeserializer>(arrayName);
			if (result is null)
			{
				result = new UpdatedItemIdsResponseMessageDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public UpdatedItemIdsResponseMessageDeserializer(string elementName) : base(elementName)
		{
			myBaseResponseMessage = BaseResponseMessageDeserializer.Instance(null);
		}

		public override void Deserialize(XmlReader reader, UpdatedItemIdsResponseMessage o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Only this container name is handled locally; anything else is treated as an
					// inherited field.
					if (reader.LocalName == "UpdatedItemIds")
					{
						var subReader = reader.ReadSubtree();
						var list = new List<ItemIdType>();
						while (base.ReadArrayStart(subReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (subReader.LocalName == "ItemId")
								{
									// Cached per name, so only the first ItemId creates an
									// ItemIdTypeDeserializer; later items reuse it.
									myItemIdType = ItemIdTypeDeserializer.Instance("ItemId");
									list.Add(myItemIdType.Deserialize(subReader.ReadSubtree()));
									base.ReadEndElement(reader, "ItemId");
								}
							}
							base.Skip(subReader);
						}
						// Overwrites any previous UpdatedItemIds with the items from this
						// container.
						o.UpdatedItemIds = list.ToArray();
					}
					else
					{
						myBaseResponseMessage.Deserialize(reader, o);
					}
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Collects Reminder children of Reminders into ReminderType values, forwarding other names to
	/// the base response-message deserializer.
	/// </summary>
	internal class GetRemindersResponseMessageDeserializer: XmlArrayDeserializer<GetRemindersResponseMessage>
	{
		private BaseResponseMessageDeserializer myBaseResponseMessage;
		private ReminderTypeDeserializer myReminderType;

		public static GetRemindersResponseMessageDeserializer Instance(string arrayName)
		{
			GetRemindersResponseMessageDeserializer result = DeserializationContext.GetInstance<GetRemindersResponseMessageDeserializer>(arrayName);
			if (result is null)
			{
				result = new GetRemindersResponseMessageDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public GetRemindersResponseMessageDeserializer(string elementName) : base(elementName)
		{
			myBaseResponseMessage = BaseResponseMessageDeserializer.Instance(null);
		}

		public override void Deserialize(XmlReader reader, GetRemindersResponseMessage o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Reminder items are parsed by ReminderTypeDeserializer, which reads each
					// field by name.
					if (reader.LocalName == "Reminders")
					{
						var subReader = reader.ReadSubtree();
						var list = new List<ReminderType>();
						while (base.ReadArrayStart(subReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (subReader.LocalName == "Reminder")
								{
									myReminderType = ReminderTypeDeserializer.Instance("Reminder");
									list.Add(myReminderType.Deserialize(subReader.ReadSubtree()));
									base.ReadEndElement(reader, "Reminder");
								}
							}
							base.Skip(subReader);
						}
						// Zero Reminder children give an empty array.
						o.Reminders = list.ToArray();
					}
					else
					{
						myBaseResponseMessage.Deserialize(reader, o);
					}
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Reads the fields of one reminder by matching child element names; unknown names fall through
	/// the switch and are left to SkipRequired and Skip.
	/// </summary>
	internal class ReminderTypeDeserializer: XmlArrayDeserializer<ReminderType>
	{
		/// <summary>
		/// Shared by ItemId and RecurringMasterItemId, so it holds whichever instance was fetched
		/// last.
		/// </summary>
		private ItemIdTypeDeserializer myItemIdType;

		public static ReminderTypeDeserializer Instance(string arrayName)
		{
			ReminderTypeDeserializer result = DeserializationContext.GetInstance<ReminderTypeDeserializer>(arrayName);
			if (result is null)
			{
				result = new ReminderTypeDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public ReminderTypeDeserializer(string elementName) : base(elementName)
		{
		}

		public override void Deserialize(XmlReader reader, ReminderType o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Name matching is exact and case-sensitive; a differently cased name is
					// ignored like any unknown name.
					switch (reader.LocalName)
					{
						case "Subject":
							// A self-closing element leaves the property unchanged. With an open
							// tag followed directly by its end tag, Read lands on the end tag,
							// whose Value is an empty string, so Subject becomes "".
							if (!reader.IsEmptyElement)
							{
								// Read moves from the start tag onto its text node, whose Value is
								// the element's content.
								reader.Read();
								o.Subject = reader.Value;
							}
							break;
						case "Location":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								o.Location = reader.Value;
							}
							break;
						case "ReminderTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// XmlConvert.ToDateTime parses with the xs:dateTime rules and
								// throws FormatException on text it cannot parse, so a bad date
								// stops the whole read.
								o.ReminderTime = XmlConvert.ToDateTime(reader.Value,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
							break;
						// Same parsing as ReminderTime; RoundtripKind keeps the offset or Z
						// marker, so "2020-01-01T10:00:00Z" gives a UTC DateTime and a value
						// without zone info gives an Unspecified one.
						case "StartDate":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								o.StartDate = XmlConvert.ToDateTime(reader.Value,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
							break;
						case "EndDate":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								o.EndDate = XmlConvert.ToDateTime(reader.Value,
									XmlDateTimeSerializationMode.RoundtripKind);
							}
							break;
						// Fetched under the name ItemId, separately from the RecurringMasterItemId
						// instance below, since the context keys instances by name.
						case "ItemId":
							myItemIdType = ItemIdTypeDeserializer.Instance("ItemId");
							// The nested deserializer works on a subtree reader limited to this
							// element; ReadEndElement with the same name is then called on the
							// outer reader.
							o.ItemId = myItemIdType.Deserialize(reader.ReadSubtree());
							base.ReadEndElement(reader, "ItemId");
							break;
						// Same ItemIdType as ItemId, but registered in the context under its own
						// element name.
						case "RecurringMasterItemId":
							myItemIdType = ItemIdTypeDeserializer.Instance("RecurringMasterItemId");
							o.RecurringMasterItemId = myItemIdType.Deserialize(reader.ReadSubtree());
							base.ReadEndElement(reader, "RecurringMasterItemId");
							break;
						// Unlike the other fields, this one also sets a flag so that a value left
						// at its default can be told apart from one read from the XML.
						case "ReminderGroup":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// The text goes to ReminderGroupTypeConverter.Parse, so its rules
								// decide which strings are accepted.
								o.ReminderGroup = ReminderGroupTypeConverter.Parse(reader.Value);
								// Set only on this path; a missing or self-closing ReminderGroup
								// leaves the flag as it was.
								o.ReminderGroupSpecified = true;
							}
							break;
						case "UID":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								o.UID = reader.Value;
							}
							break;
					}
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Collects Room children of Rooms into RoomType values, forwarding other names to the base
	/// response-message deserializer.
	/// </summary>
	internal class GetRoomsResponseMessageDeserializer: XmlArrayDeserializer<GetRoomsResponseMessage>
	{
		private BaseResponseMessageDeserializer myBaseResponseMessage;
		private RoomTypeDeserializer myRoomType;

		public static GetRoomsResponseMessageDeserializer Instance(string arrayName)
		{
			GetRoomsResponseMessageDeserializer result = DeserializationContext.GetInstance<GetRoomsResponseMessageDeserializer>(arrayName);
			if (result is null)
			{
				result = new GetRoomsResponseMessageDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public GetRoomsResponseMessageDeserializer(string elementName) : base(elementName)
		{
			myBaseResponseMessage = BaseResponseMessageDeserializer.Instance(null);
		}

		public override void Deserialize(XmlReader reader, GetRoomsResponseMessage o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Each Room goes to RoomTypeDeserializer, which forwards all of its children
					// to RoomBaseTypeDeserializer.
					if (reader.LocalName == "Rooms")
					{
						var subReader = reader.ReadSubtree();
						var list = new List<RoomType>();
						while (base.ReadArrayStart(subReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								if (subReader.LocalName == "Room")
								{
									myRoomType = RoomTypeDeserializer.Instance("Room");
									list.Add(myRoomType.Deserialize(subReader.ReadSubtree()));
									base.ReadEndElement(reader, "Room");
								}
							}
							base.Skip(subReader);
						}
						// An empty Rooms container gives an empty array.
						o.Rooms = list.ToArray();
					}
					else
					{
						myBaseResponseMessage.Deserialize(reader, o);
					}
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Reads the one field RoomBaseType needs here: an Id element parsed as an email address.
	/// </summary>
	internal class RoomBaseTypeDeserializer: XmlArrayDeserializer<RoomBaseType>
	{
		private EmailAddressTypeDeserializer myEmailAddressType;

		public static RoomBaseTypeDeserializer Instance(string arrayName)
		{
			RoomBaseTypeDeserializer result = DeserializationContext.GetInstance<RoomBaseTypeDeserializer>(arrayName);
			if (result is null)
			{
				result = new RoomBaseTypeDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public RoomBaseTypeDeserializer(string elementName) : base(elementName)
		{
		}

		public override void Deserialize(XmlReader reader, RoomBaseType o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Every other name is left unread and passed over by SkipRequired and Skip.
					if (reader.LocalName == "Id")
					{
						// Fetched under the name Id, which keeps this instance apart from
						// email-address deserializers registered under other names, such as
						// Address.
						myEmailAddressType = EmailAddressTypeDeserializer.Instance("Id");
						o.Id = myEmailAddressType.Deserialize(reader.ReadSubtree());
						base.ReadEndElement(reader, "Id");
					}
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Has no fields of its own; every child node goes to the room-base deserializer on the same
	/// object.
	/// </summary>
	internal class RoomTypeDeserializer: XmlArrayDeserializer<RoomType>
	{
		private RoomBaseTypeDeserializer myRoomBaseType;

		public static RoomTypeDeserializer Instance(string arrayName)
		{
			RoomTypeDeserializer result = DeserializationContext.GetInstance<RoomTypeDeserializer>(arrayName);
			if (result is null)
			{
				result = new RoomTypeDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public RoomTypeDeserializer(string elementName) : base(elementName)
		{
			// Created with a null name, so all RoomType instances share the base helper registered
			// under that name.
			myRoomBaseType = RoomBaseTypeDeserializer.Instance(null);
		}

		public override void Deserialize(XmlReader reader, RoomType o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Unconditional forwarding: only names the base deserializer matches (Id) set
					// anything on o.
					myRoomBaseType.Deserialize(reader, o);
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Collects Address children of RoomLists into EmailAddressType values, forwarding other names
	/// to the base response-message deserializer.
	/// </summary>
	internal class GetRoomListsResponseMessageDeserializer: XmlArrayDeserializer<GetRoomListsResponseMessage>
	{
		private BaseResponseMessageDeserializer myBaseResponseMessage;
		private EmailAddressTypeDeserializer myEmailAddressType;

		public static GetRoomListsResponseMessageDeserializer Instance(string arrayName)
		{
			GetRoomListsResponseMessageDeserializer result = DeserializationContext.GetInstance<GetRoomListsResponseMessageDeserializer>(arrayName);
			if (result is null)
			{
				result = new GetRoomListsResponseMessageDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public GetRoomListsResponseMessageDeserializer(string elementName) : base(elementName)
		{
			myBaseResponseMessage = BaseResponseMessageDeserializer.Instance(null);
		}

		public override void Deserialize(XmlReader reader, GetRoomListsResponseMessage o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Room lists are plain email addresses, not RoomType objects, so the Address
					// items use EmailAddressTypeDeserializer.
					if (reader.LocalName == "RoomLists")
					{
						var subReader = reader.ReadSubtree();
						var list = new List<EmailAddressType>();
						while (base.ReadArrayStart(subReader))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								// Children not named Address are skipped without error.
								if (subReader.LocalName == "Address")
								{
									myEmailAddressType = EmailAddressTypeDeserializer.Instance("Address");
									list.Add(myEmailAddressType.Deserialize(subReader.ReadSubtree()));
									base.ReadEndElement(reader, "Address");
								}
							}
							base.Skip(subReader);
						}
						// Replaces any earlier RoomLists with a new array, which is empty when the
						// container has no Address children.
						o.RoomLists = list.ToArray();
					}
					else
					{
						myBaseResponseMessage.Deserialize(reader, o);
					}
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Has no fields of its own; the whole element is read as a base response message.
	/// </summary>
	internal class UpdateUserConfigurationResponseTypeDeserializer: XmlArrayDeserializer<UpdateUserConfigurationResponseType>
	{
		private BaseResponseMessageDeserializer myBaseResponseMessage;

		public static UpdateUserConfigurationResponseTypeDeserializer Instance(string arrayName)
		{
			UpdateUserConfigurationResponseTypeDeserializer result = DeserializationContext.GetInstance<UpdateUserConfigurationResponseTypeDeserializer>(arrayName);
			if (result is null)
			{
				result = new UpdateUserConfigurationResponseTypeDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public UpdateUserConfigurationResponseTypeDeserializer(string elementName) : base(elementName)
		{
			myBaseResponseMessage = BaseResponseMessageDeserializer.Instance(null);
		}

		public override void Deserialize(XmlReader reader, UpdateUserConfigurationResponseType o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Every element or attribute goes to the base deserializer with the same
					// reader and object.
					myBaseResponseMessage.Deserialize(reader, o);
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Reads only the inherited response-message fields; nothing specific to folder searches is
	/// read here.
	/// </summary>
	internal class FindFolderResponseMessageDeserializer: XmlArrayDeserializer<FindFolderResponseMessage>
	{
		private BaseResponseMessageDeserializer myBaseResponseMessage;

		public static FindFolderResponseMessageDeserializer Instance(string arrayName)
		{
			FindFolderResponseMessageDeserializer result = DeserializationContext.GetInstance<FindFolderResponseMessageDeserializer>(arrayName);
			if (result is null)
			{
				result = new FindFolderResponseMessageDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public FindFolderResponseMessageDeserializer(string elementName) : base(elementName)
		{
			myBaseResponseMessage = BaseResponseMessageDeserializer.Instance(null);
		}

		public override void Deserialize(XmlReader reader, FindFolderResponseMessage o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// All names are forwarded, so what reaches o depends entirely on
					// BaseResponseMessageDeserializer.
					myBaseResponseMessage.Deserialize(reader, o);
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Reads a UserConfiguration child into its own object and forwards all other names to the base
	/// response-message deserializer.
	/// </summary>
	internal class GetUserConfigurationResponseTypeDeserializer: XmlArrayDeserializer<GetUserConfigurationResponseType>
	{
		private BaseResponseMessageDeserializer myBaseResponseMessage;
		private UserConfigurationTypeDeserializer myUserConfigurationType;

		public static GetUserConfigurationResponseTypeDeserializer Instance(string arrayName)
		{
			GetUserConfigurationResponseTypeDeserializer result = DeserializationContext.GetInstance<GetUserConfigurationResponseTypeDeserializer>(arrayName);
			if (result is null)
			{
				result = new GetUserConfigurationResponseTypeDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public GetUserConfigurationResponseTypeDeserializer(string elementName) : base(elementName)
		{
			myBaseResponseMessage = BaseResponseMessageDeserializer.Instance(null);
		}

		public override void Deserialize(XmlReader reader, GetUserConfigurationResponseType o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Only one child name is handled locally; a second UserConfiguration element
					// would replace the first.
					if (reader.LocalName == "UserConfiguration")
					{
						myUserConfigurationType = UserConfigurationTypeDeserializer.Instance("UserConfiguration");
						o.UserConfiguration = myUserConfigurationType.Deserialize(reader.ReadSubtree());
						base.ReadEndElement(reader, "UserConfiguration");
					}
					else
					{
						// Inherited fields, such as the ones every response message shares, are
						// filled from the same node.
						myBaseResponseMessage.Deserialize(reader, o);
					}
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}

	/// <summary>
	/// Reads a user configuration: its name and item id through nested deserializers, a list of
	/// dictionary entries, and two base64-encoded payloads.
	/// </summary>
	internal class UserConfigurationTypeDeserializer: XmlArrayDeserializer<UserConfigurationType>
	{
		private UserConfigurationNameTypeDeserializer myUserConfigurationNameType;
		private ItemIdTypeDeserializer myItemIdType;
		/// <summary>
		/// Fetched lazily, once per Dictionary item, from the context cache under the name
		/// DictionaryEntry.
		/// </summary>
		private DictionaryEntryTypeDeserializer myDictionaryEntryType;

		public static UserConfigurationTypeDeserializer Instance(string arrayName)
		{
			UserConfigurationTypeDeserializer result = DeserializationContext.GetInstance<UserConfigurationTypeDeserializer>(arrayName);
			if (result is null)
			{
				result = new UserConfigurationTypeDeserializer(arrayName);
				DeserializationContext.AddInstance(result);
			}
			return result;
		}

		public UserConfigurationTypeDeserializer(string elementName) : base(elementName)
		{
		}

		public override void Deserialize(XmlReader reader, UserConfigurationType o)
		{
			var read = base.ReadStart(reader);
			if (read)
			{
				base.Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// Unknown names fall through and are passed over by SkipRequired and Skip,
					// leaving their properties unset.
					switch (reader.LocalName)
					{
						case "UserConfigurationName":
							myUserConfigurationNameType = UserConfigurationNameTypeDeserializer.Instance("UserConfigurationName");
							o.UserConfigurationName = myUserConfigurationNameType.Deserialize(reader.ReadSubtree());
							base.ReadEndElement(reader, "UserConfigurationName");
							break;
						case "ItemId":
							myItemIdType = ItemIdTypeDeserializer.Instance("ItemId");
							o.ItemId = myItemIdType.Deserialize(reader.ReadSubtree());
							base.ReadEndElement(reader, "ItemId");
							break;
						// The container is read through a subtree reader so that the entry loop
						// stays within Dictionary.
						case "Dictionary":
							var subReader = reader.ReadSubtree();
							var list = new List<DictionaryEntryType>();
							// Each pass handles one candidate child; entries not named
							// DictionaryEntry are skipped by the Skip call at the end of the pass.
							while (base.ReadArrayStart(subReader))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									if (subReader.LocalName == "DictionaryEntry")
									{
										myDictionaryEntryType = DictionaryEntryTypeDeserializer.Instance("DictionaryEntry");
										list.Add(myDictionaryEntryType.Deserialize(subReader.ReadSubtree()));
										base.ReadEndElement(reader, "DictionaryEntry");
									}
								}
								base.Skip(subReader);
							}
							// Replaces any earlier Dictionary array; an empty Dictionary element
							// gives an empty array.
							o.Dictionary = list.ToArray();
							break;
						// A self-closing XmlData leaves the property unchanged; otherwise the text
						// node is decoded as base64.
						case "XmlData":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.FromBase64String throws FormatException on malformed
								// input, which ends the whole read; "AQID", for example, decodes
								// to the bytes 1, 2, 3.
								o.XmlData = Convert.FromBase64String(reader.Value);
							}
							break;
						case "BinaryData":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Same base64 handling as XmlData; the decoded bytes are stored as
								// they are, without further interpretation.
								o.BinaryData = Convert.FromBase64String(reader.Value);
							}
							break;
					}
				}
				if (SkipRequired)
				{
					base.Skip(reader);
				}
			}
			while (MoveToNextElement(reader));
		}
	}
}
}
}
