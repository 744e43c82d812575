/*
 * Reads XML into option, request, mailbox and membership objects. Each serializer matches child
 * element local names inside a do/while loop and copies their text into fields of the result
 * object, converting numbers, dates, booleans and enumeration values on the way. A nested complex
 * element goes to a child serializer obtained through GetPredefinedInstance, which checks the
 * shared g_cache before building a new instance. The child reads a ReadSubtree view, and then
 * DoReadEndOfElement is called with the element name. Lists are gathered into a List from a
 * subtree reader and stored as an array, and several serializers hand elements they don't match to
 * a shared base serializer that fills inherited fields on the same result.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Xml.Serialization;

namespace Rebex.Exchange {
	/// <summary>
	/// Fills a SuggestionsViewOptionsType from its child elements. Integer fields go through
	/// Convert.ToInt32, the quality value through SuggestionQualityTypeSerializer.ParseString, and
	/// the nested time window through a TimeWindowTypeSerializer.
	/// </summary>
	internal class SuggestionsViewOptionsTypeSerializer : XmlSerializerBase<SuggestionsViewOptionsType> {

		/// <summary>
		/// Holds the TimeWindowTypeSerializer fetched for DetailedSuggestionsWindow. It is
		/// reassigned from GetPredefinedInstance every time that element is met, and its earlier
		/// value is never read before that reassignment.
		/// </summary>
		TimeWindowTypeSerializer DetailedSuggestionsWindowSerializer;

		/// <summary>
		/// rootName is passed to the base class; GetPredefinedInstance looks up cached instances by
		/// the same name.
		/// </summary>
		public SuggestionsViewOptionsTypeSerializer(string rootName) : base(rootName) {}

		/// <summary>
		/// Returns the instance g_cache holds for this type and root name. If there is none, it
		/// builds one and adds it to g_cache, so later calls with the same name can get it back
		/// instead of allocating again.
		/// </summary>
		public static SuggestionsViewOptionsTypeSerializer GetPredefinedInstance (string rootName) {
			SuggestionsViewOptionsTypeSerializer predefinedResult = g_cache.GetInstance<SuggestionsViewOptionsTypeSerializer>(rootName);
			// A null result means the cache has no match yet, so a new serializer is built and
			// registered.
			if (predefinedResult == null) {
				predefinedResult = new SuggestionsViewOptionsTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		/// <summary>
		/// Walks the nodes after the current position, one per loop pass, and writes each
		/// recognised value into result. Nodes with unrecognised names fall through the switch and
		/// leave result unchanged. The loop goes on while NextElement returns true.
		/// </summary>
		public override void Deserialize (XmlReader reader, SuggestionsViewOptionsType result) {
			// When the reader is still on the root element, OnUnknownNode is called on it once
			// before the first pass.
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				// Attribute nodes are matched by local name just like elements. Any other node
				// type, such as text or whitespace, skips the switch but still reaches the
				// HasUnknownNode check.
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "GoodThreshold":{
							// An empty element such as <GoodThreshold/> has no text child, so the
							// field keeps its default and GoodThresholdSpecified stays false.
							// Otherwise Read moves onto the text node and Value holds its text:
							// "30" gives 30, while non-numeric text makes Convert.ToInt32 throw
							// FormatException.
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// The Specified flag is raised only after the conversion succeeds.
								// A zero value with the flag false therefore means the element was
								// absent or empty, not that it held 0.
								result.GoodThreshold = Convert.ToInt32(value); result.GoodThresholdSpecified=true;
							}
							break;}
						case "MaximumResultsByDay":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.MaximumResultsByDay = Convert.ToInt32(value); result.MaximumResultsByDaySpecified=true;
							}
							break;}
						case "MaximumNonWorkHourResultsByDay":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.MaximumNonWorkHourResultsByDay = Convert.ToInt32(value); result.MaximumNonWorkHourResultsByDaySpecified=true;
							}
							break;}
						case "MeetingDurationInMinutes":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// For example "45" sets a duration of 45 and raises
								// MeetingDurationInMinutesSpecified.
								result.MeetingDurationInMinutes = Convert.ToInt32(value); result.MeetingDurationInMinutesSpecified=true;
							}
							break;}
						case "MinimumSuggestionQuality":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// The quality text is mapped by
								// SuggestionQualityTypeSerializer.ParseString, and its Specified
								// flag is set together with the value.
								result.MinimumSuggestionQuality = SuggestionQualityTypeSerializer.ParseString(value); result.MinimumSuggestionQualitySpecified=true;
							}
							break;}
						case "DetailedSuggestionsWindow":{
							// The child serializer is fetched under the name
							// DetailedSuggestionsWindow, so it is the g_cache entry for that name.
							DetailedSuggestionsWindowSerializer = TimeWindowTypeSerializer.GetPredefinedInstance("DetailedSuggestionsWindow");
							// ReadSubtree gives the child serializer a reader limited to this
							// element and its descendants. The returned object is cast to
							// TimeWindowType, which throws InvalidCastException if it is another
							// type.
							result.DetailedSuggestionsWindow = (TimeWindowType)(DetailedSuggestionsWindowSerializer.Deserialize(reader.ReadSubtree()));
							// Reading through the subtree also moves the outer reader, because
							// ReadSubtree wraps the same underlying reader. DoReadEndOfElement
							// then receives that outer reader and the element name before the loop
							// moves on.
							this.DoReadEndOfElement(reader, "DetailedSuggestionsWindow");
							break;}
						case "CurrentMeetingTime":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToDateTime parses by the current culture's rules, which
								// also accept ISO 8601 timestamps. Text it can't parse throws
								// FormatException.
								result.CurrentMeetingTime = Convert.ToDateTime(value); result.CurrentMeetingTimeSpecified=true;
							}
							break;}
						case "GlobalObjectId":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// GlobalObjectId is copied as raw text with no Specified flag, so
								// an empty element leaves it unchanged.
								result.GlobalObjectId = value;
							}
							break;}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}





	/// <summary>
	/// Fills a FreeBusyViewOptionsType. TimeWindow goes to a nested TimeWindowTypeSerializer, the
	/// merge interval is an integer, and RequestedView is mapped by
	/// FreeBusyViewTypeSerializer.ParseString.
	/// </summary>
	internal class FreeBusyViewOptionsTypeSerializer : XmlSerializerBase<FreeBusyViewOptionsType> {

		/// <summary>
		/// Reassigned each time a TimeWindow element is read; no earlier value is used.
		/// </summary>
		TimeWindowTypeSerializer TimeWindowSerializer;

		public FreeBusyViewOptionsTypeSerializer(string rootName) : base(rootName) {}

		public static FreeBusyViewOptionsTypeSerializer GetPredefinedInstance (string rootName) {
			FreeBusyViewOptionsTypeSerializer predefinedResult = g_cache.GetInstance<FreeBusyViewOptionsTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new FreeBusyViewOptionsTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		/// <summary>
		/// Uses the same read loop as the other serializers. Only TimeWindow,
		/// MergedFreeBusyIntervalInMinutes and RequestedView change result.
		/// </summary>
		public override void Deserialize (XmlReader reader, FreeBusyViewOptionsType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "TimeWindow":{
							TimeWindowSerializer = TimeWindowTypeSerializer.GetPredefinedInstance("TimeWindow");
							// The nested element is read through its own subtree reader and cast
							// to TimeWindowType.
							result.TimeWindow = (TimeWindowType)(TimeWindowSerializer.Deserialize(reader.ReadSubtree()));
							this.DoReadEndOfElement(reader, "TimeWindow");
							break;}
						case "MergedFreeBusyIntervalInMinutes":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// For example "30" sets the interval to 30 and raises
								// MergedFreeBusyIntervalInMinutesSpecified; an empty element sets
								// neither.
								result.MergedFreeBusyIntervalInMinutes = Convert.ToInt32(value); result.MergedFreeBusyIntervalInMinutesSpecified=true;
							}
							break;}
						case "RequestedView":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// The enumeration text is converted by
								// FreeBusyViewTypeSerializer.ParseString before the Specified flag
								// is set.
								result.RequestedView = FreeBusyViewTypeSerializer.ParseString(value); result.RequestedViewSpecified=true;
							}
							break;}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}





	/// <summary>
	/// Fills an EmailAddressType from three plain text children. None of them has a Specified flag,
	/// so an absent or empty element leaves that property unchanged.
	/// </summary>
	internal class EmailAddressTypeSerializer : XmlSerializerBase<EmailAddressType> {

		public EmailAddressTypeSerializer(string rootName) : base(rootName) {}

		public static EmailAddressTypeSerializer GetPredefinedInstance (string rootName) {
			EmailAddressTypeSerializer predefinedResult = g_cache.GetInstance<EmailAddressTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new EmailAddressTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		/// <summary>
		/// Name, Address and RoutingType are copied verbatim, with no trimming or checking here.
		/// </summary>
		public override void Deserialize (XmlReader reader, EmailAddressType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "Name":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.Name = value;
							}
							break;}
						case "Address":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.Address = value;
							}
							break;}
						case "RoutingType":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.RoutingType = value;
							}
							break;}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}





	/// <summary>
	/// Fills a MailboxDataType. The Email child is read by an EmailAddressTypeSerializer,
	/// AttendeeType by MeetingAttendeeTypeSerializer.ParseString, and ExcludeConflicts by
	/// Convert.ToBoolean.
	/// </summary>
	internal class MailboxDataTypeSerializer : XmlSerializerBase<MailboxDataType> {

		/// <summary>
		/// Fetched from the cache under the name Email whenever that element appears.
		/// </summary>
		EmailAddressTypeSerializer EmailSerializer;

		public MailboxDataTypeSerializer(string rootName) : base(rootName) {}

		public static MailboxDataTypeSerializer GetPredefinedInstance (string rootName) {
			MailboxDataTypeSerializer predefinedResult = g_cache.GetInstance<MailboxDataTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new MailboxDataTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		public override void Deserialize (XmlReader reader, MailboxDataType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "Email":{
							EmailSerializer = EmailAddressTypeSerializer.GetPredefinedInstance("Email");
							// The nested serializer's result is cast to EmailAddressType and
							// stored directly on result.
							result.Email = (EmailAddressType)(EmailSerializer.Deserialize(reader.ReadSubtree()));
							this.DoReadEndOfElement(reader, "Email");
							break;}
						case "AttendeeType":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// AttendeeType has no Specified flag here, so a flag can't show
								// whether the element was present.
								result.AttendeeType = MeetingAttendeeTypeSerializer.ParseString(value);
							}
							break;}
						case "ExcludeConflicts":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only True or False, in any letter case
								// and with surrounding whitespace; text such as 1 throws
								// FormatException.
								result.ExcludeConflicts = Convert.ToBoolean(value); result.ExcludeConflictsSpecified=true;
							}
							break;}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}





	/// <summary>
	/// Fills a StreamingSubscriptionRequestType. FolderIds becomes an array of folder ids of two
	/// kinds, EventTypes an array of event type values, and SubscribeToAllFolders a boolean.
	/// </summary>
	internal class StreamingSubscriptionRequestTypeSerializer : XmlSerializerBase<StreamingSubscriptionRequestType> {

		/// <summary>
		/// Both child serializers are fetched again from the cache each time their element appears
		/// inside FolderIds.
		/// </summary>
		DistinguishedFolderIdTypeSerializer DistinguishedFolderIdSerializer;
		FolderIdTypeSerializer FolderIdSerializer;

		public StreamingSubscriptionRequestTypeSerializer(string rootName) : base(rootName) {}

		public static StreamingSubscriptionRequestTypeSerializer GetPredefinedInstance (string rootName) {
			StreamingSubscriptionRequestTypeSerializer predefinedResult = g_cache.GetInstance<StreamingSubscriptionRequestTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new StreamingSubscriptionRequestTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		/// <summary>
		/// Each list is read through a subtree reader of its list element, so the inner loop sees
		/// only that element's descendants.
		/// </summary>
		public override void Deserialize (XmlReader reader, StreamingSubscriptionRequestType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "FolderIds":{
							// The subtree reader limits the inner loop to the FolderIds element,
							// and its entries are collected in order of appearance.
							XmlReader xr__14 = reader.ReadSubtree();
							List<BaseFolderIdType> items__14 = new List<BaseFolderIdType>();
							// Each pass asks BaseReadNext for the next node of the subtree.
							// DistinguishedFolderId and FolderId entries are both stored as
							// BaseFolderIdType, so one array keeps them in document order.
							while(this.BaseReadNext(xr__14)) { if (reader.NodeType == XmlNodeType.Element) {
								switch (xr__14.LocalName) {
									case "DistinguishedFolderId":{
										{
											DistinguishedFolderIdSerializer = DistinguishedFolderIdTypeSerializer.GetPredefinedInstance("DistinguishedFolderId");
											// The entry is read from a further subtree of xr__14
											// and cast to the common base type before it is added.
											items__14.Add((BaseFolderIdType)(DistinguishedFolderIdSerializer.Deserialize(xr__14.ReadSubtree())));											
											this.DoReadEndOfElement(reader, "DistinguishedFolderId");
										}
										
										break;
									}
									case "FolderId":{
										{
											FolderIdSerializer = FolderIdTypeSerializer.GetPredefinedInstance("FolderId");
											items__14.Add((BaseFolderIdType)(FolderIdSerializer.Deserialize(xr__14.ReadSubtree())));											
											this.DoReadEndOfElement(reader, "FolderId");
										}
										
										break;
									}
								}
							} this.OnUnknownNode(xr__14); } result.FolderIds = items__14.ToArray();
							break;
						}
						
						case "EventTypes":{
							XmlReader xr__26 = reader.ReadSubtree();
							// Each EventType element adds one value, so a value repeated in the
							// XML is repeated in the array.
							List<NotificationEventTypeType> items = new List<NotificationEventTypeType>();
							while(this.BaseReadNext(xr__26)) { if (reader.NodeType == XmlNodeType.Element) {
								switch (xr__26.LocalName) {
									case "EventType":{
										{
											xr__26.Read(); string accessor__26 = xr__26.Value;
											items.Add(NotificationEventTypeTypeSerializer.ParseString(accessor__26));
										}
										
										break;
									}
								}
							} this.OnUnknownNode(xr__26); } result.EventTypes = items.ToArray();
							break;
						}
						
						case "SubscribeToAllFolders":{
							
							
							{
								// ReadContentAsBoolean converts the content by XML Schema boolean
								// rules, which accept true, false, 1 and 0. The Specified flag is
								// raised with the value.
								result.SubscribeToAllFolders = reader.ReadContentAsBoolean();result.SubscribeToAllFoldersSpecified=true;
							}
							
							break;
						}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}







	/// <summary>
	/// Reads the fields shared by pull and push subscription requests into a
	/// BaseSubscriptionRequestType. It derives from BaseXmlTypeSerializer rather than the generic
	/// base, so its Deserialize is an ordinary method that other serializers call with their own
	/// result object.
	/// </summary>
	internal class BaseSubscriptionRequestTypeSerializer : BaseXmlTypeSerializer {

		DistinguishedFolderIdTypeSerializer DistinguishedFolderIdSerializer;
		FolderIdTypeSerializer FolderIdSerializer;

		public BaseSubscriptionRequestTypeSerializer(string rootName) : base(rootName) {}

		public static BaseSubscriptionRequestTypeSerializer GetPredefinedInstance (string rootName) {
			BaseSubscriptionRequestTypeSerializer predefinedResult = g_cache.GetInstance<BaseSubscriptionRequestTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new BaseSubscriptionRequestTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		/// <summary>
		/// Takes the reader at whatever position the caller left it and runs its own loop. When
		/// called from another serializer's default branch, it keeps reading on that caller's
		/// reader.
		/// </summary>
		public void Deserialize (XmlReader reader, BaseSubscriptionRequestType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "FolderIds":{
							// Handled as in StreamingSubscriptionRequestTypeSerializer: a subtree
							// reader for the list, both id kinds collected as BaseFolderIdType,
							// then one array.
							XmlReader xr__42 = reader.ReadSubtree();
							List<BaseFolderIdType> items__42 = new List<BaseFolderIdType>();
							while(this.BaseReadNext(xr__42)) { if (reader.NodeType == XmlNodeType.Element) {
								switch (xr__42.LocalName) {
									case "DistinguishedFolderId":{
										{
											DistinguishedFolderIdSerializer = DistinguishedFolderIdTypeSerializer.GetPredefinedInstance("DistinguishedFolderId");
											items__42.Add((BaseFolderIdType)(DistinguishedFolderIdSerializer.Deserialize(xr__42.ReadSubtree())));											
											this.DoReadEndOfElement(reader, "DistinguishedFolderId");
										}
										
										break;
									}
									case "FolderId":{
										{
											FolderIdSerializer = FolderIdTypeSerializer.GetPredefinedInstance("FolderId");
											items__42.Add((BaseFolderIdType)(FolderIdSerializer.Deserialize(xr__42.ReadSubtree())));											
											this.DoReadEndOfElement(reader, "FolderId");
										}
										
										break;
									}
								}
							} this.OnUnknownNode(xr__42); } result.FolderIds = items__42.ToArray();
							break;
						}
						
						case "EventTypes":{
							XmlReader xr__54 = reader.ReadSubtree();
							// Event type names are parsed one per EventType element and kept in
							// document order.
							List<NotificationEventTypeType> items__54 = new List<NotificationEventTypeType>();
							while(this.BaseReadNext(xr__54)) { if (reader.NodeType == XmlNodeType.Element) {
								switch (xr__54.LocalName) {
									case "EventType":{
										{
											xr__54.Read(); string accessor__54 = xr__54.Value;
											items__54.Add(NotificationEventTypeTypeSerializer.ParseString(accessor__54));
										}
										
										break;
									}
								}
							} this.OnUnknownNode(xr__54); } result.EventTypes = items__54.ToArray();
							break;
						}
						
						case "Watermark":{
							
							
							// The watermark is kept as raw text, and an empty element leaves it
							// unchanged.
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.Watermark = value;
							}
							
							break;
						}
						
						case "SubscribeToAllFolders":{
							
							
							{
								// A typed boolean read as in the streaming request.
								// SubscribeToAllFoldersSpecified records that the element was
								// seen.
								result.SubscribeToAllFolders = reader.ReadContentAsBoolean();result.SubscribeToAllFoldersSpecified=true;
							}
							
							break;
						}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}



	/// <summary>
	/// Fills a PullSubscriptionRequestType. It reads Timeout itself and passes every other element
	/// name to the shared BaseSubscriptionRequestTypeSerializer, which fills the inherited
	/// subscription fields on the same object.
	/// </summary>
	internal class PullSubscriptionRequestTypeSerializer : XmlSerializerBase<PullSubscriptionRequestType> {

		/// <summary>
		/// Set once in the constructor, unlike the per-element serializers in the other classes,
		/// because every element name not matched here is routed to it.
		/// </summary>
		BaseSubscriptionRequestTypeSerializer PullSubscriptionRequestPropSerializer;

		/// <summary>
		/// The base serializer is requested under a null root name, and
		/// PushSubscriptionRequestTypeSerializer asks for it under the same null name.
		/// </summary>
		public PullSubscriptionRequestTypeSerializer(string rootName) : base(rootName) { PullSubscriptionRequestPropSerializer = BaseSubscriptionRequestTypeSerializer.GetPredefinedInstance(null); }

		public static PullSubscriptionRequestTypeSerializer GetPredefinedInstance (string rootName) {
			PullSubscriptionRequestTypeSerializer predefinedResult = g_cache.GetInstance<PullSubscriptionRequestTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new PullSubscriptionRequestTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		/// <summary>
		/// The default branch passes result as a BaseSubscriptionRequestType, which compiles
		/// because PullSubscriptionRequestType derives from it.
		/// </summary>
		public override void Deserialize (XmlReader reader, PullSubscriptionRequestType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "Timeout":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Timeout has no Specified flag: "10" sets 10, and an empty
								// element leaves the default.
								result.Timeout = Convert.ToInt32(value);
							}
							break;}
						// The delegate runs its own do/while loop over the same reader, so after
						// it returns, the outer loop continues from wherever that loop stopped.
						default: PullSubscriptionRequestPropSerializer.Deserialize(reader, result); break;
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}





	/// <summary>
	/// Fills a PushSubscriptionRequestType. StatusFrequency, URL and CallerData are read here, and
	/// other element names go to the shared base subscription serializer.
	/// </summary>
	internal class PushSubscriptionRequestTypeSerializer : XmlSerializerBase<PushSubscriptionRequestType> {

		BaseSubscriptionRequestTypeSerializer PushSubscriptionRequestPropSerializer;

		/// <summary>
		/// Uses the same null-named base serializer as the pull request.
		/// </summary>
		public PushSubscriptionRequestTypeSerializer(string rootName) : base(rootName) { PushSubscriptionRequestPropSerializer = BaseSubscriptionRequestTypeSerializer.GetPredefinedInstance(null); }

		public static PushSubscriptionRequestTypeSerializer GetPredefinedInstance (string rootName) {
			PushSubscriptionRequestTypeSerializer predefinedResult = g_cache.GetInstance<PushSubscriptionRequestTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new PushSubscriptionRequestTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		public override void Deserialize (XmlReader reader, PushSubscriptionRequestType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "StatusFrequency":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// StatusFrequency is a plain integer with no Specified flag;
								// non-numeric text throws FormatException.
								result.StatusFrequency = Convert.ToInt32(value);
							}
							break;}
						case "URL":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// URL and CallerData are both stored as raw text.
								result.URL = value;
							}
							break;}
						case "CallerData":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.CallerData = value;
							}
							break;}
						// FolderIds, EventTypes, Watermark and SubscribeToAllFolders reach the
						// base serializer through this branch.
						default: PushSubscriptionRequestPropSerializer.Deserialize(reader, result); break;
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}




	/// <summary>
	/// Fills a TokenInfoType: Id and Scope as text, and TokenType through
	/// SubscriptionTokenTypeSerializer.ParseString.
	/// </summary>
	internal class TokenInfoTypeSerializer : XmlSerializerBase<TokenInfoType> {

		public TokenInfoTypeSerializer(string rootName) : base(rootName) {}

		public static TokenInfoTypeSerializer GetPredefinedInstance (string rootName) {
			TokenInfoTypeSerializer predefinedResult = g_cache.GetInstance<TokenInfoTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new TokenInfoTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		public override void Deserialize (XmlReader reader, TokenInfoType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "Id":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.Id = value;
							}
							break;}
						case "TokenType":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// TokenType has no Specified flag, so its presence isn't recorded.
								result.TokenType = SubscriptionTokenTypeSerializer.ParseString(value);
							}
							break;}
						case "Scope":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.Scope = value;
							}
							break;}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}





	/// <summary>
	/// Fills an ItemResponseShapeType. Two boolean flags go through ParseBoolean, BodyType through
	/// BodyTypeSerializer.ParseString, and AdditionalProperties becomes an array of property paths
	/// of three kinds.
	/// </summary>
	internal class ItemResponseShapeTypeSerializer : XmlSerializerBase<ItemResponseShapeType> {

		/// <summary>
		/// The path serializers are looked up in the cache each time their element appears inside
		/// AdditionalProperties.
		/// </summary>
		PathToIndexedFieldTypeSerializer IndexedFieldURISerializer;
		PathToExtendedFieldTypeSerializer ExtendedFieldURISerializer;
		BasePathToElementTypeSerializer PathToElementSerializer;
		PathToUnindexedFieldTypeSerializer FieldURISerializer;

		public ItemResponseShapeTypeSerializer(string rootName) : base(rootName) {}

		/// <summary>
		/// Accepts the XML Schema spellings 1 and 0 as well as what Convert.ToBoolean takes. A
		/// trimmed " 1 " is "1" and gives true, and "0" gives false without calling Convert.
		/// "false" reaches Convert.ToBoolean and gives false, while text such as "yes" makes
		/// Convert.ToBoolean throw FormatException.
		/// </summary>
		private static bool ParseBoolean(string value) {
			string text = value.Trim();
			return text == "1" || (text != "0" && Convert.ToBoolean(text));
		}

		public static ItemResponseShapeTypeSerializer GetPredefinedInstance (string rootName) {
			ItemResponseShapeTypeSerializer predefinedResult = g_cache.GetInstance<ItemResponseShapeTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new ItemResponseShapeTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		public override void Deserialize (XmlReader reader, ItemResponseShapeType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "IncludeMimeContent":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// This boolean goes through ParseBoolean, so 1 and 0 are accepted
								// here along with True and False.
								result.IncludeMimeContent = ParseBoolean(value);
								result.IncludeMimeContentSpecified=true;
							}
							break;
						}
						
						case "BodyType":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// The BodyType text is mapped by BodyTypeSerializer.ParseString
								// and marked as specified.
								result.BodyType = BodyTypeSerializer.ParseString(value);result.BodyTypeSpecified=true;
							}
							break;
						}
						
						case "FilterHtmlContent":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.FilterHtmlContent = ParseBoolean(value);
								result.FilterHtmlContentSpecified=true;
							}
							break;
						}
						
						case "AdditionalProperties":{
							// Property paths are collected from a subtree of AdditionalProperties.
							// Indexed, extended and unindexed paths share BasePathToElementType,
							// so one array keeps their document order.
							XmlReader xr__118 = reader.ReadSubtree();
							List<BasePathToElementType> items__118 = new List<BasePathToElementType>();
							while(this.BaseReadNext(xr__118)) { if (reader.NodeType == XmlNodeType.Element) {
								switch (xr__118.LocalName) {
									case "IndexedFieldURI":{
										{
											IndexedFieldURISerializer = PathToIndexedFieldTypeSerializer.GetPredefinedInstance("IndexedFieldURI");
											items__118.Add((BasePathToElementType)(IndexedFieldURISerializer.Deserialize(xr__118.ReadSubtree())));											
											this.DoReadEndOfElement(reader, "IndexedFieldURI");
										}
										
										break;
									}
									case "ExtendedFieldURI":{
										{
											ExtendedFieldURISerializer = PathToExtendedFieldTypeSerializer.GetPredefinedInstance("ExtendedFieldURI");
											items__118.Add((BasePathToElementType)(ExtendedFieldURISerializer.Deserialize(xr__118.ReadSubtree())));											
											this.DoReadEndOfElement(reader, "ExtendedFieldURI");
										}
										
										break;
									}
									case "FieldURI":{
										{
											FieldURISerializer = PathToUnindexedFieldTypeSerializer.GetPredefinedInstance("FieldURI");
											// Each path is read from its own subtree and cast to
											// the shared base type before it is added.
											items__118.Add((BasePathToElementType)(FieldURISerializer.Deserialize(xr__118.ReadSubtree())));											
											this.DoReadEndOfElement(reader, "FieldURI");
										}
										
										break;
									}
								}
							} this.OnUnknownNode(xr__118); } result.AdditionalProperties = items__118.ToArray();
							break;
						}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}





	/// <summary>
	/// Fills a ModernGroupType. Every child is copied as text except GroupType, which goes through
	/// GroupTypeSerializer.ParseString and is the only one with a Specified flag.
	/// </summary>
	internal class ModernGroupTypeSerializer : XmlSerializerBase<ModernGroupType> {

		public ModernGroupTypeSerializer(string rootName) : base(rootName) {}

		public static ModernGroupTypeSerializer GetPredefinedInstance (string rootName) {
			ModernGroupTypeSerializer predefinedResult = g_cache.GetInstance<ModernGroupTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new ModernGroupTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		public override void Deserialize (XmlReader reader, ModernGroupType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "MailboxType":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.MailboxType = value;
							}
							break;}
						case "Alias":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.Alias = value;
							}
							break;}
						case "DisplayName":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.DisplayName = value;
							}
							break;}
						case "SmtpAddress":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.SmtpAddress = value;
							}
							break;}
						case "GroupType":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// This is the only field here whose presence is recorded through a
								// Specified flag.
								result.GroupType = GroupTypeSerializer.ParseString(value); result.GroupTypeSpecified=true;
							}
							break;}
						case "Description":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.Description = value;
							}
							break;}
						case "Photo":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Photo is stored exactly as the element's text, with no decoding
								// here.
								result.Photo = value;
							}
							break;}
						case "SharePointUrl":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.SharePointUrl = value;
							}
							break;}
						case "InboxUrl":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.InboxUrl = value;
							}
							break;}
						case "CalendarUrl":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.CalendarUrl = value;
							}
							break;}
						case "DomainController":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.DomainController = value;
							}
							break;}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}





	/// <summary>
	/// Reads the two mailbox fields shared by user and group mailboxes. UserMailboxTypeSerializer
	/// and GroupMailboxTypeSerializer both delegate to it.
	/// </summary>
	internal class BaseMailboxTypeSerializer : XmlSerializerBase<BaseMailboxType> {

		public BaseMailboxTypeSerializer(string rootName) : base(rootName) {}

		public static BaseMailboxTypeSerializer GetPredefinedInstance (string rootName) {
			BaseMailboxTypeSerializer predefinedResult = g_cache.GetInstance<BaseMailboxTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new BaseMailboxTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		/// <summary>
		/// ExternalDirectoryObjectId and LegacyDn are plain text; an empty element leaves either
		/// unchanged.
		/// </summary>
		public override void Deserialize (XmlReader reader, BaseMailboxType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "ExternalDirectoryObjectId":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.ExternalDirectoryObjectId = value;
							}
							break;
						}
						
						case "LegacyDn":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.LegacyDn = value;
							}
							break;
						}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}






	/// <summary>
	/// Fills a UserMailboxType by sending every element to the shared BaseMailboxTypeSerializer; it
	/// reads no fields of its own.
	/// </summary>
	internal class UserMailboxTypeSerializer : XmlSerializerBase<UserMailboxType> {

		BaseMailboxTypeSerializer ItemCoreSerializer;

		/// <summary>
		/// The base serializer is obtained once, under a null root name, and kept for all later
		/// calls.
		/// </summary>
		public UserMailboxTypeSerializer(string rootName) : base(rootName) { ItemCoreSerializer = BaseMailboxTypeSerializer.GetPredefinedInstance(null); }

		public static UserMailboxTypeSerializer GetPredefinedInstance (string rootName) {
			UserMailboxTypeSerializer predefinedResult = g_cache.GetInstance<UserMailboxTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new UserMailboxTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		public override void Deserialize (XmlReader reader, UserMailboxType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						// The switch has only a default branch, so ExternalDirectoryObjectId and
						// LegacyDn are read into result by the base serializer. This compiles
						// because UserMailboxType derives from BaseMailboxType.
						default: ItemCoreSerializer.Deserialize(reader, result); break;
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}



	/// <summary>
	/// Works like UserMailboxTypeSerializer but for GroupMailboxType: all elements go to the shared
	/// BaseMailboxTypeSerializer.
	/// </summary>
	internal class GroupMailboxTypeSerializer : XmlSerializerBase<GroupMailboxType> {

		BaseMailboxTypeSerializer ItemCoreSerializer;

		public GroupMailboxTypeSerializer(string rootName) : base(rootName) { ItemCoreSerializer = BaseMailboxTypeSerializer.GetPredefinedInstance(null); }

		public static GroupMailboxTypeSerializer GetPredefinedInstance (string rootName) {
			GroupMailboxTypeSerializer predefinedResult = g_cache.GetInstance<GroupMailboxTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new GroupMailboxTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		public override void Deserialize (XmlReader reader, GroupMailboxType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						// Every element is handed to the base mailbox serializer, which runs its
						// own loop on the same reader.
						default: ItemCoreSerializer.Deserialize(reader, result); break;
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}




	/// <summary>
	/// Fills a GroupMembershipType. Group and User are nested mailboxes read by their own
	/// serializers, IsMember and IsPin are booleans, JoinDate is a date and JoinedBy is text.
	/// </summary>
	internal class GroupMembershipTypeSerializer : XmlSerializerBase<GroupMembershipType> {

		GroupMailboxTypeSerializer GroupSerializer;
		UserMailboxTypeSerializer UserSerializer;

		public GroupMembershipTypeSerializer(string rootName) : base(rootName) {}

		public static GroupMembershipTypeSerializer GetPredefinedInstance (string rootName) {
			GroupMembershipTypeSerializer predefinedResult = g_cache.GetInstance<GroupMembershipTypeSerializer>(rootName);
			if (predefinedResult == null) {
				predefinedResult = new GroupMembershipTypeSerializer(rootName);
				g_cache.Add(predefinedResult);
			}
			return predefinedResult;
		}

		public override void Deserialize (XmlReader reader, GroupMembershipType result) {
			if (this.IsRootElement(reader)) { this.OnUnknownNode(reader); }
			do {
				if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute)) {
					switch(reader.LocalName) {
						case "Group":{
							GroupSerializer = GroupMailboxTypeSerializer.GetPredefinedInstance("Group");
							// The group mailbox is read from a subtree and cast to
							// GroupMailboxType. Its fields come from the base mailbox serializer
							// through GroupMailboxTypeSerializer's default branch.
							result.Group = (GroupMailboxType)(GroupSerializer.Deserialize(reader.ReadSubtree()));
							this.DoReadEndOfElement(reader, "Group");
							break;}
						case "User":{
							UserSerializer = UserMailboxTypeSerializer.GetPredefinedInstance("User");
							// The user mailbox is read in the same way and cast to
							// UserMailboxType.
							result.User = (UserMailboxType)(UserSerializer.Deserialize(reader.ReadSubtree()));
							this.DoReadEndOfElement(reader, "User");
							break;}
						case "IsMember":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Convert.ToBoolean accepts only True or False here, and the
								// Specified flag marks that a value was read.
								result.IsMember = Convert.ToBoolean(value); result.IsMemberSpecified=true;
							}
							break;}
						case "JoinDate":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// JoinDate is parsed by Convert.ToDateTime under the current
								// culture; text it can't parse throws FormatException.
								result.JoinDate = Convert.ToDateTime(value); result.JoinDateSpecified=true;
							}
							break;}
						case "IsPin":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								result.IsPin = Convert.ToBoolean(value); result.IsPinSpecified=true;
							}
							break;}
						case "JoinedBy":{
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// JoinedBy is plain text with no Specified flag.
								result.JoinedBy = value;
							}
							break;}
					}
				}
				if (this.HasUnknownNode) { this.OnUnknownNode(reader); }
			} while(this.NextElement(reader));
		}
	}
}
