/*
 * Reads folder-items sync change elements into their change objects. The Create and Update
 * serializers recognize eleven item element names. They parse the matching element through its own
 * item serializer into the Item property and hand every other element to
 * SyncFolderItemsChangeSerializer, which works on the same object. The Delete serializer has no
 * item element and routes every element to that base. Each serializer loops over the input's nodes
 * and acts only on elements and attributes. Every serializer is obtained through Create, which
 * returns the instance already registered in Types for an element name before it builds and
 * registers a new one.
 */
using System;

using Rebex.Net.Serialization;


namespace Rebex.Net
{
	//
	// SyncFolderItemsCreate
	//

	internal class SyncFolderItemsCreateSerializer : ComplexTypeSerializer<SyncFolderItemsCreate>
	{
		/// <summary>
		/// Base serializer for non-item elements, fetched once at construction with a null element
		/// name. The eleven item serializers below are assigned from Create each time their element
		/// is met.
		/// </summary>
		private SyncFolderItemsChangeSerializer _element_Base;
		private TaskSerializer _element_Task;
		private PostItemSerializer _element_PostItem;
		private ItemSerializer _element_Item;
		private MeetingCancellationSerializer _element_MeetingCancellation;
		private MessageSerializer _element_Message;
		private CalendarItemSerializer _element_CalendarItem;
		private ContactSerializer _element_Contact;
		private DistributionListSerializer _element_DistributionList;
		private MeetingMessageSerializer _element_MeetingMessage;
		private MeetingRequestSerializer _element_MeetingRequest;
		private MeetingResponseSerializer _element_MeetingResponse;

		/// <summary>
		/// Returns the instance Types already holds for elementName; only when none is found is a
		/// new one constructed and registered.
		/// </summary>
		public static SyncFolderItemsCreateSerializer Create(string elementName)
		{
			SyncFolderItemsCreateSerializer _instance;
			if ((_instance = Types.GetSerializer<SyncFolderItemsCreateSerializer>(elementName)) == null)
			{
				_instance = new SyncFolderItemsCreateSerializer(elementName);
				Types.RegisterSerializer(_instance);
			}
			return _instance;
		}

		public SyncFolderItemsCreateSerializer(string elementName) : base(elementName)
		{
			_element_Base = SyncFolderItemsChangeSerializer.Create(null);
		}

		/// <summary>
		/// Nodes other than elements and attributes are not dispatched. The loop keeps running
		/// while ContinueLoop returns true.
		/// </summary>
		public override void Deserialize(System.Xml.XmlReader reader, SyncFolderItemsCreate inst)
		{
			if (BeginLoop(reader)) { MoveToContent(reader); }
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					// Each item case hands the item serializer a subtree reader limited to that
					// one element and stores the result in inst.Item. A second item element in the
					// same change overwrites the first.
					case "Task":
						_element_Task = TaskSerializer.Create("Task");
						inst.Item = _element_Task.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Task");
						break;
					case "PostItem":
						_element_PostItem = PostItemSerializer.Create("PostItem");
						inst.Item = _element_PostItem.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "PostItem");
						break;
					case "Item":
						_element_Item = ItemSerializer.Create("Item");
						inst.Item = _element_Item.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Item");
						break;
					case "MeetingCancellation":
						_element_MeetingCancellation = MeetingCancellationSerializer.Create("MeetingCancellation");
						inst.Item = _element_MeetingCancellation.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "MeetingCancellation");
						break;
					case "Message":
						_element_Message = MessageSerializer.Create("Message");
						inst.Item = _element_Message.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Message");
						break;
					case "CalendarItem":
						_element_CalendarItem = CalendarItemSerializer.Create("CalendarItem");
						inst.Item = _element_CalendarItem.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "CalendarItem");
						break;
					case "Contact":
						_element_Contact = ContactSerializer.Create("Contact");
						inst.Item = _element_Contact.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Contact");
						break;
					case "DistributionList":
						_element_DistributionList = DistributionListSerializer.Create("DistributionList");
						inst.Item = _element_DistributionList.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "DistributionList");
						break;
					case "MeetingMessage":
						_element_MeetingMessage = MeetingMessageSerializer.Create("MeetingMessage");
						inst.Item = _element_MeetingMessage.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "MeetingMessage");
						break;
					case "MeetingRequest":
						_element_MeetingRequest = MeetingRequestSerializer.Create("MeetingRequest");
						inst.Item = _element_MeetingRequest.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "MeetingRequest");
						break;
					case "MeetingResponse":
						_element_MeetingResponse = MeetingResponseSerializer.Create("MeetingResponse");
						inst.Item = _element_MeetingResponse.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "MeetingResponse");
						break;
					// Names outside the eleven item kinds go to the base serializer, which reads
					// the shared change fields into this same inst.
					default:
						_element_Base.Deserialize(reader, inst);
						break;
					}
				}
				if (IsMoveToAllowed) { MoveToContent(reader); }
			}
			while (ContinueLoop(reader));
		}
	}

	//
	// SyncFolderItemsDelete
	//

	internal class SyncFolderItemsDeleteSerializer : ComplexTypeSerializer<SyncFolderItemsDelete>
	{
		/// <summary>
		/// A delete change carries no item element, so only the base serializer is held.
		/// </summary>
		private SyncFolderItemsChangeSerializer _element_Base;

		public static SyncFolderItemsDeleteSerializer Create(string elementName)
		{
			SyncFolderItemsDeleteSerializer _instance;
			if ((_instance = Types.GetSerializer<SyncFolderItemsDeleteSerializer>(elementName)) == null)
			{
				_instance = new SyncFolderItemsDeleteSerializer(elementName);
				Types.RegisterSerializer(_instance);
			}
			return _instance;
		}

		public SyncFolderItemsDeleteSerializer(string elementName) : base(elementName)
		{
			_element_Base = SyncFolderItemsChangeSerializer.Create(null);
		}

		/// <summary>
		/// Every element or attribute is passed to the base, so the result has only the shared
		/// change fields set.
		/// </summary>
		public override void Deserialize(System.Xml.XmlReader reader, SyncFolderItemsDelete inst)
		{
			if (BeginLoop(reader)) { MoveToContent(reader); }
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_element_Base.Deserialize(reader, inst);
				}
				if (IsMoveToAllowed) { MoveToContent(reader); }
			}
			while (ContinueLoop(reader));
		}
	}

	//
	// SyncFolderItemsUpdate
	//

	internal class SyncFolderItemsUpdateSerializer : ComplexTypeSerializer<SyncFolderItemsUpdate>
	{
		/// <summary>
		/// Holds the same eleven item serializers as the Create serializer, listed in another
		/// order. Each is assigned from Create when its element is first needed in a call.
		/// </summary>
		private SyncFolderItemsChangeSerializer _element_Base;
		private MessageSerializer _element_Message;
		private CalendarItemSerializer _element_CalendarItem;
		private ContactSerializer _element_Contact;
		private DistributionListSerializer _element_DistributionList;
		private ItemSerializer _element_Item;
		private MeetingCancellationSerializer _element_MeetingCancellation;
		private MeetingMessageSerializer _element_MeetingMessage;
		private MeetingRequestSerializer _element_MeetingRequest;
		private MeetingResponseSerializer _element_MeetingResponse;
		private PostItemSerializer _element_PostItem;
		private TaskSerializer _element_Task;

		public static SyncFolderItemsUpdateSerializer Create(string elementName)
		{
			SyncFolderItemsUpdateSerializer _instance;
			if ((_instance = Types.GetSerializer<SyncFolderItemsUpdateSerializer>(elementName)) == null)
			{
				_instance = new SyncFolderItemsUpdateSerializer(elementName);
				Types.RegisterSerializer(_instance);
			}
			return _instance;
		}

		public SyncFolderItemsUpdateSerializer(string elementName) : base(elementName)
		{
			_element_Base = SyncFolderItemsChangeSerializer.Create(null);
		}

		/// <summary>
		/// Matching is by exact local name, so the order of cases does not affect dispatch; for
		/// example, a Task element reaches TaskSerializer whether its case comes first or last. As
		/// in the Create serializer, the last item element read sets inst.Item.
		/// </summary>
		public override void Deserialize(System.Xml.XmlReader reader, SyncFolderItemsUpdate inst)
		{
			if (BeginLoop(reader)) { MoveToContent(reader); }
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Message":
						_element_Message = MessageSerializer.Create("Message");
						inst.Item = _element_Message.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Message");
						break;
					case "CalendarItem":
						_element_CalendarItem = CalendarItemSerializer.Create("CalendarItem");
						inst.Item = _element_CalendarItem.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "CalendarItem");
						break;
					case "Contact":
						_element_Contact = ContactSerializer.Create("Contact");
						inst.Item = _element_Contact.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Contact");
						break;
					case "DistributionList":
						_element_DistributionList = DistributionListSerializer.Create("DistributionList");
						inst.Item = _element_DistributionList.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "DistributionList");
						break;
					case "Item":
						_element_Item = ItemSerializer.Create("Item");
						inst.Item = _element_Item.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Item");
						break;
					case "MeetingCancellation":
						_element_MeetingCancellation = MeetingCancellationSerializer.Create("MeetingCancellation");
						inst.Item = _element_MeetingCancellation.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "MeetingCancellation");
						break;
					case "MeetingMessage":
						_element_MeetingMessage = MeetingMessageSerializer.Create("MeetingMessage");
						inst.Item = _element_MeetingMessage.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "MeetingMessage");
						break;
					case "MeetingRequest":
						_element_MeetingRequest = MeetingRequestSerializer.Create("MeetingRequest");
						inst.Item = _element_MeetingRequest.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "MeetingRequest");
						break;
					case "MeetingResponse":
						_element_MeetingResponse = MeetingResponseSerializer.Create("MeetingResponse");
						inst.Item = _element_MeetingResponse.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "MeetingResponse");
						break;
					case "PostItem":
						_element_PostItem = PostItemSerializer.Create("PostItem");
						inst.Item = _element_PostItem.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "PostItem");
						break;
					case "Task":
						_element_Task = TaskSerializer.Create("Task");
						inst.Item = _element_Task.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Task");
						break;
					// Unmatched names go to the base serializer, which fills the shared change
					// fields on this inst.
					default:
						_element_Base.Deserialize(reader, inst);
						break;
					}
				}
				if (IsMoveToAllowed) { MoveToContent(reader); }
			}
			while (ContinueLoop(reader));
		}
	}
}
