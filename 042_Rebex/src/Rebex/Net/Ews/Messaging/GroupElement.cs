/*
 * Fills a Group from the child elements of a group entry, matching each child by local name and
 * copying its text content into the property of the same name. String fields are stored as they
 * are. GroupType, IsMember, IsPinned and JoinDate are converted and also set a matching Specified
 * flag, so a caller can tell a parsed value from a default. Names not in the switch are ignored
 * and left to the NeedsSkip check.
 */
namespace Rebex.Net.Ews.Messaging
{
	using System;
	using System.Xml;

	internal class GroupElement : Element< Group >
	{
		public static GroupElement GetInstance(string elementName)
		{
			GroupElement element = ElementRegistry.Find<GroupElement>(elementName);
			if (element == null)
			{
				element = new GroupElement(elementName);
				ElementRegistry.Register(element);
			}
			return element;
		}

		public GroupElement(string elementName) : base(elementName)
		{
		}

		public override void LoadFromXml(XmlReader xr, Group instance)
		{
			// be tolerant and don't throw exceptions
			if (IsOwnElement(xr))
				SkipElement(xr);

			do
			{
				if (xr.NodeType == XmlNodeType.Element || xr.NodeType == XmlNodeType.Attribute)
				{
					if (xr.LocalName != null)
					{
						switch (xr.LocalName)
						{
							case "Alias":
								// A self-closing Alias tag is passed over without reading, which
								// leaves the property unchanged; calling Read on an empty element
								// would land on the next node and take that node's value instead.
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.Alias = value;
								}
								break;
							case "CalendarUrl":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.CalendarUrl = value;
								}
								break;
							case "DisplayName":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.DisplayName = value;
								}
								break;
							case "ExternalDirectoryObjectId":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.ExternalDirectoryObjectId = value;
								}
								break;
							case "GroupType":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									// The text is mapped by GroupTypeConverter.Parse, and the flag
									// is set only after that call returns.
									instance.GroupType = GroupTypeConverter.Parse(value);
									instance.__GroupTypeSpecified = true;
								}
								break;
							case "InboxUrl":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.InboxUrl = value;
								}
								break;
							case "IsMember":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									// Convert.ToBoolean accepts only "true" or "false", ignoring
									// case and surrounding whitespace; any other text throws
									// FormatException.
									instance.IsMember = Convert.ToBoolean(value);
									instance.__IsMemberSpecified = true;
								}
								break;
							case "IsPinned":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.IsPinned = Convert.ToBoolean(value);
									instance.__IsPinnedSpecified = true;
								}
								break;
							case "JoinDate":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									// Convert.ToDateTime parses with the current culture; text
									// carrying an offset or Z is converted to local time, while
									// text without one gives an Unspecified kind.
									instance.JoinDate = Convert.ToDateTime(value);
									instance.__JoinDateSpecified = true;
								}
								break;
							case "LegacyDn":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.LegacyDn = value;
								}
								break;
							case "PeopleUrl":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.PeopleUrl = value;
								}
								break;
							case "PhotoUrl":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.PhotoUrl = value;
								}
								break;
							case "SmtpAddress":
								if (!xr.IsEmptyElement)
								{
									xr.Read();
									string value = xr.Value;
									instance.SmtpAddress = value;
								}
								break;
						}
					}
				}
				if (NeedsSkip)
					SkipElement(xr);
			}
			while (NextElement(xr));
		}
	}
}
