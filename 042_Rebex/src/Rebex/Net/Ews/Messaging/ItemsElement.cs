/*
 * Collects the items of an item-list element into ArrayOfRealItems.Items in document order. Each
 * child is recognised by its local name and handed, as its own subtree reader, to the registered
 * element for that item kind. The result is added to a single list, and unrecognised names add
 * nothing. The list starts from any items already on the instance and is written back as a new
 * array only after the loop ends.
 */
namespace Rebex.Net.Ews.Messaging
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	internal class ItemsElement : Element<ArrayOfRealItems>
	{
		/// <summary>
		/// Each field holds the element last fetched for its kind; it is reassigned from
		/// GetInstance on every match, so its earlier value is never read.
		/// </summary>
		private MessageElement part_Message;
		private DistributionListElement part_DistributionList;
		private MeetingRequestElement part_MeetingRequest;
		private MeetingMessageElement part_MeetingMessage;
		private CalendarItemElement part_CalendarItem;
		private MeetingCancellationElement part_MeetingCancellation;
		private PostItemElement part_PostItem;
		private TaskElement part_Task;
		private ContactElement part_Contact;
		private ItemElement part_Item;
		private MeetingResponseElement part_MeetingResponse;

		public static ItemsElement GetInstance(string elementName)
		{
			ItemsElement element = ElementRegistry.Find<ItemsElement>(elementName);
			if (element == null)
			{
				element = new ItemsElement(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public ItemsElement(string elementName) : base(elementName)
		{
		}

		public override void LoadFromXml(XmlReader xr, ArrayOfRealItems instance)
		{
			// be tolerant and don't throw exceptions
			if (IsOwnElement(xr))
				SkipElement(xr);

			List<Item> itemList;
			// Seeding the list from the existing array means that loading into the same instance
			// twice appends rather than replaces: for example, 2 existing items plus 3 parsed ones
			// give an array of 5.
			if (instance.Items != null)
			{
				itemList = new List<Item>(instance.Items);
			}
			else
			{
				itemList = new List<Item>();
			}

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName != null)
					{
						switch (xr.LocalName)
						{
							case "Message":
								part_Message = MessageElement.GetInstance("Message");
								// ReadSubtree gives the child parser a reader limited to this
								// element and its descendants, so it cannot read past the closing
								// tag into sibling items.
								itemList.Add(part_Message.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "Message");
								break;
							case "DistributionList":
								part_DistributionList = DistributionListElement.GetInstance("DistributionList");
								itemList.Add(part_DistributionList.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "DistributionList");
								break;
							case "MeetingRequest":
								part_MeetingRequest = MeetingRequestElement.GetInstance("MeetingRequest");
								itemList.Add(part_MeetingRequest.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "MeetingRequest");
								break;
							case "MeetingMessage":
								part_MeetingMessage = MeetingMessageElement.GetInstance("MeetingMessage");
								itemList.Add(part_MeetingMessage.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "MeetingMessage");
								break;
							case "CalendarItem":
								part_CalendarItem = CalendarItemElement.GetInstance("CalendarItem");
								itemList.Add(part_CalendarItem.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "CalendarItem");
								break;
							case "MeetingCancellation":
								part_MeetingCancellation = MeetingCancellationElement.GetInstance("MeetingCancellation");
								itemList.Add(part_MeetingCancellation.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "MeetingCancellation");
								break;
							case "PostItem":
								part_PostItem = PostItemElement.GetInstance("PostItem");
								itemList.Add(part_PostItem.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "PostItem");
								break;
							case "Task":
								part_Task = TaskElement.GetInstance("Task");
								itemList.Add(part_Task.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "Task");
								break;
							case "Contact":
								part_Contact = ContactElement.GetInstance("Contact");
								itemList.Add(part_Contact.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "Contact");
								break;
							// This case matches only the literal tag Item; specific kinds such as
							// Message have their own cases, and each adds whatever that element's
							// ReadFromXml returns.
							case "Item":
								part_Item = ItemElement.GetInstance("Item");
								itemList.Add(part_Item.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "Item");
								break;
							case "MeetingResponse":
								part_MeetingResponse = MeetingResponseElement.GetInstance("MeetingResponse");
								itemList.Add(part_MeetingResponse.ReadFromXml(xr.ReadSubtree()));
								ReadEndElement(xr, "MeetingResponse");
								break;
						}
					}
				}
				// be tolerant and don't throw any exception
				if (NeedsSkip)
				{
					SkipElement(xr);
				}
			}
			while (NextElement(xr));

			// Assigned only once, after the loop, so Items stays unchanged if a child parser
			// throws midway.
			instance.Items = itemList.ToArray();
		}
	}
}
