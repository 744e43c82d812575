/*
 * Parses four EWS request structures from XML: free/busy view options, email addresses, mailbox
 * data and streaming subscription requests. Each reader comes from a GetReader that reuses an
 * instance cached per element name. Each ReadXml loops over sibling nodes, matches local names and
 * writes the parsed values onto the owner object. A nested element is handed to another cached
 * reader over a ReadSubtree view of that element. Lists are gathered from such a subtree into a
 * List and then turned into an array. Optional value-type fields get their companion Specified
 * flag set only when a value was actually read.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using Rebex;

namespace Rebex.Ews.Schema
{
	internal class FreeBusyViewOptionsReader : XmlSerializableElement<FreeBusyViewOptionsType>
	{
		/// <summary>
		/// Holds the cached DurationReader that was last used for a TimeWindow child; it is
		/// replaced each time one is met.
		/// </summary>
		private DurationReader timeWindowReader = null;


		public static FreeBusyViewOptionsReader GetReader(string elementName)
		{
			FreeBusyViewOptionsReader obj = DynamicReaderCachePool.Get<FreeBusyViewOptionsReader>(elementName);
			while (obj == null)
			{
				obj = new FreeBusyViewOptionsReader(elementName);
				DynamicReaderCachePool.Add(obj);
			}
			return obj;
		}

		public FreeBusyViewOptionsReader(string elementName) : base(elementName)
		{
		}



		public override void ReadXml(XmlReader reader, FreeBusyViewOptionsType owner)
		{
			// When MoveToContent returns true, SkipUnknownElement runs once before the first node
			// is examined.
			bool replay = MoveToContent(reader);
			if (replay)
				SkipUnknownElement(reader);

			do
			{
				// Only element and attribute nodes are matched; a name with no case below is left
				// alone and the loop moves on.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						#region TimeWindow
						case "TimeWindow":
						{
							// A DurationReader parses the nested value over a subtree reader
							// bounded to this element, and then SkipOneElement is called on the
							// outer reader with the same name.
							timeWindowReader = DurationReader.GetReader("TimeWindow");
							owner.TimeWindow = timeWindowReader.ReadXmlElement(reader.ReadSubtree());
							SkipOneElement(reader, "TimeWindow");
							break;
						}
						#endregion

						#region MergedFreeBusyIntervalInMinutes
						case "MergedFreeBusyIntervalInMinutes":
						{
							// For
							// <MergedFreeBusyIntervalInMinutes>30</MergedFreeBusyIntervalInMinutes>,
							// Read lands on the text "30", Convert.ToInt32 yields 30 and the
							// Specified flag becomes true; text that is not numeric, or is outside
							// the Int32 range, makes Convert throw.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.MergedFreeBusyIntervalInMinutes = System.Convert.ToInt32(strValue);
								owner.MergedFreeBusyIntervalInMinutesSpecified = true;
							}
							break;
						}
						#endregion

						#region RequestedView
						case "RequestedView":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.RequestedView = FreeBusyViewTypeConverter.Parse(strValue);
								owner.RequestedViewSpecified = true;
							}
							break;
						}
						#endregion
					}
				}
				// After each node, SkipUnknownElement runs whenever the base SkipRemaining
				// property is true; MoveToNextElement then decides whether another sibling is
				// processed.
				if (SkipRemaining)
					SkipUnknownElement(reader);
			}
			while (MoveToNextElement(reader));
		}
	}



	/// <summary>
	/// Copies the Name, Address and RoutingType child texts onto an EmailAddressType as plain
	/// strings, with no conversion.
	/// </summary>
	internal class EmailAddressReader : XmlSerializableElement<EmailAddressType>
	{

		public static EmailAddressReader GetReader(string elementName)
		{
			EmailAddressReader obj = DynamicReaderCachePool.Get<EmailAddressReader>(elementName);
			while (obj == null)
			{
				obj = new EmailAddressReader(elementName);
				DynamicReaderCachePool.Add(obj);
			}
			return obj;
		}

		public EmailAddressReader(string elementName) : base(elementName)
		{
		}



		public override void ReadXml(XmlReader reader, EmailAddressType owner)
		{
			bool replay = MoveToContent(reader);
			if (replay)
				SkipUnknownElement(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						#region Name
						case "Name":
						{
							// A non-empty but textless element like <Name></Name> makes Read land
							// on the end tag, whose Value is an empty string, so Name becomes ""
							// instead of staying unchanged.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.Name = strValue;
							}
							break;
						}
						#endregion

						#region Address
						case "Address":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.Address = strValue;
							}
							break;
						}
						#endregion

						#region RoutingType
						case "RoutingType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.RoutingType = strValue;
							}
							break;
						}
						#endregion
					}
				}
				if (SkipRemaining)
					SkipUnknownElement(reader);
			}
			while (MoveToNextElement(reader));
		}
	}



	internal class MailboxDataReader : XmlSerializableElement<MailboxDataType>
	{
		private EmailAddressReader emailReader = null;



		public static MailboxDataReader GetReader(string elementName)
		{
			MailboxDataReader obj = DynamicReaderCachePool.Get<MailboxDataReader>(elementName);
			while (obj == null)
			{
				obj = new MailboxDataReader(elementName);
				DynamicReaderCachePool.Add(obj);
			}
			return obj;
		}

		public MailboxDataReader(string elementName) : base(elementName)
		{
		}



		public override void ReadXml(XmlReader reader, MailboxDataType owner)
		{
			bool replay = MoveToContent(reader);
			if (replay)
				SkipUnknownElement(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						#region Email
						case "Email":
						{
							// The Email child is a full EmailAddressType, which the cached
							// EmailAddressReader parses over this element's subtree.
							emailReader = EmailAddressReader.GetReader("Email");
							owner.Email = emailReader.ReadXmlElement(reader.ReadSubtree());
							SkipOneElement(reader, "Email");
							break;
						}
						#endregion

						#region AttendeeType
						case "AttendeeType":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								owner.AttendeeType = MeetingAttendeeTypeConverter.Parse(strValue);
							}
							break;
						}
						#endregion

						#region ExcludeConflicts
						case "ExcludeConflicts":
						{
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string strValue = reader.Value;
								// Convert.ToBoolean accepts "true" or "false" in any letter case
								// but throws FormatException on "1" or "0".
								owner.ExcludeConflicts = System.Convert.ToBoolean(strValue);
								owner.ExcludeConflictsSpecified = true;
							}
							break;
						}
						#endregion
					}
				}
				if (SkipRemaining)
					SkipUnknownElement(reader);
			}
			while (MoveToNextElement(reader));
		}
	}



	/// <summary>
	/// Reads a streaming subscription: a folder id list, an event type list and the
	/// subscribe-to-all flag.
	/// </summary>
	internal class StreamingSubscriptionRequestReader : XmlSerializableElement<StreamingSubscriptionRequestType>
	{
		private DistinguishedFolderIdReader distinguishedFolderIdReader = null;
		private FolderIdReader folderIdReader = null;


		public static StreamingSubscriptionRequestReader GetReader(string elementName)
		{
			StreamingSubscriptionRequestReader obj = DynamicReaderCachePool.Get<StreamingSubscriptionRequestReader>(elementName);
			while (obj == null)
			{
				obj = new StreamingSubscriptionRequestReader(elementName);
				DynamicReaderCachePool.Add(obj);
			}
			return obj;
		}

		public StreamingSubscriptionRequestReader(string elementName) : base(elementName)
		{
		}



		public override void ReadXml(XmlReader reader, StreamingSubscriptionRequestType owner)
		{
			bool replay = MoveToContent(reader);
			if (replay)
				SkipUnknownElement(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string elementName = reader.LocalName;
					switch (elementName)
					{
						#region FolderIds
						case "FolderIds":
						{
							// Each matched FolderIds child becomes one list entry; the list is
							// converted to an array even when nothing matched, so FolderIds then
							// becomes a zero-length array and not null.
							System.Collections.Generic.List<BaseFolderIdType> list = new System.Collections.Generic.List<BaseFolderIdType>();
							System.Xml.XmlReader collectionReader = reader.ReadSubtree();
							while (MoveToNextItem(collectionReader))
							{
								if ((reader.NodeType == XmlNodeType.Element))
								{
									string colElementName = collectionReader.LocalName;
									switch (colElementName)
									{
										#region DistinguishedFolderId
										// DistinguishedFolderId and FolderId items each go through
										// their own cached reader, and both results are stored as
										// BaseFolderIdType in the same list, in document order.
										case "DistinguishedFolderId":
										{
											distinguishedFolderIdReader = DistinguishedFolderIdReader.GetReader("DistinguishedFolderId");
											list.Add(distinguishedFolderIdReader.ReadXmlElement(collectionReader.ReadSubtree()));
											SkipOneElement(reader, "DistinguishedFolderId");
											break;
										}
										#endregion

										#region FolderId
										case "FolderId":
										{
											folderIdReader = FolderIdReader.GetReader("FolderId");
											list.Add(folderIdReader.ReadXmlElement(collectionReader.ReadSubtree()));
											SkipOneElement(reader, "FolderId");
											break;
										}
										#endregion
									}
								}
								// Called after every item, matched or not, before MoveToNextItem
								// looks for the next one.
								SkipUnknownElement(collectionReader);
							}
							owner.FolderIds = list.ToArray();
							break;
						}
						#endregion

						#region EventTypes
						case "EventTypes":
						{
							System.Collections.Generic.List<NotificationEventType> list = new System.Collections.Generic.List<NotificationEventType>();
							System.Xml.XmlReader collectionReader = reader.ReadSubtree();
							while (MoveToNextItem(collectionReader))
							{
								if ((reader.NodeType == XmlNodeType.Element))
								{
									string colElementName = collectionReader.LocalName;
									switch (colElementName)
									{
										#region EventType
										case "EventType":
										{
											// Each EventType item's text is read from the
											// collection reader and mapped to a
											// NotificationEventType; three EventType items give an
											// array of three entries in the same order.
											collectionReader.Read();
											string strValue = collectionReader.Value;
											list.Add(NotificationEventTypeConverter.Parse(strValue));
											break;
										}
										#endregion
									}
								}
								SkipUnknownElement(collectionReader);
							}
							owner.EventTypes = list.ToArray();
							break;
						}
						#endregion

						#region SubscribeToAllFolders
						case "SubscribeToAllFolders":
						{
							// ReadContentAsBoolean applies xs:boolean rules, so "1" and "0" are
							// accepted here as well as "true" and "false".
							owner.SubscribeToAllFolders = reader.ReadContentAsBoolean();
							owner.SubscribeToAllFoldersSpecified = true;
							break;
						}
						#endregion
					}
				}
				if (SkipRemaining)
					SkipUnknownElement(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
}
