/*
 * Reads mail rule definitions from XML into RuleInfo, RuleConditions, RuleDateRange,
 * RuleSizeRange, RuleActions and FolderTarget objects, with one reader class per element type.
 * Each reader walks the children of its element and switches on the local name. Scalar values are
 * parsed in place. A nested element is handed to another reader through ReadSubtree, and
 * ReadElementEnd then steps the outer reader past that element. Readers come from GetInstance,
 * which reuses an instance registered in RuleXmlCache under the same XML name, so the rule reader
 * fetches the condition, action, range, address and folder readers on demand. For optional
 * scalars, a matching Specified flag is set only when the element actually held a value.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Mail;
using Rebex.Mail.Xml;

namespace Rebex.Mail.Xml
{
	/// <summary>
	/// Top-level reader that fills a RuleInfo: identity, priority and state flags directly, and the
	/// Conditions, Exceptions and Actions blocks through nested readers.
	/// </summary>
	internal class RuleXmlReader : XmlReaderBase<RuleInfo>
	{
		/// <summary>
		/// Hold the nested readers last fetched from the cache; they are reassigned on every
		/// matching element, so no state from an earlier element is relied on.
		/// </summary>
		private ConditionXmlReader _conditionReader;
		private ActionXmlReader _actionReader;

		/// <summary>
		/// Looks up a reader of this type registered under xmlName. When the lookup finds none, it
		/// constructs one and registers it in RuleXmlCache, so the cache holds it for later lookups
		/// with that name.
		/// </summary>
		public static RuleXmlReader GetInstance(string xmlName)
		{
			RuleXmlReader reader = RuleXmlCache.Find<RuleXmlReader>(xmlName);
			if (reader == null)
			{
				reader = new RuleXmlReader(xmlName);
				RuleXmlCache.Register(reader);
			}
			return reader;
		}


		public RuleXmlReader(string xmlName) : base(xmlName)
		{
		}

		/// <summary>
		/// Populates the supplied ruleInfo in place rather than creating a new one. When
		/// StartElement returns true, Advance runs once before the loop, and the loop continues for
		/// as long as MoveToNextNode returns true.
		/// </summary>
		public override void Translate(XmlReader reader, RuleInfo ruleInfo)
		{
			if (StartElement(reader))
				Advance(reader);

			do
			{
				// Only element and attribute nodes are matched. Text, whitespace and end tags drop
				// through to the bottom of the loop, and names outside the switch are ignored, so
				// unknown children are skipped rather than rejected.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "RuleId":
							// An empty element such as <RuleId/> is skipped and leaves the
							// property unchanged. Otherwise Read steps onto the text child, and
							// its Value is the element content.
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value0 = reader.Value;
								ruleInfo.RuleId = value0;
							}
							break;
						case "DisplayName":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value1 = reader.Value;
								ruleInfo.DisplayName = value1;
							}
							break;
						case "Priority":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value2 = reader.Value;
								// Convert.ToInt32 throws FormatException for non-numeric text and
								// OverflowException outside the Int32 range: "5" gives 5, while
								// "high" throws. No Specified flag is set for Priority.
								ruleInfo.Priority = Convert.ToInt32(value2);
							}
							break;
						case "IsEnabled":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value3 = reader.Value;
								// Convert.ToBoolean accepts "true" or "False" in any letter case
								// but throws FormatException on "1" or "0". No Specified flag is
								// set here, so an absent element and false look the same
								// afterwards.
								ruleInfo.IsEnabled = Convert.ToBoolean(value3);
							}
							break;
						case "IsNotSupported":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value31 = reader.Value;
								ruleInfo.IsNotSupported = Convert.ToBoolean(value31);
								// The flag records that a value was present, so false can be told
								// apart from an element that was missing or empty.
								ruleInfo.IsNotSupportedSpecified = true;
							}
							break;
						case "IsInError":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value32 = reader.Value;
								ruleInfo.IsInError = Convert.ToBoolean(value32);
								ruleInfo.IsInErrorSpecified = true;
							}
							break;
						case "Conditions":
							// Conditions and Exceptions share the ConditionXmlReader class, but
							// GetInstance keys on the name, so each name gets its own cached
							// instance.
							_conditionReader = ConditionXmlReader.GetInstance("Conditions");
							// ReadSubtree gives the nested reader a view bounded to this element,
							// so it cannot read past it. ReadElementEnd then brings the outer
							// reader to the end of the same element before the loop moves on.
							ruleInfo.Conditions = _conditionReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "Conditions");
							break;
						case "Exceptions":
							_conditionReader = ConditionXmlReader.GetInstance("Exceptions");
							ruleInfo.Exceptions = _conditionReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "Exceptions");
							break;
						case "Actions":
							_actionReader = ActionXmlReader.GetInstance("Actions");
							ruleInfo.Actions = _actionReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "Actions");
							break;
					}
				}
				if (EOF)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Fills a RuleConditions from string lists, address lists, converter-parsed enumerations,
	/// booleans with Specified flags, and nested date and size ranges.
	/// </summary>
	internal class ConditionXmlReader : XmlReaderBase<RuleConditions>
	{
		/// <summary>
		/// Cached nested readers, refetched from RuleXmlCache each time their element appears.
		/// </summary>
		private AddressXmlReader _addressReader;
		private DateRangeXmlReader _dateRangeReader;
		private SizeRangeXmlReader _sizeRangeReader;

		public static ConditionXmlReader GetInstance(string xmlName)
		{
			ConditionXmlReader reader = RuleXmlCache.Find<ConditionXmlReader>(xmlName);
			if (reader == null)
			{
				reader = new ConditionXmlReader(xmlName);
				RuleXmlCache.Register(reader);
			}
			return reader;
		}

		public ConditionXmlReader(string xmlName) : base(xmlName)
		{
		}

		/// <summary>
		/// Uses the same loop shape as RuleXmlReader.Translate and writes into the conditions
		/// object that is passed in.
		/// </summary>
		public override void Translate(XmlReader reader, RuleConditions conditions)
		{
			if (StartElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						// List-valued conditions go through ReadStrings, which assigns a new
						// array. An element with no String items produces an empty array, never
						// null.
						case "Categories":
							conditions.Categories = ReadStrings(reader);
							break;
						case "ContainsBodyStrings":
							conditions.ContainsBodyStrings = ReadStrings(reader);
							break;
						case "ContainsHeaderStrings":
							conditions.ContainsHeaderStrings = ReadStrings(reader);
							break;
						case "ContainsRecipientStrings":
							conditions.ContainsRecipientStrings = ReadStrings(reader);
							break;
						case "ContainsSenderStrings":
							conditions.ContainsSenderStrings = ReadStrings(reader);
							break;
						case "ContainsSubjectOrBodyStrings":
							conditions.ContainsSubjectOrBodyStrings = ReadStrings(reader);
							break;
						case "ContainsSubjectStrings":
							conditions.ContainsSubjectStrings = ReadStrings(reader);
							break;
						case "FlaggedForAction":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// FlaggedForActionConverter maps the text to the property's type.
								// The Specified flag is set only after Parse returns, so a
								// throwing Parse leaves it unset.
								conditions.FlaggedForAction = FlaggedForActionConverter.Parse(value);
								conditions.FlaggedForActionSpecified = true;
							}
							break;
						case "FromAddresses":
							// Address lists go through ReadAddresses, which hands each Address
							// child to AddressXmlReader.
							conditions.FromAddresses = ReadAddresses(reader);
							break;
						case "FromConnectedAccounts":
							conditions.FromConnectedAccounts = ReadStrings(reader);
							break;
						case "HasAttachments":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Each boolean condition follows the same pattern: an empty
								// element is skipped, and otherwise Convert.ToBoolean parses the
								// text and the Specified flag is set.
								conditions.HasAttachments = Convert.ToBoolean(value);
								conditions.HasAttachmentsSpecified = true;
							}
							break;
						case "Importance":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// ImportanceConverter parses the text into the Importance
								// property's type before the Specified flag is set.
								conditions.Importance = ImportanceConverter.Parse(value);
								conditions.ImportanceSpecified = true;
							}
							break;
						case "IsApprovalRequest":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsApprovalRequest = Convert.ToBoolean(value);
								conditions.IsApprovalRequestSpecified = true;
							}
							break;
						case "IsAutomaticForward":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsAutomaticForward = Convert.ToBoolean(value);
								conditions.IsAutomaticForwardSpecified = true;
							}
							break;
						case "IsAutomaticReply":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsAutomaticReply = Convert.ToBoolean(value);
								conditions.IsAutomaticReplySpecified = true;
							}
							break;
						case "IsEncrypted":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsEncrypted = Convert.ToBoolean(value);
								conditions.IsEncryptedSpecified = true;
							}
							break;
						case "IsMeetingRequest":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsMeetingRequest = Convert.ToBoolean(value);
								conditions.IsMeetingRequestSpecified = true;
							}
							break;
						case "IsMeetingResponse":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsMeetingResponse = Convert.ToBoolean(value);
								conditions.IsMeetingResponseSpecified = true;
							}
							break;
						case "IsNDR":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsNDR = Convert.ToBoolean(value);
								conditions.IsNDRSpecified = true;
							}
							break;
						case "IsPermissionControlled":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsPermissionControlled = Convert.ToBoolean(value);
								conditions.IsPermissionControlledSpecified = true;
							}
							break;
						case "IsReadReceipt":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsReadReceipt = Convert.ToBoolean(value);
								conditions.IsReadReceiptSpecified = true;
							}
							break;
						case "IsSigned":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsSigned = Convert.ToBoolean(value);
								conditions.IsSignedSpecified = true;
							}
							break;
						case "IsVoicemail":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.IsVoicemail = Convert.ToBoolean(value);
								conditions.IsVoicemailSpecified = true;
							}
							break;
						case "ItemClasses":
							conditions.ItemClasses = ReadStrings(reader);
							break;
						case "MessageClassifications":
							conditions.MessageClassifications = ReadStrings(reader);
							break;
						case "NotSentToMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.NotSentToMe = Convert.ToBoolean(value);
								conditions.NotSentToMeSpecified = true;
							}
							break;
						case "SentCcMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.SentCcMe = Convert.ToBoolean(value);
								conditions.SentCcMeSpecified = true;
							}
							break;
						case "SentOnlyToMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.SentOnlyToMe = Convert.ToBoolean(value);
								conditions.SentOnlyToMeSpecified = true;
							}
							break;
						case "SentToAddresses":
							conditions.SentToAddresses = ReadAddresses(reader);
							break;
						case "SentToMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.SentToMe = Convert.ToBoolean(value);
								conditions.SentToMeSpecified = true;
							}
							break;
						case "SentToOrCcMe":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								conditions.SentToOrCcMe = Convert.ToBoolean(value);
								conditions.SentToOrCcMeSpecified = true;
							}
							break;
						case "Sensitivity":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// SensitivityConverter does the mapping here, with the same
								// empty-element and Specified rules as Importance.
								conditions.Sensitivity = SensitivityConverter.Parse(value);
								conditions.SensitivitySpecified = true;
							}
							break;
						case "WithinDateRange":
							// Date and size ranges are nested objects read through their own
							// cached readers, using the ReadSubtree then ReadElementEnd sequence
							// shown for Conditions.
							_dateRangeReader = DateRangeXmlReader.GetInstance("WithinDateRange");
							conditions.WithinDateRange = _dateRangeReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "WithinDateRange");
							break;
						case "WithinSizeRange":
							_sizeRangeReader = SizeRangeXmlReader.GetInstance("WithinSizeRange");
							conditions.WithinSizeRange = _sizeRangeReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "WithinSizeRange");
							break;
					}
				}
				if (EOF)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}

		/// <summary>
		/// Collects the text of the String items inside the current list element into an array. The
		/// subtree reader confines iteration to that element. For a matching item, Read steps onto
		/// its text and Value is taken, and Advance moves on after every item.
		/// </summary>
		private string[] ReadStrings(XmlReader reader)
		{
			XmlReader subReader = reader.ReadSubtree();
			List<string> values = new List<string>();
			while (MoveToNextListItem(subReader))
			{
				if (reader.NodeType == XmlNodeType.Element && subReader.LocalName == "String")
				{
					subReader.Read();
					string value = subReader.Value;
					values.Add(value);
				}
				Advance(subReader);
			}
			return values.ToArray();
		}

		/// <summary>
		/// Builds an EmailAddressInfo array from the Address children. Each one is translated from
		/// its own subtree by the cached AddressXmlReader. The result may be empty but is never
		/// null.
		/// </summary>
		private EmailAddressInfo[] ReadAddresses(XmlReader reader)
		{
			XmlReader subReader = reader.ReadSubtree();
			List<EmailAddressInfo> addresses = new List<EmailAddressInfo>();
			while (MoveToNextListItem(subReader))
			{
				if (reader.NodeType == XmlNodeType.Element && subReader.LocalName == "Address")
				{
					_addressReader = AddressXmlReader.GetInstance("Address");
					addresses.Add(_addressReader.Translate(subReader.ReadSubtree()));
					ReadElementEnd(reader, "Address");
				}
				Advance(subReader);
			}
			return addresses.ToArray();
		}
	}

	/// <summary>
	/// Fills the optional start and end of a RuleDateRange. Either bound may be missing, which
	/// leaves its Specified flag false.
	/// </summary>
	internal class DateRangeXmlReader : XmlReaderBase<RuleDateRange>
	{
		public static DateRangeXmlReader GetInstance(string xmlName)
		{
			DateRangeXmlReader reader = RuleXmlCache.Find<DateRangeXmlReader>(xmlName);
			if (reader == null)
			{
				reader = new DateRangeXmlReader(xmlName);
				RuleXmlCache.Register(reader);
			}
			return reader;
		}

		public DateRangeXmlReader(string xmlName) : base(xmlName)
		{
		}

		public override void Translate(XmlReader reader, RuleDateRange dateRange)
		{
			if (StartElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "StartDateTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime parses with the current culture's formats, so
								// the same text can be read differently under another culture. It
								// throws FormatException on text it cannot parse.
								dateRange.StartDateTime = Convert.ToDateTime(value);
								dateRange.StartDateTimeSpecified = true;
							}
							break;
						case "EndDateTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								dateRange.EndDateTime = Convert.ToDateTime(value);
								dateRange.EndDateTimeSpecified = true;
							}
							break;
					}
				}
				if (EOF)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Fills the optional minimum and maximum of a RuleSizeRange as Int32 values, each with its own
	/// Specified flag.
	/// </summary>
	internal class SizeRangeXmlReader : XmlReaderBase<RuleSizeRange>
	{
		public static SizeRangeXmlReader GetInstance(string xmlName)
		{
			SizeRangeXmlReader reader = RuleXmlCache.Find<SizeRangeXmlReader>(xmlName);
			if (reader == null)
			{
				reader = new SizeRangeXmlReader(xmlName);
				RuleXmlCache.Register(reader);
			}
			return reader;
		}

		public SizeRangeXmlReader(string xmlName) : base(xmlName)
		{
		}

		public override void Translate(XmlReader reader, RuleSizeRange sizeRange)
		{
			if (StartElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "MinimumSize":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// <MinimumSize>1024</MinimumSize> sets MinimumSize to 1024 and
								// MinimumSizeSpecified to true. A value above Int32.MaxValue
								// throws OverflowException.
								sizeRange.MinimumSize = Convert.ToInt32(value);
								sizeRange.MinimumSizeSpecified = true;
							}
							break;
						case "MaximumSize":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								sizeRange.MaximumSize = Convert.ToInt32(value);
								sizeRange.MaximumSizeSpecified = true;
							}
							break;
					}
				}
				if (EOF)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Fills a RuleActions: categories, copy and move folder targets, recipient lists, a server
	/// reply message, and boolean or importance flags.
	/// </summary>
	internal class ActionXmlReader : XmlReaderBase<RuleActions>
	{
		/// <summary>
		/// Cached nested readers, reassigned whenever their element is met.
		/// </summary>
		private FolderTargetXmlReader _folderReader;
		private AddressXmlReader _addressReader;
		private ReplyMessageXmlReader _replyReader;

		public static ActionXmlReader GetInstance(string xmlName)
		{
			ActionXmlReader reader = RuleXmlCache.Find<ActionXmlReader>(xmlName);
			if (reader == null)
			{
				reader = new ActionXmlReader(xmlName);
				RuleXmlCache.Register(reader);
			}
			return reader;
		}

		public ActionXmlReader(string xmlName) : base(xmlName)
		{
		}

		public override void Translate(XmlReader reader, RuleActions actions)
		{
			if (StartElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "AssignCategories":
							{
								// ReadStrings is a private method of ConditionXmlReader, so this
								// case repeats its subtree loop inline and assigns the collected
								// String texts as an array.
								XmlReader subReader = reader.ReadSubtree();
								List<string> values = new List<string>();
								while (MoveToNextListItem(subReader))
								{
									if (reader.NodeType == XmlNodeType.Element && subReader.LocalName == "String")
									{
										subReader.Read();
										string value = subReader.Value;
										values.Add(value);
									}
									Advance(subReader);
								}
								actions.AssignCategories = values.ToArray();
							}
							break;
						case "CopyToFolder":
							// CopyToFolder and MoveToFolder use separate FolderTargetXmlReader
							// instances cached under their own element names.
							_folderReader = FolderTargetXmlReader.GetInstance("CopyToFolder");
							actions.CopyToFolder = _folderReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "CopyToFolder");
							break;
						case "Delete":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								actions.Delete = Convert.ToBoolean(value);
								actions.DeleteSpecified = true;
							}
							break;
						case "ForwardAsAttachmentToRecipients":
							// Four recipient lists share this class's ReadAddresses, which works
							// the same way as the helper in ConditionXmlReader.
							actions.ForwardAsAttachmentToRecipients = ReadAddresses(reader);
							break;
						case "ForwardToRecipients":
							actions.ForwardToRecipients = ReadAddresses(reader);
							break;
						case "MarkImportance":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								// The same ImportanceConverter used for the Importance condition
								// parses the importance to mark.
								actions.MarkImportance = ImportanceConverter.Parse(value);
								actions.MarkImportanceSpecified = true;
							}
							break;
						case "MarkAsRead":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								actions.MarkAsRead = Convert.ToBoolean(value);
								actions.MarkAsReadSpecified = true;
							}
							break;
						case "MoveToFolder":
							_folderReader = FolderTargetXmlReader.GetInstance("MoveToFolder");
							actions.MoveToFolder = _folderReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "MoveToFolder");
							break;
						case "PermanentDelete":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								actions.PermanentDelete = Convert.ToBoolean(value);
								actions.PermanentDeleteSpecified = true;
							}
							break;
						case "RedirectToRecipients":
							actions.RedirectToRecipients = ReadAddresses(reader);
							break;
						case "SendSMSAlertToRecipients":
							actions.SendSMSAlertToRecipients = ReadAddresses(reader);
							break;
						case "ServerReplyWithMessage":
							// The reply message is read by its own cached ReplyMessageXmlReader
							// from a bounded subtree, followed by ReadElementEnd as for the folder
							// targets.
							_replyReader = ReplyMessageXmlReader.GetInstance("ServerReplyWithMessage");
							actions.ServerReplyWithMessage = _replyReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "ServerReplyWithMessage");
							break;
						case "StopProcessingRules":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								string value = reader.Value;
								actions.StopProcessingRules = Convert.ToBoolean(value);
								// Like the other boolean actions, StopProcessingRules keeps its
								// Specified flag false when the element is empty.
								actions.StopProcessingRulesSpecified = true;
							}
							break;
					}
				}
				if (EOF)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}

		/// <summary>
		/// Translates each Address child through the cached AddressXmlReader and returns the list
		/// as an array, which is empty when there are none.
		/// </summary>
		private EmailAddressInfo[] ReadAddresses(XmlReader reader)
		{
			XmlReader subReader = reader.ReadSubtree();
			List<EmailAddressInfo> addresses = new List<EmailAddressInfo>();
			while (MoveToNextListItem(subReader))
			{
				if (reader.NodeType == XmlNodeType.Element && subReader.LocalName == "Address")
				{
					_addressReader = AddressXmlReader.GetInstance("Address");
					addresses.Add(_addressReader.Translate(subReader.ReadSubtree()));
					ReadElementEnd(reader, "Address");
				}
				Advance(subReader);
			}
			return addresses.ToArray();
		}
	}

	/// <summary>
	/// Reads a folder target whose identifier is given as FolderId, AddressListId or
	/// DistinguishedFolderId. All three write target.Id, so when more than one appears, the last
	/// one read wins.
	/// </summary>
	internal class FolderTargetXmlReader : XmlReaderBase<FolderTarget>
	{
		/// <summary>
		/// One nested reader per identifier kind, each fetched from the cache under its element
		/// name.
		/// </summary>
		private FolderIdXmlReader _folderIdReader;
		private AddressListIdXmlReader _addressListIdReader;
		private DistinguishedFolderIdXmlReader _distinguishedFolderIdReader;

		public static FolderTargetXmlReader GetInstance(string xmlName)
		{
			FolderTargetXmlReader reader = RuleXmlCache.Find<FolderTargetXmlReader>(xmlName);
			if (reader == null)
			{
				reader = new FolderTargetXmlReader(xmlName);
				RuleXmlCache.Register(reader);
			}
			return reader;
		}

		public FolderTargetXmlReader(string xmlName) : base(xmlName)
		{
		}

		public override void Translate(XmlReader reader, FolderTarget target)
		{
			if (StartElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderId":
							_folderIdReader = FolderIdXmlReader.GetInstance("FolderId");
							target.Id = _folderIdReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "FolderId");
							break;
						case "AddressListId":
							_addressListIdReader = AddressListIdXmlReader.GetInstance("AddressListId");
							target.Id = _addressListIdReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "AddressListId");
							break;
						case "DistinguishedFolderId":
							_distinguishedFolderIdReader = DistinguishedFolderIdXmlReader.GetInstance("DistinguishedFolderId");
							target.Id = _distinguishedFolderIdReader.Translate(reader.ReadSubtree());
							ReadElementEnd(reader, "DistinguishedFolderId");
							break;
					}
				}
				if (EOF)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	internal class NamedFolderTargetXmlReader : XmlReaderBase<NamedFolderTarget>
	{
		private FolderTargetXmlReader _targetReader;

		public static NamedFolderTargetXmlReader GetInstance(string xmlName)
		{
			NamedFolderTargetXmlReader reader = RuleXmlCache.Find<NamedFolderTargetXmlReader>(xmlName);
			if (reader == null)
			{
				reader = new NamedFolderTargetXmlReader(xmlName);
				RuleXmlCache.Register(reader);
			}
			return reader;
		}

		/// <summary>
		/// Fetches the FolderTargetXmlReader registered under a null name, an instance separate
		/// from those cached as CopyToFolder or MoveToFolder.
		/// </summary>
		public NamedFolderTargetXmlReader(string xmlName) : base(xmlName)
		{
			_targetReader = FolderTargetXmlReader.GetInstance(null);
		}

		/// <summary>
		/// Name sets target.Name. Any other element is passed, with the same reader and target, to
		/// the folder target reader, which fills the identifier through the FolderTarget view of
		/// the object.
		/// </summary>
		public override void Translate(XmlReader reader, NamedFolderTarget target)
		{
			if (StartElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Name")
						target.Name = reader.ReadContentAsString();
					else
						_targetReader.Translate(reader, target);
				}
				if (EOF)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}
}
