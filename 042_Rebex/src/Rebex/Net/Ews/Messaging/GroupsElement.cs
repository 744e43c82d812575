/*
 * Reads a groups response. Each Group child of a Groups element is parsed by the registered
 * GroupElement into an array, and PhotoUrl is copied as text. Other elements go to the shared
 * ResponseMessageElement for the common response fields.
 */
namespace Rebex.Net.Ews.Messaging
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	internal class GroupsElement : Element<GroupsResponseMessage>
	{
		private ResponseMessageElement part_serviceElement;
		private GroupElement part_Group;

		public static GroupsElement GetInstance(string elementName)
		{
			GroupsElement element = ElementRegistry.Find<GroupsElement>(elementName);
			if (element == null)
			{
				element = new GroupsElement(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public GroupsElement(string elementName)
			: base(elementName)
		{
			part_serviceElement = ResponseMessageElement.GetInstance(null);
		}

		public override void LoadFromXml(XmlReader xr, GroupsResponseMessage instance)
		{
			// be tolerant and don't throw exceptions
			if (IsOwnElement(xr))
				SkipElement(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					switch (xr.LocalName)
					{
						case "Groups":
							XmlReader groupsReader = xr.ReadSubtree();
							var itemList = new List<Group>();
							// Only children named Group are parsed; SkipElement on the subtree
							// reader runs after every child, whether parsed or not, before the
							// loop moves to the next one.
							while (MoveToNextChild(groupsReader))
							{
								if (xr.NodeType == XmlNodeType.Element)
								{
									if (groupsReader.LocalName != null)
									{
										switch (groupsReader.LocalName)
										{
											case "Group":
												part_Group = GroupElement.GetInstance("Group");
												itemList.Add(part_Group.ReadFromXml(groupsReader.ReadSubtree()));
												ReadEndElement(xr, "Group");
												break;
										}
									}
								}
								SkipElement(groupsReader);
							}
							// The array replaces any earlier Groups value, and it is empty rather
							// than null when no Group child is found.
							instance.Groups = itemList.ToArray();
							break;
						case "PhotoUrl":
							if (!xr.IsEmptyElement)
							{
								xr.Read();
								string value = xr.Value;
								instance.PhotoUrl = value;
							}
							break;
						default:
							part_serviceElement.LoadFromXml(xr, instance);
							break;
					}
				}
				if (NeedsSkip)
					SkipElement(xr);
			}
			while (NextElement(xr));
		}
	}
}
