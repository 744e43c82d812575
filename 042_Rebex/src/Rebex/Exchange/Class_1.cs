/*
 * Turns XML request elements for message tracking, service configuration, reminders, rooms, team
 * mailboxes and user configuration into request objects, with one parser class per request type.
 * Each parser comes from its static Instance method, which returns the instance cached under a
 * node name or creates and caches a new one. ParseContent walks an XmlReader node by node, matches
 * each element or attribute by local name, and writes into the content object it was given. Nested
 * values come from other cached parsers reading a subtree, and lists are gathered and stored as
 * arrays. Unmatched names go, with the same content object, to the base request parser.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Exchange
{
	/// <summary>
	/// Fills a FindMessageTrackingReportRequest from its XML. Four of its elements are e-mail
	/// addresses parsed by a nested parser, and Properties is a list. The rest are plain text or
	/// dates. Any name not listed in the switch is handled by the base request parser, so one
	/// content object collects both its own fields and the base fields.
	/// </summary>
	internal class ___FindMessageTrackingReportRequestParser : ___XmlNodeParser<global::FindMessageTrackingReportRequest>
	{
		#region Fields

		/// <summary>
		/// Fetched with a null node name when this parser is constructed. It is then reused for
		/// every element or attribute that the switch below does not name.
		/// </summary>
		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		/// <summary>
		/// Reassigned on each Sender, PurportedSender, Recipient or FederatedDeliveryMailbox match
		/// to the parser cached under that element's name. Only the current match uses it, so
		/// nothing carries over between elements.
		/// </summary>
		private ___EmailAddressParser ___email_address = null;

		/// <summary>
		/// Set to the parser cached under TrackingPropertyType each time such a child is found
		/// inside Properties.
		/// </summary>
		private ___TrackingPropertyParser ___tracking_property = null;

		#endregion
		#region Constructors

		public ___FindMessageTrackingReportRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		/// <summary>
		/// Looks the parser up by nodename and creates and caches one only when the lookup returns
		/// null. Later calls with the same name therefore get the same object, including its
		/// fields.
		/// </summary>
		public static ___FindMessageTrackingReportRequestParser Instance(global::System.String nodename)
		{
			___FindMessageTrackingReportRequestParser inst = XmlParserBase.FindCachedParser<___FindMessageTrackingReportRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___FindMessageTrackingReportRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		/// <summary>
		/// Fills content in place rather than returning a new object. Each pass handles the current
		/// node, then this.Read advances the reader, and the loop ends when Read returns false. A
		/// property whose element never appears keeps whatever value content already held.
		/// </summary>
		public override void ParseContent(global::System.Xml.XmlReader node, global::FindMessageTrackingReportRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				// Elements and attributes are both dispatched on LocalName, so a namespace prefix
				// does not change which case runs.
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						// Text fields follow one pattern. For a non-empty element, Read moves from
						// the start tag onto its content and that node's Value is stored. An empty
						// element such as <Scope/> leaves the property unchanged. A repeated
						// element overwrites the earlier value, so the last one wins.
						case "Scope":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.Scope = node.Value;
							}
							break;
						case "Domain":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.Domain = node.Value;
							}
							break;
						// ReadSubtree gives the nested parser a reader confined to this element
						// and its descendants. Its result is stored, and the outer reader is then
						// moved with SkipPastXmlEndElement for Sender before the loop reads on.
						case "Sender":
							___email_address = ___EmailAddressParser.Instance("Sender");
							content.Sender = ___email_address.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "Sender");
							break;
						case "PurportedSender":
							___email_address = ___EmailAddressParser.Instance("PurportedSender");
							content.PurportedSender = ___email_address.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "PurportedSender");
							break;
						case "Recipient":
							___email_address = ___EmailAddressParser.Instance("Recipient");
							content.Recipient = ___email_address.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "Recipient");
							break;
						case "Subject":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.Subject = node.Value;
							}
							break;
						// Convert.ToDateTime parses with the current culture and throws
						// FormatException on text it cannot read. StartDateTimeSpecified is
						// assigned only after the parse returns, so a failed parse leaves both the
						// date and the flag as they were.
						case "StartDateTime":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpStartDateTime = node.Value;
								content.StartDateTime = global::System.Convert.ToDateTime(tmpStartDateTime);
								content.StartDateTimeSpecified = true;
							}
							break;
						// Same scheme as StartDateTime: the flag becomes true only when a
						// non-empty element converted successfully, and an empty <EndDateTime/>
						// leaves it untouched.
						case "EndDateTime":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpEndDateTime = node.Value;
								content.EndDateTime = global::System.Convert.ToDateTime(tmpEndDateTime);
								content.EndDateTimeSpecified = true;
							}
							break;
						case "MessageId":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.MessageId = node.Value;
							}
							break;
						// Parsed like Sender, but the nested parser is looked up under the name
						// FederatedDeliveryMailbox, which can be a different cached instance from
						// the one used for Sender.
						case "FederatedDeliveryMailbox":
							___email_address = ___EmailAddressParser.Instance("FederatedDeliveryMailbox");
							content.FederatedDeliveryMailbox = ___email_address.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "FederatedDeliveryMailbox");
							break;
						case "DiagnosticsLevel":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.DiagnosticsLevel = node.Value;
							}
							break;
						case "ServerHint":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.ServerHint = node.Value;
							}
							break;
						// Collects the TrackingPropertyType children, each parsed from its own
						// subtree, and stores them as an array. Children with any other name are
						// stepped over without being added. Two TrackingPropertyType children give
						// a two-element array in document order.
						case "Properties":
							System.Xml.XmlReader propertiesNode = node.ReadSubtree();
							List<global::TrackingProperty> properties = new List<global::TrackingProperty>();
							// ReadChild steps the subtree reader through the children of
							// Properties, and SkipPastXmlEndElement moves that reader past each
							// child before the next step.
							while (this.ReadChild(propertiesNode))
							{
								if (node.NodeType == XmlNodeType.Element)
								{
									switch (propertiesNode.LocalName)
									{
										case "TrackingPropertyType":
											___tracking_property = ___TrackingPropertyParser.Instance("TrackingPropertyType");
											properties.Add(___tracking_property.ParseContent(propertiesNode.ReadSubtree()));
											this.SkipPastXmlEndElement(node, "TrackingPropertyType");
											break;
									}
								}
								this.SkipPastXmlEndElement(propertiesNode);
							}

							// Assigned even when nothing was collected, so an element with no
							// matching children yields an empty array rather than null. A second
							// Properties element replaces the first array instead of adding to it.
							content.Properties = properties.ToArray();
							break;
						// Every other name, including those belonging to the base request type, is
						// passed with this same reader and content object. Base fields are
						// therefore written onto this request.
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				// Checked after every node, whether or not a case matched.
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a GetServiceConfigurationRequest. It has one e-mail address, a list of configuration
	/// names converted to enum values, and a nested details object. Every other name goes to the
	/// base request parser.
	/// </summary>
	internal class ___GetServiceConfigurationRequestParser : ___XmlNodeParser<global::GetServiceConfigurationRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___EmailAddressParser ___email_address = null;

		private ___ConfigurationRequestDetailsParser ___configuration_request_details = null;

		#endregion
		#region Constructors

		public ___GetServiceConfigurationRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___GetServiceConfigurationRequestParser Instance(global::System.String nodename)
		{
			___GetServiceConfigurationRequestParser inst = XmlParserBase.FindCachedParser<___GetServiceConfigurationRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___GetServiceConfigurationRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::GetServiceConfigurationRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "ActingAs":
							___email_address = ___EmailAddressParser.Instance("ActingAs");
							content.ActingAs = ___email_address.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "ActingAs");
							break;
						// Reads each ConfigurationName child's text and converts it with
						// ServiceConfigurationTypeConverter.Parse. The list keeps document order
						// and keeps repeats, so the names A, B, A give a three-element array.
						case "RequestedConfiguration":
							System.Xml.XmlReader configurationNode = node.ReadSubtree();
							List<ServiceConfigurationType> configurations = new List<ServiceConfigurationType>();
							while (this.ReadChild(configurationNode))
							{
								if (node.NodeType == XmlNodeType.Element)
								{
									switch (configurationNode.LocalName)
									{
										case "ConfigurationName":
											// Moves from the ConfigurationName start tag onto its
											// content before taking Value, and the converted value
											// is appended.
											configurationNode.Read();
											global::System.String tmpConfigurationName = configurationNode.Value;
											configurations.Add(ServiceConfigurationTypeConverter.Parse(tmpConfigurationName));
											break;
									}
								}
								this.SkipPastXmlEndElement(configurationNode);
							}

							// An element with no ConfigurationName children still replaces the
							// property, with an empty array.
							content.RequestedConfiguration = configurations.ToArray();
							break;
						// The details object comes from the parser cached under
						// ConfigurationRequestDetails, reading only this element's subtree.
						case "ConfigurationRequestDetails":
							this.___configuration_request_details = ___ConfigurationRequestDetailsParser.Instance("ConfigurationRequestDetails");
							content.ConfigurationRequestDetails = this.___configuration_request_details.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "ConfigurationRequestDetails");
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a PerformReminderActionRequest. Its only own field is a list of reminder actions, and
	/// everything else is passed to the base request parser.
	/// </summary>
	internal class ___PerformReminderActionRequestParser : ___XmlNodeParser<global::PerformReminderActionRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___ReminderItemActionParser ___reminder_item_action = null;

		#endregion
		#region Constructors

		public ___PerformReminderActionRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___PerformReminderActionRequestParser Instance(global::System.String nodename)
		{
			___PerformReminderActionRequestParser inst = XmlParserBase.FindCachedParser<___PerformReminderActionRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___PerformReminderActionRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::PerformReminderActionRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						// Each ReminderItemAction child is parsed from its own subtree and
						// appended in document order. The finished list is stored as an array,
						// which is empty when no such child exists.
						case "ReminderItemActions":
							System.Xml.XmlReader actionsNode = node.ReadSubtree();
							List<global::ReminderItemAction> actions = new List<global::ReminderItemAction>();
							while (this.ReadChild(actionsNode))
							{
								if (node.NodeType == XmlNodeType.Element)
								{
									switch (actionsNode.LocalName)
									{
										case "ReminderItemAction":
											this.___reminder_item_action = ___ReminderItemActionParser.Instance("ReminderItemAction");
											actions.Add(this.___reminder_item_action.ParseContent(actionsNode.ReadSubtree()));
											this.SkipPastXmlEndElement(node, "ReminderItemAction");
											break;
									}
								}
								this.SkipPastXmlEndElement(actionsNode);
							}

							content.ReminderItemActions = actions.ToArray();
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a GetRemindersRequest with a time range, an item limit and a reminder type. Each of
	/// these values has a Specified flag that is set only after its conversion succeeds.
	/// </summary>
	internal class ___GetRemindersRequestParser : ___XmlNodeParser<global::GetRemindersRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		#endregion
		#region Constructors

		public ___GetRemindersRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___GetRemindersRequestParser Instance(global::System.String nodename)
		{
			___GetRemindersRequestParser inst = XmlParserBase.FindCachedParser<___GetRemindersRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___GetRemindersRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::GetRemindersRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						// A non-empty BeginTime is converted with Convert.ToDateTime under the
						// current culture. If the text cannot be parsed, the exception leaves
						// BeginTimeSpecified unset.
						case "BeginTime":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpBeginTime = node.Value;
								content.BeginTime = global::System.Convert.ToDateTime(tmpBeginTime);
								content.BeginTimeSpecified = true;
							}
							break;
						case "EndTime":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpEndTime = node.Value;
								content.EndTime = global::System.Convert.ToDateTime(tmpEndTime);
								content.EndTimeSpecified = true;
							}
							break;
						// Convert.ToInt32 accepts an optionally signed decimal integer with
						// surrounding white space. Text outside the Int32 range, for example
						// 2147483648, throws OverflowException, and other text throws
						// FormatException. MaxItemsSpecified stays as it was in either case.
						case "MaxItems":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpMaxItems = node.Value;
								content.MaxItems = global::System.Convert.ToInt32(tmpMaxItems);
								content.MaxItemsSpecified = true;
							}
							break;
						// ReminderTypeConverter.Parse maps the text to the enum value. The flag is
						// raised only once that call has returned.
						case "ReminderType":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpReminderType = node.Value;
								content.ReminderType = ReminderTypeConverter.Parse(tmpReminderType);
								content.ReminderTypeSpecified = true;
							}
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a GetRoomsRequest. RoomList is its only own field and is parsed as an e-mail address,
	/// and all other names go to the base request parser.
	/// </summary>
	internal class ___GetRoomsRequestParser : ___XmlNodeParser<global::GetRoomsRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___EmailAddressParser ___email_address = null;

		#endregion
		#region Constructors

		public ___GetRoomsRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___GetRoomsRequestParser Instance(global::System.String nodename)
		{
			___GetRoomsRequestParser inst = XmlParserBase.FindCachedParser<___GetRoomsRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___GetRoomsRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::GetRoomsRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "RoomList":
							___email_address = ___EmailAddressParser.Instance("RoomList");
							content.RoomList = ___email_address.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "RoomList");
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Has no fields of its own: the switch below has only a default branch, so every element and
	/// attribute is parsed by the base request parser.
	/// </summary>
	internal class ___GetRoomListsRequestParser : ___XmlNodeParser<global::GetRoomListsRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		#endregion
		#region Constructors

		public ___GetRoomListsRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___GetRoomListsRequestParser Instance(global::System.String nodename)
		{
			___GetRoomListsRequestParser inst = XmlParserBase.FindCachedParser<___GetRoomListsRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___GetRoomListsRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::GetRoomListsRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills an UnpinTeamMailboxRequest. Its only own field is an e-mail address parsed by the
	/// nested parser, and everything else goes to the base request parser.
	/// </summary>
	internal class ___UnpinTeamMailboxRequestParser : ___XmlNodeParser<global::UnpinTeamMailboxRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___EmailAddressParser ___email_address = null;

		#endregion
		#region Constructors

		public ___UnpinTeamMailboxRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___UnpinTeamMailboxRequestParser Instance(global::System.String nodename)
		{
			___UnpinTeamMailboxRequestParser inst = XmlParserBase.FindCachedParser<___UnpinTeamMailboxRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___UnpinTeamMailboxRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::UnpinTeamMailboxRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "EmailAddress":
							___email_address = ___EmailAddressParser.Instance("EmailAddress");
							content.EmailAddress = ___email_address.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "EmailAddress");
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a SetTeamMailboxRequest from an e-mail address, a site URL kept as raw text and a
	/// lifecycle state converted to an enum. Other names fall through to the base request parser.
	/// </summary>
	internal class ___SetTeamMailboxRequestParser : ___XmlNodeParser<global::SetTeamMailboxRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___EmailAddressParser ___email_address = null;

		#endregion
		#region Constructors

		public ___SetTeamMailboxRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___SetTeamMailboxRequestParser Instance(global::System.String nodename)
		{
			___SetTeamMailboxRequestParser inst = XmlParserBase.FindCachedParser<___SetTeamMailboxRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___SetTeamMailboxRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::SetTeamMailboxRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "EmailAddress":
							___email_address = ___EmailAddressParser.Instance("EmailAddress");
							content.EmailAddress = ___email_address.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "EmailAddress");
							break;
						case "SharePointSiteUrl":
							if (!node.IsEmptyElement)
							{
								node.Read();
								content.SharePointSiteUrl = node.Value;
							}
							break;
						// State has no Specified flag here. A non-empty element assigns the
						// converted value, and an empty one leaves State at whatever it held
						// before.
						case "State":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpState = node.Value;
								content.State = TeamMailboxLifecycleStateConverter.Parse(tmpState);
							}
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a CreateUserConfigurationRequest. Its single own element is parsed by the parser
	/// cached under UserConfiguration.
	/// </summary>
	internal class ___CreateUserConfigurationRequestParser : ___XmlNodeParser<global::CreateUserConfigurationRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___UserConfigurationParser ___user_configuration = null;

		#endregion
		#region Constructors

		public ___CreateUserConfigurationRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___CreateUserConfigurationRequestParser Instance(global::System.String nodename)
		{
			___CreateUserConfigurationRequestParser inst = XmlParserBase.FindCachedParser<___CreateUserConfigurationRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___CreateUserConfigurationRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::CreateUserConfigurationRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "UserConfiguration":
							___user_configuration = ___UserConfigurationParser.Instance("UserConfiguration");
							content.UserConfiguration = ___user_configuration.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "UserConfiguration");
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a GetUserConfigurationRequest from a nested name object and a properties value that is
	/// converted from text. Other names go to the base request parser.
	/// </summary>
	internal class ___GetUserConfigurationRequestParser : ___XmlNodeParser<global::GetUserConfigurationRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___UserConfigurationNameParser ___user_configuration_name = null;

		#endregion
		#region Constructors

		public ___GetUserConfigurationRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___GetUserConfigurationRequestParser Instance(global::System.String nodename)
		{
			___GetUserConfigurationRequestParser inst = XmlParserBase.FindCachedParser<___GetUserConfigurationRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___GetUserConfigurationRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::GetUserConfigurationRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "UserConfigurationName":
							___user_configuration_name = ___UserConfigurationNameParser.Instance("UserConfigurationName");
							content.UserConfigurationName = ___user_configuration_name.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "UserConfigurationName");
							break;
						// UserConfigurationPropertiesConverter.Parse turns the element's text into
						// the property value, and no Specified flag is set.
						case "UserConfigurationProperties":
							if (!node.IsEmptyElement)
							{
								node.Read();
								global::System.String tmpUserConfigurationProperties = node.Value;
								content.UserConfigurationProperties = UserConfigurationPropertiesConverter.Parse(tmpUserConfigurationProperties);
							}
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills a DeleteUserConfigurationRequest. Its single own element is the configuration name,
	/// parsed from its own subtree.
	/// </summary>
	internal class ___DeleteUserConfigurationRequestParser : ___XmlNodeParser<global::DeleteUserConfigurationRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___UserConfigurationNameParser ___user_configuration_name = null;

		#endregion
		#region Constructors

		public ___DeleteUserConfigurationRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___DeleteUserConfigurationRequestParser Instance(global::System.String nodename)
		{
			___DeleteUserConfigurationRequestParser inst = XmlParserBase.FindCachedParser<___DeleteUserConfigurationRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___DeleteUserConfigurationRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::DeleteUserConfigurationRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "UserConfigurationName":
							___user_configuration_name = ___UserConfigurationNameParser.Instance("UserConfigurationName");
							content.UserConfigurationName = ___user_configuration_name.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "UserConfigurationName");
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}

	/// <summary>
	/// Fills an UpdateUserConfigurationRequest the same way as the create request, from one
	/// UserConfiguration element parsed by the nested parser.
	/// </summary>
	internal class ___UpdateUserConfigurationRequestParser : ___XmlNodeParser<global::UpdateUserConfigurationRequest>
	{
		#region Fields

		private ___BaseRequestParser ___base_request = ___BaseRequestParser.Instance(null);

		private ___UserConfigurationParser ___user_configuration = null;

		#endregion
		#region Constructors

		public ___UpdateUserConfigurationRequestParser(global::System.String nodename)
			: base(nodename)
		{
		}

		public static ___UpdateUserConfigurationRequestParser Instance(global::System.String nodename)
		{
			___UpdateUserConfigurationRequestParser inst = XmlParserBase.FindCachedParser<___UpdateUserConfigurationRequestParser>(nodename);
			if (inst == null)
			{
				inst = new ___UpdateUserConfigurationRequestParser(nodename);
				XmlParserBase.CacheParser(inst);
			}

			return inst;
		}
		#endregion

		#region Parser

		public override void ParseContent(global::System.Xml.XmlReader node, global::UpdateUserConfigurationRequest content)
		{
			if (this.IsEmptyElement(node)) this.SkipPastXmlEndElement(node);

			do
			{
				if (node.NodeType == XmlNodeType.Element || node.NodeType == XmlNodeType.Attribute)
				{
					switch (node.LocalName)
					{
						case "UserConfiguration":
							___user_configuration = ___UserConfigurationParser.Instance("UserConfiguration");
							content.UserConfiguration = ___user_configuration.ParseContent(node.ReadSubtree());
							this.SkipPastXmlEndElement(node, "UserConfiguration");
							break;
						default:
							___base_request.ParseContent(node, content);
							break;
					}
				}
				if (this.ForceSkip) this.SkipPastXmlEndElement(node);
			} while (this.Read(node));
		}

		#endregion
	}
}
