/*
 * Parses Exchange Web Services response XML into typed objects, with one parser class per element
 * type. Each parser is fetched through its static GetInstance, which returns the instance
 * ParserCache holds for that name and otherwise creates and registers one. Every Parse method
 * first calls Advance when IsInitialElement holds, then loops over the nodes MoveToNextNode
 * yields. For each element or attribute node it switches on LocalName and does one of two things:
 * it reads the node's text into a property and sets the matching Specified flag, or it hands a
 * ReadSubtree reader to a child parser and then calls SkipToEndElement on the outer reader.
 * Unmatched names are dropped, or, in the response-message parsers, passed with the same value
 * object to a shared EwsParserResponseMessage, and repeated children are gathered in a List that
 * becomes an array once the loop ends.
 */
namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using System.Collections.Generic;

	/// <summary>
	/// Fills a PhoneCallInformation from its children. The two state values go through their
	/// converters, the response text is copied as is, and the response code is parsed as an integer
	/// with its Specified flag set.
	/// </summary>
	internal class EwsParserPhoneCallInformation : XmlParser<PhoneCallInformation>
	{
		public EwsParserPhoneCallInformation(string name)
			: base(name)
		{
		}

		/// <summary>
		/// Looks up the parser cached under name and builds and registers a new one only on a miss,
		/// so repeated calls with the same name return one instance. Callers in this file pass the
		/// element name they are about to parse.
		/// </summary>
		public static EwsParserPhoneCallInformation GetInstance(string name)
		{
			EwsParserPhoneCallInformation parser = ParserCache.Get<EwsParserPhoneCallInformation>(name);
			if (parser == null)
			{
				parser = new EwsParserPhoneCallInformation(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		/// <summary>
		/// Properties whose element never appears keep whatever value held before the call, because
		/// nothing is cleared up front.
		/// </summary>
		public override void Parse(XmlReader reader, PhoneCallInformation value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				// Attribute nodes are accepted as well as elements, so a name in the switch
				// matches whether it arrives as a child element or as an attribute.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "PhoneCallState":
							// An empty element such as <PhoneCallState/> has no text node, so the
							// Read and the conversion are skipped and the property is left
							// unchanged.
							if (!reader.IsEmptyElement)
							{
								// Read moves to the element's first child, expected to be its
								// text, and Value then holds that text for the converter.
								reader.Read();
								value.PhoneCallState = PhoneCallStateConverter.Parse(reader.Value);
							}
							break;
						case "ConnectionFailureCause":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.ConnectionFailureCause = ConnectionFailureCauseConverter.Parse(reader.Value);
							}
							break;
						case "SIPResponseText":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.SIPResponseText = reader.Value;
							}
							break;
						case "SIPResponseCode":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToInt32 turns text such as "486" into 486. Non-numeric
								// text throws FormatException, and text beyond the Int32 range
								// throws OverflowException.
								value.SIPResponseCode = Convert.ToInt32(reader.Value);
								// The flag separates a parsed code, including 0, from the default
								// an absent element leaves, and it is reached only if the
								// conversion above did not throw.
								value.SIPResponseCodeSpecified = true;
							}
							break;
					}
				}

				// AdvanceNeeded decides whether Advance steps the reader here before
				// MoveToNextNode picks the next node. The loop ends as soon as MoveToNextNode
				// returns false.
				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Parses a response message that carries a PhoneCallId. That child goes to its own parser, and
	/// every other element or attribute goes to the shared response message parser together with
	/// the same value.
	/// </summary>
	internal class EwsParserPhoneCallIdResponseMessageType : XmlParser<PhoneCallIdResponseMessageType>
	{
		/// <summary>
		/// Fetched once in the constructor with a null name and reused for every node this class
		/// does not handle itself.
		/// </summary>
		private EwsParserResponseMessage responseMessageParser;
		/// <summary>
		/// Reassigned from the cache each time a PhoneCallId element is met, so it holds the
		/// instance last fetched.
		/// </summary>
		private EwsParserPhoneCallId phoneCallIdParser;

		public EwsParserPhoneCallIdResponseMessageType(string name)
			: base(name)
		{
			responseMessageParser = EwsParserResponseMessage.GetInstance(null);
		}

		/// <summary>
		/// The constructor runs only on a cache miss, so the response message parser lookup happens
		/// once for each newly created instance.
		/// </summary>
		public static EwsParserPhoneCallIdResponseMessageType GetInstance(string name)
		{
			EwsParserPhoneCallIdResponseMessageType parser = ParserCache.Get<EwsParserPhoneCallIdResponseMessageType>(name);
			if (parser == null)
			{
				parser = new EwsParserPhoneCallIdResponseMessageType(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, PhoneCallIdResponseMessageType value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "PhoneCallId")
					{
						// The child parser reads through a ReadSubtree reader limited to this
						// element and its descendants. That reader shares one position with the
						// outer reader, so SkipToEndElement is then called with the same name to
						// bring the outer reader to this element's end before the loop continues.
						phoneCallIdParser = EwsParserPhoneCallId.GetInstance("PhoneCallId");
						value.PhoneCallId = phoneCallIdParser.Parse(reader.ReadSubtree());
						SkipToEndElement(reader, "PhoneCallId");
					}
					else
					{
						// The reader is passed still positioned on the current node rather than as
						// a subtree, so the shared parser reads that single node into the same
						// value object.
						responseMessageParser.Parse(reader, value);
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Reads only the Id of a PhoneCallId. ReadContentAsString returns the current node's content,
	/// which for an attribute node is its value, so no IsEmptyElement check or Read call is needed.
	/// </summary>
	internal class EwsParserPhoneCallId : XmlParser<PhoneCallId>
	{
		public EwsParserPhoneCallId(string name)
			: base(name)
		{
		}

		public static EwsParserPhoneCallId GetInstance(string name)
		{
			EwsParserPhoneCallId parser = ParserCache.Get<EwsParserPhoneCallId>(name);
			if (parser == null)
			{
				parser = new EwsParserPhoneCallId(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, PhoneCallId value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Id")
						value.Id = reader.ReadContentAsString();
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Parses a response message whose extra content is one MailTips element. Everything else is
	/// delegated to the shared response message parser, just as in the phone call response above.
	/// </summary>
	internal class EwsParserMailTipsResponseMessageType : XmlParser<MailTipsResponseMessageType>
	{
		private EwsParserResponseMessage responseMessageParser;
		/// <summary>
		/// Refetched from the cache on every MailTips element and never set in the constructor.
		/// </summary>
		private EwsParserMailTips mailTipsParser;

		public EwsParserMailTipsResponseMessageType(string name)
			: base(name)
		{
			responseMessageParser = EwsParserResponseMessage.GetInstance(null);
		}

		public static EwsParserMailTipsResponseMessageType GetInstance(string name)
		{
			EwsParserMailTipsResponseMessageType parser = ParserCache.Get<EwsParserMailTipsResponseMessageType>(name);
			if (parser == null)
			{
				parser = new EwsParserMailTipsResponseMessageType(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, MailTipsResponseMessageType value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "MailTips")
					{
						mailTipsParser = EwsParserMailTips.GetInstance("MailTips");
						value.MailTips = mailTipsParser.Parse(reader.ReadSubtree());
						SkipToEndElement(reader, "MailTips");
					}
					else
					{
						responseMessageParser.Parse(reader, value);
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Fills a MailTips object. The recipient address and the out-of-office tip are nested objects
	/// read by child parsers. The other tips are text converted to an enum, a boolean, an integer
	/// or kept as a string, and each boolean and integer sets a Specified flag so an absent tip
	/// stays distinct from false or 0.
	/// </summary>
	internal class EwsParserMailTips : XmlParser<MailTips>
	{
		private EwsParserMailbox mailboxParser;
		private EwsParserOutOfOfficeMailTip outOfOfficeParser;

		public EwsParserMailTips(string name)
			: base(name)
		{
		}

		public static EwsParserMailTips GetInstance(string name)
		{
			EwsParserMailTips parser = ParserCache.Get<EwsParserMailTips>(name);
			if (parser == null)
			{
				parser = new EwsParserMailTips(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, MailTips value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "RecipientAddress":
							// Recipient addresses use the Mailbox parser, fetched under the name
							// RecipientAddress rather than Mailbox.
							mailboxParser = EwsParserMailbox.GetInstance("RecipientAddress");
							value.RecipientAddress = mailboxParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "RecipientAddress");
							break;
						case "PendingMailTips":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.PendingMailTips = MailTipTypesConverter.Parse(reader.Value);
							}
							break;
						case "OutOfOffice":
							outOfOfficeParser = EwsParserOutOfOfficeMailTip.GetInstance("OutOfOffice");
							value.OutOfOffice = outOfOfficeParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "OutOfOffice");
							break;
						case "MailboxFull":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToBoolean accepts "true" or "false" in any letter case,
								// ignoring surrounding white space. Any other text, including "1"
								// or "0", throws FormatException.
								value.MailboxFull = Convert.ToBoolean(reader.Value);
								value.MailboxFullSpecified = true;
							}
							break;
						case "CustomMailTip":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.CustomMailTip = reader.Value;
							}
							break;
						case "TotalMemberCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Convert.ToInt32 parses with the current culture, so "25" gives
								// 25 and sets the flag. An empty element leaves both the count and
								// its flag untouched.
								value.TotalMemberCount = Convert.ToInt32(reader.Value);
								value.TotalMemberCountSpecified = true;
							}
							break;
						case "ExternalMemberCount":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.ExternalMemberCount = Convert.ToInt32(reader.Value);
								value.ExternalMemberCountSpecified = true;
							}
							break;
						case "MaxMessageSize":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Stored as Int32, so a size text above 2147483647 throws
								// OverflowException instead of being stored.
								value.MaxMessageSize = Convert.ToInt32(reader.Value);
								value.MaxMessageSizeSpecified = true;
							}
							break;
						case "DeliveryRestricted":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.DeliveryRestricted = Convert.ToBoolean(reader.Value);
								value.DeliveryRestrictedSpecified = true;
							}
							break;
						case "IsModerated":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.IsModerated = Convert.ToBoolean(reader.Value);
								value.IsModeratedSpecified = true;
							}
							break;
						case "InvalidRecipient":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.InvalidRecipient = Convert.ToBoolean(reader.Value);
								value.InvalidRecipientSpecified = true;
							}
							break;
						case "Scope":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Scope is kept as the raw integer read from the text, with no
								// mapping to named values.
								value.Scope = Convert.ToInt32(reader.Value);
								value.ScopeSpecified = true;
							}
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Builds an OutOfOfficeMailTip from two nested children, ReplyBody and Duration, each read by
	/// its own cached parser through a subtree reader. No text is read directly at this level.
	/// </summary>
	internal class EwsParserOutOfOfficeMailTip : XmlParser<OutOfOfficeMailTip>
	{
		private EwsParserReplyBody replyBodyParser;
		private EwsParserDuration durationParser;

		public EwsParserOutOfOfficeMailTip(string name)
			: base(name)
		{
		}

		public static EwsParserOutOfOfficeMailTip GetInstance(string name)
		{
			EwsParserOutOfOfficeMailTip parser = ParserCache.Get<EwsParserOutOfOfficeMailTip>(name);
			if (parser == null)
			{
				parser = new EwsParserOutOfOfficeMailTip(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, OutOfOfficeMailTip value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "ReplyBody":
							replyBodyParser = EwsParserReplyBody.GetInstance("ReplyBody");
							value.ReplyBody = replyBodyParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "ReplyBody");
							break;
						case "Duration":
							durationParser = EwsParserDuration.GetInstance("Duration");
							value.Duration = durationParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "Duration");
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Reads the reply text from the Message element and the language from any node whose local
	/// name is lang. Because only LocalName is compared, a prefixed attribute such as xml:lang
	/// matches this case too.
	/// </summary>
	internal class EwsParserReplyBody : XmlParser<ReplyBody>
	{
		public EwsParserReplyBody(string name)
			: base(name)
		{
		}

		public static EwsParserReplyBody GetInstance(string name)
		{
			EwsParserReplyBody parser = ParserCache.Get<EwsParserReplyBody>(name);
			if (parser == null)
			{
				parser = new EwsParserReplyBody(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, ReplyBody value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Message":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.Message = reader.Value;
							}
							break;
						case "lang":
							// ReadContentAsString gives an attribute's value directly, so unlike
							// the Message case this needs no IsEmptyElement check or Read call.
							value.Lang = reader.ReadContentAsString();
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Reads StartTime and EndTime with Convert.ToDateTime, which parses by the current culture's
	/// rules and throws FormatException on text it cannot read.
	/// </summary>
	internal class EwsParserDuration : XmlParser<Duration>
	{
		public EwsParserDuration(string name)
			: base(name)
		{
		}

		public static EwsParserDuration GetInstance(string name)
		{
			EwsParserDuration parser = ParserCache.Get<EwsParserDuration>(name);
			if (parser == null)
			{
				parser = new EwsParserDuration(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, Duration value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "StartTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								// Text that carries a Z or an offset suffix is converted to local
								// time by this parse and comes back with Kind Local.
								value.StartTime = Convert.ToDateTime(reader.Value);
							}
							break;
						case "EndTime":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.EndTime = Convert.ToDateTime(reader.Value);
							}
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Parses a GetMailTips response. The ResponseMessages element is walked child by child, each
	/// MailTipsResponseMessageType child is parsed into a list that becomes the ResponseMessages
	/// array, and other nodes go to the shared response message parser.
	/// </summary>
	internal class EwsParserGetMailTipsResponseMessage : XmlParser<GetMailTipsResponseMessage>
	{
		private EwsParserResponseMessage responseMessageParser;
		private EwsParserMailTipsResponseMessageType mailTipsResponseMessageParser;

		public EwsParserGetMailTipsResponseMessage(string name)
			: base(name)
		{
			responseMessageParser = EwsParserResponseMessage.GetInstance(null);
		}

		public static EwsParserGetMailTipsResponseMessage GetInstance(string name)
		{
			EwsParserGetMailTipsResponseMessage parser = ParserCache.Get<EwsParserGetMailTipsResponseMessage>(name);
			if (parser == null)
			{
				parser = new EwsParserGetMailTipsResponseMessage(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, GetMailTipsResponseMessage value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ResponseMessages")
					{
						// One subtree reader spans the whole ResponseMessages element. ReadChild
						// drives the walk over its children, and Advance steps the subtree reader
						// after each child, whether or not that child matched.
						XmlReader subtree = reader.ReadSubtree();
						// The list starts empty, so a ResponseMessages element with no message
						// children still yields an empty array rather than null.
						List<MailTipsResponseMessageType> messages = new List<MailTipsResponseMessageType>();
						while (ReadChild(subtree))
						{
							if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "MailTipsResponseMessageType")
							{
								mailTipsResponseMessageParser = EwsParserMailTipsResponseMessageType.GetInstance("MailTipsResponseMessageType");
								messages.Add(mailTipsResponseMessageParser.Parse(subtree.ReadSubtree()));
								SkipToEndElement(reader, "MailTipsResponseMessageType");
							}
							Advance(subtree);
						}
						// Assigned once after the walk and replacing any earlier array, so three
						// message children give an array of length 3.
						value.ResponseMessages = messages.ToArray();
					}
					else
					{
						responseMessageParser.Parse(reader, value);
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Reads the PasswordExpirationDate text into value and passes every other element or attribute
	/// to the shared response message parser.
	/// </summary>
	internal class EwsParserGetPasswordExpirationDateResponseMessage : XmlParser<GetPasswordExpirationDateResponseMessage>
	{
		private EwsParserResponseMessage responseMessageParser;

		public EwsParserGetPasswordExpirationDateResponseMessage(string name)
			: base(name)
		{
			responseMessageParser = EwsParserResponseMessage.GetInstance(null);
		}

		public static EwsParserGetPasswordExpirationDateResponseMessage GetInstance(string name)
		{
			EwsParserGetPasswordExpirationDateResponseMessage parser = ParserCache.Get<EwsParserGetPasswordExpirationDateResponseMessage>(name);
			if (parser == null)
			{
				parser = new EwsParserGetPasswordExpirationDateResponseMessage(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, GetPasswordExpirationDateResponseMessage value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "PasswordExpirationDate")
					{
						// An empty PasswordExpirationDate element leaves the date as it was.
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							// The expiration date is parsed in the XML schema form, like the
							// ReadContentAs calls used elsewhere.
							// Text it cannot parse throws FormatException.
							value.PasswordExpirationDate = XmlConvert.ToDateTime(
								reader.Value, XmlDateTimeSerializationMode.RoundtripKind);
						}
					}
					else
					{
						responseMessageParser.Parse(reader, value);
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Parses a ResolveNames response. The ResolutionSet child is read by its own cached parser
	/// through a subtree reader, and all other nodes go to the shared response message parser.
	/// </summary>
	internal class ResolveNamesResponseMessageParser : XmlParser<ResolveNamesResponseMessage>
	{
		private EwsParserResponseMessage responseMessageParser;
		private EwsParserResolutionSet resolutionSetParser;

		public ResolveNamesResponseMessageParser(string name)
			: base(name)
		{
			responseMessageParser = EwsParserResponseMessage.GetInstance(null);
		}

		public static ResolveNamesResponseMessageParser GetInstance(string name)
		{
			ResolveNamesResponseMessageParser parser = ParserCache.Get<ResolveNamesResponseMessageParser>(name);
			if (parser == null)
			{
				parser = new ResolveNamesResponseMessageParser(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, ResolveNamesResponseMessage value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "ResolutionSet")
					{
						resolutionSetParser = EwsParserResolutionSet.GetInstance("ResolutionSet");
						value.ResolutionSet = resolutionSetParser.Parse(reader.ReadSubtree());
						SkipToEndElement(reader, "ResolutionSet");
					}
					else
					{
						responseMessageParser.Parse(reader, value);
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Collects Resolution children and the paging values of a resolution set. The paging values
	/// are read with ReadContentAs methods, which convert the current node's content by XML schema
	/// rules.
	/// </summary>
	internal class EwsParserResolutionSet : XmlParser<ResolutionSet>
	{
		private EwsParserResolution resolutionParser;

		public EwsParserResolutionSet(string name)
			: base(name)
		{
		}

		public static EwsParserResolutionSet GetInstance(string name)
		{
			EwsParserResolutionSet parser = ParserCache.Get<EwsParserResolutionSet>(name);
			if (parser == null)
			{
				parser = new EwsParserResolutionSet(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, ResolutionSet value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			List<Resolution> resolutions;
			// Existing resolutions are copied into the list first, so parsing into an object that
			// already holds two resolutions and meeting three Resolution elements leaves five. A
			// null array starts the list empty.
			if (value.Resolutions == null)
				resolutions = new List<Resolution>();
			else
				resolutions = new List<Resolution>(value.Resolutions);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Resolution":
							resolutionParser = EwsParserResolution.GetInstance("Resolution");
							resolutions.Add(resolutionParser.Parse(reader.ReadSubtree()));
							SkipToEndElement(reader, "Resolution");
							break;
						case "IndexedPagingOffset":
							// ReadContentAsInt throws on text that is not an integer, and the
							// Specified flag is set only after a successful read.
							value.IndexedPagingOffset = reader.ReadContentAsInt();
							value.IndexedPagingOffsetSpecified = true;
							break;
						case "NumeratorOffset":
							value.NumeratorOffset = reader.ReadContentAsInt();
							value.NumeratorOffsetSpecified = true;
							break;
						case "AbsoluteDenominator":
							value.AbsoluteDenominator = reader.ReadContentAsInt();
							value.AbsoluteDenominatorSpecified = true;
							break;
						case "IncludesLastItemInRange":
							// ReadContentAsBoolean accepts the schema forms true, false, 1 and 0,
							// unlike the Convert.ToBoolean calls used for element text above.
							value.IncludesLastItemInRange = reader.ReadContentAsBoolean();
							value.IncludesLastItemInRangeSpecified = true;
							break;
						case "TotalItemsInView":
							value.TotalItemsInView = reader.ReadContentAsInt();
							value.TotalItemsInViewSpecified = true;
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));

			// The array is rebuilt from the list after the loop, so value.Resolutions is not null
			// once Parse returns normally, even when no Resolution was found.
			value.Resolutions = resolutions.ToArray();
		}
	}

	/// <summary>
	/// Fills a Resolution from its Mailbox and Contact children, each parsed through a subtree
	/// reader by a cached parser. If one of them is missing, that property keeps its earlier value.
	/// </summary>
	internal class EwsParserResolution : XmlParser<Resolution>
	{
		private EwsParserMailbox mailboxParser;
		private EwsParserContact contactParser;

		public EwsParserResolution(string name)
			: base(name)
		{
		}

		public static EwsParserResolution GetInstance(string name)
		{
			EwsParserResolution parser = ParserCache.Get<EwsParserResolution>(name);
			if (parser == null)
			{
				parser = new EwsParserResolution(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, Resolution value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Mailbox":
							mailboxParser = EwsParserMailbox.GetInstance("Mailbox");
							value.Mailbox = mailboxParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "Mailbox");
							break;
						case "Contact":
							contactParser = EwsParserContact.GetInstance("Contact");
							value.Contact = contactParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "Contact");
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Parses a GetClientAccessToken response. The Token child goes to EwsParserToken, and
	/// everything else goes to the shared response message parser.
	/// </summary>
	internal class EwsParserGetClientAccessTokenResponseMessage : XmlParser<GetClientAccessTokenResponseMessage>
	{
		private EwsParserResponseMessage responseMessageParser;
		private EwsParserToken tokenParser;

		public EwsParserGetClientAccessTokenResponseMessage(string name)
			: base(name)
		{
			responseMessageParser = EwsParserResponseMessage.GetInstance(null);
		}

		public static EwsParserGetClientAccessTokenResponseMessage GetInstance(string name)
		{
			EwsParserGetClientAccessTokenResponseMessage parser = ParserCache.Get<EwsParserGetClientAccessTokenResponseMessage>(name);
			if (parser == null)
			{
				parser = new EwsParserGetClientAccessTokenResponseMessage(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, GetClientAccessTokenResponseMessage value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Token")
					{
						tokenParser = EwsParserToken.GetInstance("Token");
						value.Token = tokenParser.Parse(reader.ReadSubtree());
						SkipToEndElement(reader, "Token");
					}
					else
					{
						responseMessageParser.Parse(reader, value);
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Copies Id, TokenValue and TTL as plain strings and converts TokenType through
	/// ClientAccessTokenTypeConverter. TTL is stored as text with no numeric parsing.
	/// </summary>
	internal class EwsParserToken : XmlParser<ClientAccessToken>
	{
		public EwsParserToken(string name)
			: base(name)
		{
		}

		public static EwsParserToken GetInstance(string name)
		{
			EwsParserToken parser = ParserCache.Get<EwsParserToken>(name);
			if (parser == null)
			{
				parser = new EwsParserToken(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, ClientAccessToken value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Id":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.Id = reader.Value;
							}
							break;
						case "TokenType":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.TokenType = ClientAccessTokenTypeConverter.Parse(reader.Value);
							}
							break;
						case "TokenValue":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.TokenValue = reader.Value;
							}
							break;
						case "TTL":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.TTL = reader.Value;
							}
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Handles RootFolder through EwsParserFindItemParent and gathers the Term children of
	/// HighlightTerms into an array. The switch's default branch sends every other name to the
	/// shared response message parser.
	/// </summary>
	internal class EwsParserFindPeopleResponseMessage : XmlParser<FindPeopleResponseMessage>
	{
		private EwsParserResponseMessage responseMessageParser;
		private EwsParserFindItemParent rootFolderParser;
		private EwsParserHighlightTerm highlightTermParser;

		public EwsParserFindPeopleResponseMessage(string name)
			: base(name)
		{
			responseMessageParser = EwsParserResponseMessage.GetInstance(null);
		}

		public static EwsParserFindPeopleResponseMessage GetInstance(string name)
		{
			EwsParserFindPeopleResponseMessage parser = ParserCache.Get<EwsParserFindPeopleResponseMessage>(name);
			if (parser == null)
			{
				parser = new EwsParserFindPeopleResponseMessage(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, FindPeopleResponseMessage value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "RootFolder":
							rootFolderParser = EwsParserFindItemParent.GetInstance("RootFolder");
							value.RootFolder = rootFolderParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "RootFolder");
							break;
						case "HighlightTerms":
							// HighlightTerms is walked the same way as ResponseMessages: one
							// subtree reader, ReadChild to move between children, and each Term
							// parsed into a list.
							XmlReader subtree = reader.ReadSubtree();
							List<HighlightTerm> terms = new List<HighlightTerm>();
							while (ReadChild(subtree))
							{
								if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Term")
								{
									highlightTermParser = EwsParserHighlightTerm.GetInstance("Term");
									terms.Add(highlightTermParser.Parse(subtree.ReadSubtree()));
									SkipToEndElement(reader, "Term");
								}
								Advance(subtree);
							}
							// An empty HighlightTerms element yields a zero-length array, and the
							// array replaces any terms value held before.
							value.HighlightTerms = terms.ToArray();
							break;
						default:
							responseMessageParser.Parse(reader, value);
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Reads the paging values of a find result and its content, which is either Groups or Items.
	/// Both branches write the same Item property, so if both appear, the one later in the XML is
	/// kept.
	/// </summary>
	internal class EwsParserFindItemParent : XmlParser<FindItemParent>
	{
		private EwsParserGroupedItemsArray groupsParser;
		private EwsParserRealItems itemsParser;

		public EwsParserFindItemParent(string name)
			: base(name)
		{
		}

		public static EwsParserFindItemParent GetInstance(string name)
		{
			EwsParserFindItemParent parser = ParserCache.Get<EwsParserFindItemParent>(name);
			if (parser == null)
			{
				parser = new EwsParserFindItemParent(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, FindItemParent value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Groups":
							groupsParser = EwsParserGroupedItemsArray.GetInstance("Groups");
							value.Item = groupsParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "Groups");
							break;
						case "Items":
							itemsParser = EwsParserRealItems.GetInstance("Items");
							value.Item = itemsParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "Items");
							break;
						case "IndexedPagingOffset":
							// As in the resolution set, ReadContentAsInt converts by XML schema
							// rules, and a failed read leaves the Specified flag unset.
							value.IndexedPagingOffset = reader.ReadContentAsInt();
							value.IndexedPagingOffsetSpecified = true;
							break;
						case "NumeratorOffset":
							value.NumeratorOffset = reader.ReadContentAsInt();
							value.NumeratorOffsetSpecified = true;
							break;
						case "AbsoluteDenominator":
							value.AbsoluteDenominator = reader.ReadContentAsInt();
							value.AbsoluteDenominatorSpecified = true;
							break;
						case "IncludesLastItemInRange":
							value.IncludesLastItemInRange = reader.ReadContentAsBoolean();
							value.IncludesLastItemInRangeSpecified = true;
							break;
						case "TotalItemsInView":
							value.TotalItemsInView = reader.ReadContentAsInt();
							value.TotalItemsInViewSpecified = true;
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}

	/// <summary>
	/// Appends each GroupedItems child, in document order, to any groups already in value, and
	/// stores the combined array after the loop. A null GroupedItems therefore becomes an array,
	/// which is empty when no child matched.
	/// </summary>
	internal class EwsParserGroupedItemsArray : XmlParser<ArrayOfGroupedItems>
	{
		private EwsParserGroupedItems groupedItemsParser;

		public EwsParserGroupedItemsArray(string name)
			: base(name)
		{
		}

		public static EwsParserGroupedItemsArray GetInstance(string name)
		{
			EwsParserGroupedItemsArray parser = ParserCache.Get<EwsParserGroupedItemsArray>(name);
			if (parser == null)
			{
				parser = new EwsParserGroupedItemsArray(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, ArrayOfGroupedItems value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			List<GroupedItems> groups;
			if (value.GroupedItems == null)
				groups = new List<GroupedItems>();
			else
				groups = new List<GroupedItems>(value.GroupedItems);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					if (reader.LocalName == "GroupedItems")
					{
						groupedItemsParser = EwsParserGroupedItems.GetInstance("GroupedItems");
						groups.Add(groupedItemsParser.Parse(reader.ReadSubtree()));
						SkipToEndElement(reader, "GroupedItems");
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));

			value.GroupedItems = groups.ToArray();
		}
	}

	/// <summary>
	/// Reads GroupIndex as plain text and the group's Items through EwsParserRealItems. The index
	/// is kept as a string and not parsed as a number.
	/// </summary>
	internal class EwsParserGroupedItems : XmlParser<GroupedItems>
	{
		private EwsParserRealItems itemsParser;

		public EwsParserGroupedItems(string name)
			: base(name)
		{
		}

		public static EwsParserGroupedItems GetInstance(string name)
		{
			EwsParserGroupedItems parser = ParserCache.Get<EwsParserGroupedItems>(name);
			if (parser == null)
			{
				parser = new EwsParserGroupedItems(name);
				ParserCache.Add(parser);
			}
			return parser;
		}

		public override void Parse(XmlReader reader, GroupedItems value)
		{
			if (IsInitialElement(reader))
				Advance(reader);

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "GroupIndex":
							if (!reader.IsEmptyElement)
							{
								reader.Read();
								value.GroupIndex = reader.Value;
							}
							break;
						case "Items":
							// This is the same cached Items parser that EwsParserFindItemParent
							// uses for ungrouped results, fetched under the same name.
							itemsParser = EwsParserRealItems.GetInstance("Items");
							value.Items = itemsParser.Parse(reader.ReadSubtree());
							SkipToEndElement(reader, "Items");
							break;
					}
				}

				if (AdvanceNeeded)
					Advance(reader);
			} while (MoveToNextNode(reader));
		}
	}
}
