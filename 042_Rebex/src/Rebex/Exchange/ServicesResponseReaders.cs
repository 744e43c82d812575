/*
 * Turns Exchange web-service XML into request and response objects, with one reader class for each
 * target type. Each reader is fetched through a static CreateInstance, which returns the reader
 * RootReader hands back or builds and registers a new one. Read walks sibling nodes on a shared
 * XmlReader and switches on each local name to set properties, often with a matching Specified
 * flag. Nested elements go to child readers over a ReadSubtree view, followed by
 * CheckEndOfReadingItemSubtree. Many types pass unmatched names to a shared base reader
 * (MaxEntriesReturnedReader or OutlookConfigurationResponseMessageReader) so that base members are
 * filled into the same object.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Xml;

using Rebex.Net;
using Rebex.Mime.Headers;

namespace Rebex.Exchange
{
	/// <summary>
	/// Fills a GetItemResponse from its shape elements: the base shape, body-type and HTML options,
	/// and a list of additional property paths. ParseBoolean is static and internal so other
	/// readers, such as CopyTemplateResponseReader, can reuse it.
	/// </summary>
	internal class GetItemResponseReader : ObjectReader<GetItemResponse>
	{
		private ExchangePathReader _ExchangePathReader;
		/// <summary>
		/// Holds only the reader most recently returned by CreateInstance for an ExtendedFieldURI
		/// child; each match reassigns it, so no state carries over between children.
		/// </summary>
		private ExchangeExtendedFieldURIReader _ExchangeExtendedFieldURIReader;
		private ExchangeFieldURIReader _ExchangeFieldURIReader;
		private ExchangeIndexedFieldURIReader _ExchangeIndexedFieldURIReader;

		public GetItemResponseReader(string encodedString)
			: base(encodedString)
		{
		}

		/// <summary>
		/// Trims the text first, so " 1 " counts as "1" and yields true. Any other text goes to
		/// Convert.ToBoolean, which throws FormatException for values such as "yes" or an empty
		/// string. A null value fails at Trim.
		/// </summary>
		internal static bool ParseBoolean(string value)
		{
			string text = value.Trim();
			// "1" returns true before anything else runs, and "0" short-circuits to false without
			// calling Convert. For example, "TRUE" falls through both tests and Convert.ToBoolean
			// returns true.
			return text == "1" || (text != "0" && Convert.ToBoolean(text));
		}

		/// <summary>
		/// Prefers the instance RootReader returns for this encoded string. Only when that is null
		/// is a new reader built and registered, so a later call with the same key can get it back
		/// from RootReader.
		/// </summary>
		public static new GetItemResponseReader CreateInstance(string encodedString)
		{
			GetItemResponseReader instance = RootReader.CreateInstance<GetItemResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new GetItemResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		/// <summary>
		/// Loops over the sibling nodes at the reader's level and sets one property for each
		/// recognised local name. Names it does not list are left alone, apart from the skipping
		/// decided by ShouldSkipCurrentElement.
		/// </summary>
		public override void Read(XmlReader reader, GetItemResponse obj)
		{
			// Steps past the enclosing root element when the base class says the reader is still
			// on it, so the loop starts on the first real child.
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				// Only elements and attributes are dispatched. Text, whitespace and end tags reach
				// only the skip check and the advance step.
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string value;
					XmlReader reader2;
					List<ExchangePathToElement> value2;
					string localName;
					switch (localName = reader.LocalName)
					{
						case "BaseShape":
							// A self-closing element has no text child, so the property keeps its
							// default and its Specified flag stays false.
							if (reader.IsEmptyElement)
							{
								break;
							}
							// Moves from the start tag onto its text node so that Value returns
							// the content. The result of Read is not checked.
							bool ignored = reader.Read();
							value = reader.Value;
							// BaseShape has no Specified flag in this reader; the parsed enum
							// replaces whatever value was there.
							obj.BaseShape = EnumHelper.ParseBaseShape(value);
							break;
						case "IncludeMimeContent":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored2 = reader.Read();
							value = reader.Value;
							// ParseBoolean accepts the XML "1" or "0", and "True"/"False" in any
							// case.
							obj.IncludeMimeContent = ParseBoolean(value);
							// Marks the value as present so that a parsed false can be told apart
							// from an element that never appeared.
							obj.__IncludeMimeContentSpecified = true;
							break;
						case "BodyType":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored3 = reader.Read();
							value = reader.Value;
							obj.BodyType = EnumHelper.ParseBodyType(value);
							obj.__BodyTypeSpecified = true;
							break;
						case "UniqueBodyType":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored4 = reader.Read();
							value = reader.Value;
							obj.UniqueBodyType = EnumHelper.ParseBodyType(value);
							obj.__UniqueBodyTypeSpecified = true;
							break;
						case "NormalizedBodyType":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored5 = reader.Read();
							value = reader.Value;
							obj.NormalizedBodyType = EnumHelper.ParseBodyType(value);
							obj.__NormalizedBodyTypeSpecified = true;
							break;
						case "FilterHtmlContent":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored6 = reader.Read();
							value = reader.Value;
							obj.FilterHtmlContent = ParseBoolean(value);
							obj.__FilterHtmlContentSpecified = true;
							break;
						case "ConvertHtmlCodePageToUTF8":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored7 = reader.Read();
							value = reader.Value;
							obj.ConvertHtmlCodePageToUTF8 = ParseBoolean(value);
							obj.__ConvertHtmlCodePageToUTF8Specified = true;
							break;
						case "InlineImageUrlTemplate":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored8 = reader.Read();
							value = reader.Value;
							// The template text is stored exactly as received, with no trimming or
							// validation.
							obj.InlineImageUrlTemplate = value;
							break;
						case "BlockExternalImages":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored9 = reader.Read();
							value = reader.Value;
							obj.BlockExternalImages = ParseBoolean(value);
							obj.__BlockExternalImagesSpecified = true;
							break;
						case "AddBlankTargetToLinks":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored10 = reader.Read();
							value = reader.Value;
							obj.AddBlankTargetToLinks = ParseBoolean(value);
							obj.__AddBlankTargetToLinksSpecified = true;
							break;
						case "MaximumBodySize":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored11 = reader.Read();
							value = reader.Value;
							// Convert.ToInt32 parses the text, for example "1024" gives 1024. Text
							// outside the Int32 range throws OverflowException and non-numeric
							// text throws FormatException, before the Specified flag is set.
							obj.MaximumBodySize = Convert.ToInt32(value);
							obj.__MaximumBodySizeSpecified = true;
							break;
						// Collects the path children of AdditionalProperties in document order.
						// Each known child type is read by its own reader and cast to
						// ExchangePathToElement.
						case "AdditionalProperties":
							// ReadSubtree limits reader2 to this element and its descendants, so
							// the inner loop cannot run past the closing AdditionalProperties tag.
							reader2 = reader.ReadSubtree();
							value2 = new List<ExchangePathToElement>();
							while (AdvanceToNextChildIfExists(reader2))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader2.LocalName)
									{
										// A Path child adds nothing to the list. It is only
										// skipped by SkipCurrentElement below.
										case "Path":
											break;
										case "ExtendedFieldURI":
											// The child reader is keyed by the element name, so
											// CreateInstance can return a registered instance
											// instead of building one each time.
											_ExchangeExtendedFieldURIReader = ExchangeExtendedFieldURIReader.CreateInstance("ExtendedFieldURI");
											value2.Add((ExchangePathToElement)_ExchangeExtendedFieldURIReader.Read(reader2.ReadSubtree()));
											// After the child reader has consumed its own subtree,
											// this checks that the reading position has reached
											// the end of that item before the loop goes on.
											CheckEndOfReadingItemSubtree(reader, "ExtendedFieldURI");
											break;
										case "FieldURI":
											_ExchangeFieldURIReader = ExchangeFieldURIReader.CreateInstance("FieldURI");
											value2.Add((ExchangePathToElement)_ExchangeFieldURIReader.Read(reader2.ReadSubtree()));
											CheckEndOfReadingItemSubtree(reader, "FieldURI");
											break;
										case "IndexedFieldURI":
											_ExchangeIndexedFieldURIReader = ExchangeIndexedFieldURIReader.CreateInstance("IndexedFieldURI");
											value2.Add((ExchangePathToElement)_ExchangeIndexedFieldURIReader.Read(reader2.ReadSubtree()));
											CheckEndOfReadingItemSubtree(reader, "IndexedFieldURI");
											break;
									}
								}
								// Runs for every child, matched or not, so an unknown child
								// element is passed over as a whole and not entered.
								SkipCurrentElement(reader2);
							}
							// An AdditionalProperties element with no recognised children yields
							// an empty array, not null. For example, two FieldURI children and one
							// Path yield an array of two.
							obj.AdditionalProperties = value2.ToArray();
							break;
					}
				}
				// The base class decides whether the current element still has to be skipped
				// before advancing, for example when a case has not consumed its content.
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Fills an UpdateFolderResponse with the target folder and the ordered list of field changes.
	/// </summary>
	internal class UpdateFolderResponseReader : ObjectReader<UpdateFolderResponse>
	{
		/// <summary>
		/// Like the other reader fields, this is reassigned on each match and keeps only the last
		/// reader returned.
		/// </summary>
		private ExchangeFolderIdReader _ExchangeFolderIdReader;
		private ExchangeDistinguishedFolderIdReader _ExchangeDistinguishedFolderIdReader;
		private DeleteFolderFieldReader _DeleteFolderFieldReader;
		private AppendToFolderFieldReader _AppendToFolderFieldReader;
		private SetFolderFieldReader _SetFolderFieldReader;

		public UpdateFolderResponseReader(string encodedString)
			: base(encodedString)
		{
		}

		public static new UpdateFolderResponseReader CreateInstance(string encodedString)
		{
			UpdateFolderResponseReader instance = RootReader.CreateInstance<UpdateFolderResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new UpdateFolderResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		/// <summary>
		/// Reads the folder identifier and the Updates list from sibling elements at the current
		/// level.
		/// </summary>
		public override void Read(XmlReader reader, UpdateFolderResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					XmlReader reader2;
					List<ExchangeProperty> value2;
					string localName;
					switch (localName = reader.LocalName)
					{
						// FolderId and DistinguishedFolderId both write obj.FolderId, so if both
						// appear, the one read last wins.
						case "FolderId":
							_ExchangeFolderIdReader = ExchangeFolderIdReader.CreateInstance("FolderId");
							obj.FolderId = _ExchangeFolderIdReader.Read(reader.ReadSubtree());
							CheckEndOfReadingItemSubtree(reader, "FolderId");
							break;
						case "DistinguishedFolderId":
							_ExchangeDistinguishedFolderIdReader = ExchangeDistinguishedFolderIdReader.CreateInstance("DistinguishedFolderId");
							obj.FolderId = _ExchangeDistinguishedFolderIdReader.Read(reader.ReadSubtree());
							CheckEndOfReadingItemSubtree(reader, "DistinguishedFolderId");
							break;
						// Each DeleteFolderField, AppendToFolderField or SetFolderField child
						// becomes one ExchangeProperty, kept in document order. Other child names
						// are skipped.
						case "Updates":
							reader2 = reader.ReadSubtree();
							value2 = new List<ExchangeProperty>();
							while (AdvanceToNextChildIfExists(reader2))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader2.LocalName)
									{
										case "DeleteFolderField":
											_DeleteFolderFieldReader = DeleteFolderFieldReader.CreateInstance("DeleteFolderField");
											value2.Add((ExchangeProperty)_DeleteFolderFieldReader.Read(reader2.ReadSubtree()));
											CheckEndOfReadingItemSubtree(reader, "DeleteFolderField");
											break;
										case "AppendToFolderField":
											_AppendToFolderFieldReader = AppendToFolderFieldReader.CreateInstance("AppendToFolderField");
											value2.Add((ExchangeProperty)_AppendToFolderFieldReader.Read(reader2.ReadSubtree()));
											CheckEndOfReadingItemSubtree(reader, "AppendToFolderField");
											break;
										case "SetFolderField":
											_SetFolderFieldReader = SetFolderFieldReader.CreateInstance("SetFolderField");
											value2.Add((ExchangeProperty)_SetFolderFieldReader.Read(reader2.ReadSubtree()));
											CheckEndOfReadingItemSubtree(reader, "SetFolderField");
											break;
									}
								}
								SkipCurrentElement(reader2);
							}
							// The updates array always replaces the property. It is empty when
							// Updates has no recognised children.
							obj.Updates = value2.ToArray();
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the MaxEntriesReturned value. Several readers below use it as the base-member reader
	/// for types that are passed to it as a MaxEntriesReturned.
	/// </summary>
	internal class MaxEntriesReturnedReader : ReaderBase
	{
		public MaxEntriesReturnedReader(string encodedString)
			: base(encodedString)
		{
		}

		public static new MaxEntriesReturnedReader CreateInstance(string encodedString)
		{
			MaxEntriesReturnedReader instance = RootReader.CreateInstance<MaxEntriesReturnedReader>(encodedString);
			if (instance == null)
			{
				instance = new MaxEntriesReturnedReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		/// <summary>
		/// This Read is not an override. Derived-type readers call it directly with the shared
		/// reader for names they do not handle.
		/// </summary>
		public void Read(XmlReader reader, MaxEntriesReturned obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					switch (localName = reader.LocalName)
					{
						case "MaxEntriesReturned":
							// Reads the current node's content as an Int32 through XmlReader. Text
							// that is not a valid xs:int throws.
							obj.Value = reader.ReadContentAsInt();
							// Set only after a successful parse, so a failed read leaves
							// ValueSpecified unchanged.
							obj.ValueSpecified = true;
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads InitialName and FinalName itself and passes every other name to the shared
	/// MaxEntriesReturnedReader, so both sets of members end up in one object.
	/// </summary>
	internal class ConversationResponseTypeReader : ObjectReader<ConversationResponseType>
	{
		private MaxEntriesReturnedReader _MaxEntriesReturnedReader;

		public ConversationResponseTypeReader(string encodedString)
			: base(encodedString)
		{
			// The base-member reader is taken once, with a null key, when this reader is
			// constructed and then reused for every Read call.
			_MaxEntriesReturnedReader = MaxEntriesReturnedReader.CreateInstance(null);
		}

		public static new ConversationResponseTypeReader CreateInstance(string encodedString)
		{
			ConversationResponseTypeReader instance = RootReader.CreateInstance<ConversationResponseTypeReader>(encodedString);
			if (instance == null)
			{
				instance = new ConversationResponseTypeReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, ConversationResponseType obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					switch (localName = reader.LocalName)
					{
						case "InitialName":
							obj.InitialName = reader.ReadContentAsString();
							break;
						case "FinalName":
							obj.FinalName = reader.ReadContentAsString();
							break;
						// Any unmatched name, including MaxEntriesReturned itself, is handed to
						// the base reader with the same XmlReader and object.
						default:
							_MaxEntriesReturnedReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the StartDate and EndDate of a calendar event. Any other element name goes to
	/// MaxEntriesReturnedReader.
	/// </summary>
	internal class CalendarEventDetailsReader : ObjectReader<CalendarEventDetails>
	{
		private MaxEntriesReturnedReader _MaxEntriesReturnedReader;

		public CalendarEventDetailsReader(string encodedString)
			: base(encodedString)
		{
			_MaxEntriesReturnedReader = MaxEntriesReturnedReader.CreateInstance(null);
		}

		public static new CalendarEventDetailsReader CreateInstance(string encodedString)
		{
			CalendarEventDetailsReader instance = RootReader.CreateInstance<CalendarEventDetailsReader>(encodedString);
			if (instance == null)
			{
				instance = new CalendarEventDetailsReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, CalendarEventDetails obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					switch (localName = reader.LocalName)
					{
						case "StartDate":
							// ReadContentAsDateTime parses xs:dateTime text; content that does not
							// fit that format throws.
							obj.StartDate = reader.ReadContentAsDateTime();
							break;
						case "EndDate":
							obj.EndDate = reader.ReadContentAsDateTime();
							break;
						default:
							_MaxEntriesReturnedReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the Condition search expression and the BasePoint. Any other member goes to the
	/// MaxEntriesReturned base reader.
	/// </summary>
	internal class DistributionListDetailsReader : ObjectReader<DistributionListDetails>
	{
		private MaxEntriesReturnedReader _MaxEntriesReturnedReader;
		private ExchangeSearchExpressionReader _ExchangeSearchExpressionReader;

		public DistributionListDetailsReader(string encodedString)
			: base(encodedString)
		{
			_MaxEntriesReturnedReader = MaxEntriesReturnedReader.CreateInstance(null);
		}

		public static new DistributionListDetailsReader CreateInstance(string encodedString)
		{
			DistributionListDetailsReader instance = RootReader.CreateInstance<DistributionListDetailsReader>(encodedString);
			if (instance == null)
			{
				instance = new DistributionListDetailsReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, DistributionListDetails obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					switch (localName = reader.LocalName)
					{
						case "Condition":
							// The condition is read by a nested expression reader over a subtree,
							// so all of its nested operands are consumed before this loop goes on.
							_ExchangeSearchExpressionReader = ExchangeSearchExpressionReader.CreateInstance("Condition");
							obj.Condition = _ExchangeSearchExpressionReader.Read(reader.ReadSubtree());
							CheckEndOfReadingItemSubtree(reader, "Condition");
							break;
						case "BasePoint":
							// The text is read first and then handed to EnumHelper, which maps it
							// to the BasePoint value.
							string value = reader.ReadContentAsString();
							obj.BasePoint = EnumHelper.ParseBasePoint(value);
							break;
						default:
							_MaxEntriesReturnedReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the Offset and BasePoint of a time step. Other names go to the shared
	/// MaxEntriesReturnedReader.
	/// </summary>
	internal class TimeStepReader : ObjectReader<TimeStep>
	{
		private MaxEntriesReturnedReader _MaxEntriesReturnedReader;

		public TimeStepReader(string encodedString)
			: base(encodedString)
		{
			_MaxEntriesReturnedReader = MaxEntriesReturnedReader.CreateInstance(null);
		}

		public static new TimeStepReader CreateInstance(string encodedString)
		{
			TimeStepReader instance = RootReader.CreateInstance<TimeStepReader>(encodedString);
			if (instance == null)
			{
				instance = new TimeStepReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, TimeStep obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					switch (localName = reader.LocalName)
					{
						case "Offset":
							// An Offset that is not a valid xs:int makes ReadContentAsInt throw,
							// and the property keeps its old value.
							obj.Offset = reader.ReadContentAsInt();
							break;
						case "BasePoint":
							string value = reader.ReadContentAsString();
							obj.BasePoint = EnumHelper.ParseBasePoint(value);
							break;
						default:
							_MaxEntriesReturnedReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads Numerator and Denominator as integers. Other names go to MaxEntriesReturnedReader. The
	/// two values are stored as read and are not checked against each other.
	/// </summary>
	internal class NumberTypeReader : ObjectReader<NumberType>
	{
		private MaxEntriesReturnedReader _MaxEntriesReturnedReader;

		public NumberTypeReader(string encodedString)
			: base(encodedString)
		{
			_MaxEntriesReturnedReader = MaxEntriesReturnedReader.CreateInstance(null);
		}

		public static new NumberTypeReader CreateInstance(string encodedString)
		{
			NumberTypeReader instance = RootReader.CreateInstance<NumberTypeReader>(encodedString);
			if (instance == null)
			{
				instance = new NumberTypeReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, NumberType obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					switch (localName = reader.LocalName)
					{
						case "Numerator":
							obj.Numerator = reader.ReadContentAsInt();
							break;
						case "Denominator":
							obj.Denominator = reader.ReadContentAsInt();
							break;
						default:
							_MaxEntriesReturnedReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Builds a Resolution from a parent folder id, an item id, base64 data, a create action and an
	/// association flag.
	/// </summary>
	internal class ResolutionReader : ObjectReader<Resolution>
	{
		private ExchangeFolderIdReader _ExchangeFolderIdReader;
		private ExchangeItemIdReader _ExchangeItemIdReader;

		public ResolutionReader(string encodedString)
			: base(encodedString)
		{
		}

		public static new ResolutionReader CreateInstance(string encodedString)
		{
			ResolutionReader instance = RootReader.CreateInstance<ResolutionReader>(encodedString);
			if (instance == null)
			{
				instance = new ResolutionReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, Resolution obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string value;
					string localName;
					switch (localName = reader.LocalName)
					{
						case "ParentFolderId":
							_ExchangeFolderIdReader = ExchangeFolderIdReader.CreateInstance("ParentFolderId");
							obj.ParentFolderId = _ExchangeFolderIdReader.Read(reader.ReadSubtree());
							CheckEndOfReadingItemSubtree(reader, "ParentFolderId");
							break;
						case "ItemId":
							_ExchangeItemIdReader = ExchangeItemIdReader.CreateInstance("ItemId");
							obj.ItemId = _ExchangeItemIdReader.Read(reader.ReadSubtree());
							CheckEndOfReadingItemSubtree(reader, "ItemId");
							break;
						case "Data":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored = reader.Read();
							value = reader.Value;
							// Convert.FromBase64String decodes the text into bytes; for example
							// "AQID" gives the three bytes 1, 2 and 3. Text that is not valid
							// base64 throws FormatException.
							obj.Data = Convert.FromBase64String(value);
							break;
						case "CreateAction":
							// The content is read as a string and turned into the CreateAction
							// enum by EnumHelper in one step.
							obj.CreateAction = EnumHelper.ParseCreateAction(reader.ReadContentAsString());
							break;
						case "IsAssociated":
							// ReadContentAsBoolean follows xs:boolean rules and accepts only
							// "true", "false", "1" or "0". Unlike ParseBoolean, it throws on
							// "True".
							obj.IsAssociated = reader.ReadContentAsBoolean();
							obj.IsAssociatedSpecified = true;
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Fills a PersonaResponseShape with its base shape and additional property paths, in the same
	/// way GetItemResponseReader reads those two elements.
	/// </summary>
	internal class PersonaResponseShapeReader : ObjectReader<PersonaResponseShape>
	{
		private ExchangeIndexedFieldURIReader _ExchangeIndexedFieldURIReader;
		private ExchangePathReader _ExchangePathReader;
		private ExchangeExtendedFieldURIReader _ExchangeExtendedFieldURIReader;
		private ExchangeFieldURIReader _ExchangeFieldURIReader;

		public PersonaResponseShapeReader(string encodedString)
			: base(encodedString)
		{
		}

		public static new PersonaResponseShapeReader CreateInstance(string encodedString)
		{
			PersonaResponseShapeReader instance = RootReader.CreateInstance<PersonaResponseShapeReader>(encodedString);
			if (instance == null)
			{
				instance = new PersonaResponseShapeReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, PersonaResponseShape obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					XmlReader reader2;
					List<ExchangePathToElement> value;
					switch (localName = reader.LocalName)
					{
						case "BaseShape":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored = reader.Read();
							string value2 = reader.Value;
							obj.BaseShape = EnumHelper.ParseBaseShape(value2);
							break;
						// The three URI kinds each become one ExchangePathToElement in document
						// order. Path adds nothing, and the result is an empty array when no known
						// child exists.
						case "AdditionalProperties":
							reader2 = reader.ReadSubtree();
							value = new List<ExchangePathToElement>();
							while (AdvanceToNextChildIfExists(reader2))
							{
								if (reader.NodeType == XmlNodeType.Element)
								{
									switch (reader2.LocalName)
									{
										case "IndexedFieldURI":
											_ExchangeIndexedFieldURIReader = ExchangeIndexedFieldURIReader.CreateInstance("IndexedFieldURI");
											value.Add((ExchangePathToElement)_ExchangeIndexedFieldURIReader.Read(reader2.ReadSubtree()));
											CheckEndOfReadingItemSubtree(reader, "IndexedFieldURI");
											break;
										case "ExtendedFieldURI":
											_ExchangeExtendedFieldURIReader = ExchangeExtendedFieldURIReader.CreateInstance("ExtendedFieldURI");
											value.Add((ExchangePathToElement)_ExchangeExtendedFieldURIReader.Read(reader2.ReadSubtree()));
											CheckEndOfReadingItemSubtree(reader, "ExtendedFieldURI");
											break;
										case "FieldURI":
											_ExchangeFieldURIReader = ExchangeFieldURIReader.CreateInstance("FieldURI");
											value.Add((ExchangePathToElement)_ExchangeFieldURIReader.Read(reader2.ReadSubtree()));
											CheckEndOfReadingItemSubtree(reader, "FieldURI");
											break;
										case "Path":
											break;
									}
								}
								SkipCurrentElement(reader2);
							}
							obj.AdditionalProperties = value.ToArray();
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Base-member reader for the configuration-style responses below. It recognises no element
	/// names and assigns nothing.
	/// </summary>
	internal class OutlookConfigurationResponseMessageReader : ReaderBase
	{
		public OutlookConfigurationResponseMessageReader(string encodedString)
			: base(encodedString)
		{
		}

		public static new OutlookConfigurationResponseMessageReader CreateInstance(string encodedString)
		{
			OutlookConfigurationResponseMessageReader instance = RootReader.CreateInstance<OutlookConfigurationResponseMessageReader>(encodedString);
			if (instance == null)
			{
				instance = new OutlookConfigurationResponseMessageReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		/// <summary>
		/// Only skips the root when needed and then keeps skipping and advancing until
		/// AdvanceToNextElementIfExists returns false. It sets no property on obj.
		/// </summary>
		public void Read(XmlReader reader, OutlookConfigurationResponseMessage obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				// With no switch in this loop, ShouldSkipCurrentElement alone decides whether each
				// node is skipped before the next advance.
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the Timeout text and hands every other name to
	/// OutlookConfigurationResponseMessageReader with the same reader and object.
	/// </summary>
	internal class GetServiceConfigurationResponseReader : ObjectReader<GetServiceConfigurationResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;

		public GetServiceConfigurationResponseReader(string encodedString)
			: base(encodedString)
		{
			// The base reader is taken once, with a null key, at construction and reused by every
			// Read.
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new GetServiceConfigurationResponseReader CreateInstance(string encodedString)
		{
			GetServiceConfigurationResponseReader instance = RootReader.CreateInstance<GetServiceConfigurationResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new GetServiceConfigurationResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, GetServiceConfigurationResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					switch (localName = reader.LocalName)
					{
						case "Timeout":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored = reader.Read();
							string value = reader.Value;
							// Timeout is kept as the raw string from the text node and is not
							// parsed into a number or time span.
							obj.Timeout = value;
							break;
						default:
							_OutlookConfigurationResponseMessageReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the GlobalObjectId text and the nested StateDefinition. Other names go to the
	/// OutlookConfigurationResponseMessage base reader.
	/// </summary>
	internal class ExecuteDiagnosticMethodResponseReader : ObjectReader<ExecuteDiagnosticMethodResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;
		private ExchangeStateDefinitionReader _ExchangeStateDefinitionReader;

		public ExecuteDiagnosticMethodResponseReader(string encodedString)
			: base(encodedString)
		{
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new ExecuteDiagnosticMethodResponseReader CreateInstance(string encodedString)
		{
			ExecuteDiagnosticMethodResponseReader instance = RootReader.CreateInstance<ExecuteDiagnosticMethodResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new ExecuteDiagnosticMethodResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, ExecuteDiagnosticMethodResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					switch (localName = reader.LocalName)
					{
						case "GlobalObjectId":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored = reader.Read();
							string value = reader.Value;
							obj.GlobalObjectId = value;
							break;
						case "StateDefinition":
							// The state definition is parsed by its own reader over a subtree, and
							// the end of that subtree is checked before the outer loop advances.
							_ExchangeStateDefinitionReader = ExchangeStateDefinitionReader.CreateInstance("StateDefinition");
							obj.StateDefinition = _ExchangeStateDefinitionReader.Read(reader.ReadSubtree());
							CheckEndOfReadingItemSubtree(reader, "StateDefinition");
							break;
						default:
							_OutlookConfigurationResponseMessageReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Declares no members of its own. Every element or attribute node goes straight to the base
	/// reader.
	/// </summary>
	internal class DisassociateUserFromPolicyResponseReader : ObjectReader<DisassociateUserFromPolicyResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;

		public DisassociateUserFromPolicyResponseReader(string encodedString)
			: base(encodedString)
		{
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new DisassociateUserFromPolicyResponseReader CreateInstance(string encodedString)
		{
			DisassociateUserFromPolicyResponseReader instance = RootReader.CreateInstance<DisassociateUserFromPolicyResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new DisassociateUserFromPolicyResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, DisassociateUserFromPolicyResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// No names are matched here; each element or attribute node is passed whole to
					// the base reader with the same XmlReader.
					_OutlookConfigurationResponseMessageReader.Read(reader, obj);
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the nested PinInfo and the UserUMMailboxPolicyGuid text. Other names go to
	/// OutlookConfigurationResponseMessageReader.
	/// </summary>
	internal class AssociateUserWithPolicyResponseReader : ObjectReader<AssociateUserWithPolicyResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;
		private ExchangePinInfoReader _ExchangePinInfoReader;

		public AssociateUserWithPolicyResponseReader(string encodedString)
			: base(encodedString)
		{
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new AssociateUserWithPolicyResponseReader CreateInstance(string encodedString)
		{
			AssociateUserWithPolicyResponseReader instance = RootReader.CreateInstance<AssociateUserWithPolicyResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new AssociateUserWithPolicyResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, AssociateUserWithPolicyResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string value;
					string localName;
					switch (localName = reader.LocalName)
					{
						// PinInfo is parsed by a PinInfo reader over a subtree, so its nested
						// content is consumed before the outer loop goes on.
						case "PinInfo":
							_ExchangePinInfoReader = ExchangePinInfoReader.CreateInstance("PinInfo");
							obj.PinInfo = _ExchangePinInfoReader.Read(reader.ReadSubtree());
							CheckEndOfReadingItemSubtree(reader, "PinInfo");
							break;
						case "UserUMMailboxPolicyGuid":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored = reader.Read();
							value = reader.Value;
							// The GUID is stored as text and not parsed into a Guid, so any string
							// is accepted.
							obj.UserUMMailboxPolicyGuid = value;
							break;
						default:
							_OutlookConfigurationResponseMessageReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Follows the same steps as AssociateUserWithPolicyResponseReader: PinInfo through a nested
	/// reader, the policy GUID as raw text, and the rest to the base reader.
	/// </summary>
	internal class SetUserResponseReader : ObjectReader<SetUserResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;
		private ExchangePinInfoReader _ExchangePinInfoReader;

		public SetUserResponseReader(string encodedString)
			: base(encodedString)
		{
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new SetUserResponseReader CreateInstance(string encodedString)
		{
			SetUserResponseReader instance = RootReader.CreateInstance<SetUserResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new SetUserResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, SetUserResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string value;
					string localName;
					switch (localName = reader.LocalName)
					{
						case "PinInfo":
							_ExchangePinInfoReader = ExchangePinInfoReader.CreateInstance("PinInfo");
							obj.PinInfo = _ExchangePinInfoReader.Read(reader.ReadSubtree());
							CheckEndOfReadingItemSubtree(reader, "PinInfo");
							break;
						case "UserUMMailboxPolicyGuid":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored = reader.Read();
							value = reader.Value;
							obj.UserUMMailboxPolicyGuid = value;
							break;
						default:
							_OutlookConfigurationResponseMessageReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the KeepProperties flag and passes every other name to the
	/// OutlookConfigurationResponseMessage base reader.
	/// </summary>
	internal class CopyTemplateResponseReader : ObjectReader<CopyTemplateResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;

		public CopyTemplateResponseReader(string encodedString)
			: base(encodedString)
		{
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new CopyTemplateResponseReader CreateInstance(string encodedString)
		{
			CopyTemplateResponseReader instance = RootReader.CreateInstance<CopyTemplateResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new CopyTemplateResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, CopyTemplateResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string value;
					string localName;
					switch (localName = reader.LocalName)
					{
						case "KeepProperties":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored = reader.Read();
							value = reader.Value;
							// Uses the shared ParseBoolean, so "1", "0", "true" and "False" are
							// all accepted after trimming. This response type has no Specified
							// flag to set.
							obj.KeepProperties = GetItemResponseReader.ParseBoolean(value);
							break;
						default:
							_OutlookConfigurationResponseMessageReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Declares no members of its own and passes each element or attribute node straight to the
	/// base reader.
	/// </summary>
	internal class GetAppManifestsResponseReader : ObjectReader<GetAppManifestsResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;

		public GetAppManifestsResponseReader(string encodedString)
			: base(encodedString)
		{
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new GetAppManifestsResponseReader CreateInstance(string encodedString)
		{
			GetAppManifestsResponseReader instance = RootReader.CreateInstance<GetAppManifestsResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new GetAppManifestsResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, GetAppManifestsResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					_OutlookConfigurationResponseMessageReader.Read(reader, obj);
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the dial-plan GUID, the gateway GUID as text and a GroupRecordsBy enum. Other names go
	/// to the base reader.
	/// </summary>
	internal class GetCallSummaryResponseReader : ObjectReader<GetCallSummaryResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;

		public GetCallSummaryResponseReader(string encodedString)
			: base(encodedString)
		{
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new GetCallSummaryResponseReader CreateInstance(string encodedString)
		{
			GetCallSummaryResponseReader instance = RootReader.CreateInstance<GetCallSummaryResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new GetCallSummaryResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, GetCallSummaryResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string value;
					string localName;
					switch (localName = reader.LocalName)
					{
						case "DailPlanGuid":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored = reader.Read();
							value = reader.Value;
							obj.DialPlanGuid = value;
							break;
						case "GatewayGuid":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored2 = reader.Read();
							value = reader.Value;
							obj.GatewayGuid = value;
							break;
						case "GroupRecordsBy":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored3 = reader.Read();
							value = reader.Value;
							// EnumHelper maps the text onto the GroupRecordsBy value. An empty
							// self-closing element skips this and leaves the default.
							obj.GroupRecordsBy = EnumHelper.ParseGroupRecordsBy(value);
							break;
						default:
							_OutlookConfigurationResponseMessageReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads paging and filter settings for call data records: a start and end time, offset, record
	/// count, user DN and filter. Unknown names go to the base reader.
	/// </summary>
	internal class GetCallDataRecordsResponseReader : ObjectReader<GetCallDataRecordsResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;

		public GetCallDataRecordsResponseReader(string encodedString)
			: base(encodedString)
		{
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new GetCallDataRecordsResponseReader CreateInstance(string encodedString)
		{
			GetCallDataRecordsResponseReader instance = RootReader.CreateInstance<GetCallDataRecordsResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new GetCallDataRecordsResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, GetCallDataRecordsResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string value;
					string localName;
					switch (localName = reader.LocalName)
					{
						case "StartDateTime":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored = reader.Read();
							value = reader.Value;
							// XmlConvert.ToDateTime ignores the culture and keeps a UTC value
							// such as "2020-01-01T00:00:00Z" in UTC.
							obj.StartDateTime = XmlConvert.ToDateTime(value,
								XmlDateTimeSerializationMode.RoundtripKind);
							obj.StartDateTimeSpecified = true;
							break;
						case "EndDateTime":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored2 = reader.Read();
							value = reader.Value;
							// With RoundtripKind, a value with an offset such as
							// "2020-01-01T10:00:00+02:00" is converted to local time and marked
							// Local, while one without a zone stays Unspecified.
							obj.EndDateTime = XmlConvert.ToDateTime(value,
								XmlDateTimeSerializationMode.RoundtripKind);
							obj.EndDateTimeSpecified = true;
							break;
						case "Offset":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored3 = reader.Read();
							value = reader.Value;
							// For example, "50" gives Offset 50 and sets OffsetSpecified. A value
							// outside the Int32 range throws before the flag is set.
							obj.Offset = Convert.ToInt32(value);
							obj.OffsetSpecified = true;
							break;
						case "NumberOfRecords":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored4 = reader.Read();
							value = reader.Value;
							// Parsed in the same way as Offset. Only a successful parse marks
							// NumberOfRecordsSpecified.
							obj.NumberOfRecords = Convert.ToInt32(value);
							obj.NumberOfRecordsSpecified = true;
							break;
						case "UserLegacyExchangeDN":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored5 = reader.Read();
							value = reader.Value;
							obj.UserLegacyExchangeDN = value;
							break;
						case "FilterBy":
							if (reader.IsEmptyElement)
							{
								break;
							}
							bool ignored6 = reader.Read();
							value = reader.Value;
							// EnumHelper turns the FilterBy text into its enum value. This field
							// has no Specified flag.
							obj.FilterBy = EnumHelper.ParseFilterBy(value);
							break;
						default:
							_OutlookConfigurationResponseMessageReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}

	/// <summary>
	/// Reads the nested CDRData record and hands every other name to
	/// OutlookConfigurationResponseMessageReader.
	/// </summary>
	internal class CreateCallDataRecordResponseReader : ObjectReader<CreateCallDataRecordResponse>
	{
		private OutlookConfigurationResponseMessageReader _OutlookConfigurationResponseMessageReader;
		private ExchangeCallDataRecordReader _ExchangeCallDataRecordReader;

		public CreateCallDataRecordResponseReader(string encodedString)
			: base(encodedString)
		{
			_OutlookConfigurationResponseMessageReader = OutlookConfigurationResponseMessageReader.CreateInstance(null);
		}

		public static new CreateCallDataRecordResponseReader CreateInstance(string encodedString)
		{
			CreateCallDataRecordResponseReader instance = RootReader.CreateInstance<CreateCallDataRecordResponseReader>(encodedString);
			if (instance == null)
			{
				instance = new CreateCallDataRecordResponseReader(encodedString);
				RootReader.RegisterInstance(instance);
			}
			return instance;
		}

		public override void Read(XmlReader reader, CreateCallDataRecordResponse obj)
		{
			if (ShouldSkipDocumentRootElement(reader))
			{
				SkipCurrentElement(reader);
			}

			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					string localName;
					switch (localName = reader.LocalName)
					{
						case "CDRData":
							// The record is parsed by a CDRData reader over a subtree, and
							// CheckEndOfReadingItemSubtree then checks the reading position before
							// the outer loop advances.
							_ExchangeCallDataRecordReader = ExchangeCallDataRecordReader.CreateInstance("CDRData");
							obj.CDRData = _ExchangeCallDataRecordReader.Read(reader.ReadSubtree());
							CheckEndOfReadingItemSubtree(reader, "CDRData");
							break;
						default:
							_OutlookConfigurationResponseMessageReader.Read(reader, obj);
							break;
					}
				}
				if (ShouldSkipCurrentElement)
				{
					SkipCurrentElement(reader);
				}
			}
			while (AdvanceToNextElementIfExists(reader));
		}
	}
}
