/*
 * Reads XML into data objects for mailbox search scopes, search previews and refiners, mailbox
 * statistics and inbox rules, with one deserializer class per target type. Each class is fetched
 * through a static GetInstance that looks it up in DeserializerCache by type and name, and creates
 * and registers an instance when none is found. ReadContent loops over the reader and switches on
 * each element's or attribute's local name. Scalars come from the following text node and are
 * converted, nested objects go to another cached deserializer over a ReadSubtree reader, and
 * repeated children are collected into arrays. The response-level classes pass any name they do
 * not handle to a shared ResponseMessageDeserializer working on the same object.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace EwsSerialization {

/// <summary>
/// Fills a MailboxSearchScope from its Mailbox and SearchScope text and from a list of
/// ExtendedAttribute children.
/// </summary>
internal class MailboxSearchScopeDeserializer : XmlDeserializer<MailboxSearchScope> {
	/// <summary>
	/// Holds the ExtendedAttribute deserializer last fetched from the cache; it is reassigned on
	/// every ExtendedAttribute child, so it carries no state between reads.
	/// </summary>
	private ExtendedAttributeDeserializer extendedAttributeDeserializer;
	public MailboxSearchScopeDeserializer(string name) : base(name) { }
	/// <summary>
	/// The lookup and the registration are separate calls, so a miss builds a new instance and adds
	/// it to the cache, and later calls with the same name get that instance back. Every class in
	/// this file repeats this pattern.
	/// </summary>
	public static MailboxSearchScopeDeserializer GetInstance(string name) {
		MailboxSearchScopeDeserializer obj = DeserializerCache.Get<MailboxSearchScopeDeserializer>(name);
		if (obj == null) {
			obj = new MailboxSearchScopeDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	/// <summary>
	/// Copies values onto the caller's object instead of creating one. Properties whose elements
	/// are absent or empty keep whatever value they had before the call.
	/// </summary>
	public override void ReadContent(XmlReader reader, MailboxSearchScope data) {
		// The first step depends on the base class check, so the loop may start on the node the
		// caller left or on the one after it.
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			// Only elements and attributes are matched by name; text, whitespace and end tags fall
			// through to the advance step below.
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "Mailbox":
						// A self-closing element such as <Mailbox/> has no text child, so the
						// property is left unchanged.
						if (reader.IsEmptyElement) break;
						// Read moves from the start tag to its first child. For
						// <Mailbox>a</Mailbox> that is the text node, whose Value is "a". For
						// <Mailbox></Mailbox> it is the end tag, whose Value is the empty string.
						reader.Read();
						string Mailbox = reader.Value;
						data.Mailbox = Mailbox;
						break;

					case "SearchScope":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string SearchScope = reader.Value;
						// The raw text is turned into the enumeration by the helper, not by
						// Enum.Parse, so the accepted spellings are whatever
						// MailboxSearchLocationHelper maps.
						data.SearchScope = MailboxSearchLocationHelper.Parse(SearchScope);
						break;

					case "ExtendedAttributes":
						// ReadSubtree gives a reader limited to this element and its descendants,
						// so the inner loop cannot wander past the closing ExtendedAttributes tag.
						XmlReader subtreeReader = reader.ReadSubtree();
						List<ExtendedAttribute> list = new List<ExtendedAttribute>();
						while (IsInsideSubtree(subtreeReader)) {
							while (true) {
								// Only children with the local name ExtendedAttribute become
								// entries; any other child is passed over by the Advance that
								// follows.
								if (reader.NodeType == XmlNodeType.Element && subtreeReader.LocalName == "ExtendedAttribute") {
									extendedAttributeDeserializer = ExtendedAttributeDeserializer.GetInstance("ExtendedAttribute");
									// Each entry is parsed from its own nested subtree, so the
									// child deserializer sees just one ExtendedAttribute element.
									list.Add(extendedAttributeDeserializer.Deserialize(subtreeReader.ReadSubtree()));
									SkipElementEnd(reader, "ExtendedAttribute");
								}
								break;
							}
							Advance(subtreeReader);
						}
						// The array is assigned even when the container had no matching children,
						// which gives an empty array rather than leaving the property as it was.
						data.ExtendedAttributes = list.ToArray();
						break;
				}
			}
			// The loop has no exit other than the HasMoreContent check below, so an exception from
			// any conversion or helper ends the whole read and leaves the object partly filled.
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills an ExtendedAttribute from two plain strings, Name and Value, with no conversion.
/// </summary>
internal class ExtendedAttributeDeserializer : XmlDeserializer<ExtendedAttribute> {
	public ExtendedAttributeDeserializer(string name) : base(name) { }
	public static ExtendedAttributeDeserializer GetInstance(string name) {
		ExtendedAttributeDeserializer obj = DeserializerCache.Get<ExtendedAttributeDeserializer>(name);
		if (obj == null) {
			obj = new ExtendedAttributeDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	/// <summary>
	/// Same loop as the other classes; an element with no text sets Name or Value to the empty
	/// string, while a self-closing one leaves it untouched.
	/// </summary>
	public override void ReadContent(XmlReader reader, ExtendedAttribute data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "Name":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Name = reader.Value;
						data.Name = Name;
						break;

					case "Value":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Value = reader.Value;
						data.Value = Value;
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills keyword statistics: the keyword text, a 32-bit hit count and a 64-bit size.
/// </summary>
internal class KeywordStatisticsSearchResultDeserializer : XmlDeserializer<KeywordStatisticsSearchResult> {
	public KeywordStatisticsSearchResultDeserializer(string name) : base(name) { }
	public static KeywordStatisticsSearchResultDeserializer GetInstance(string name) {
		KeywordStatisticsSearchResultDeserializer obj = DeserializerCache.Get<KeywordStatisticsSearchResultDeserializer>(name);
		if (obj == null) {
			obj = new KeywordStatisticsSearchResultDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, KeywordStatisticsSearchResult data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "Keyword":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Keyword = reader.Value;
						data.Keyword = Keyword;
						break;

					case "ItemHits":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string ItemHits = reader.Value;
						// Convert.ToInt32 parses with the current culture. "42" gives 42, an empty
						// element body throws FormatException, and "3000000000" throws
						// OverflowException because it exceeds Int32.MaxValue.
						data.ItemHits = Convert.ToInt32(ItemHits);
						break;

					case "Size":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Size = reader.Value;
						// Size is parsed as Int64, so values above about 2.1 billion bytes fit.
						// Unlike in SearchPreviewItem, there is no Specified flag here.
						data.Size = Convert.ToInt64(Size);
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills a search preview item: nested ids and mailbox through other deserializers, three recipient
/// lists, plain strings, and typed values that raise a matching Specified flag.
/// </summary>
internal class SearchPreviewItemDeserializer : XmlDeserializer<SearchPreviewItem> {
	/// <summary>
	/// One field serves both Id and ParentId. Each use fetches the cached instance under that
	/// element's own name, so after a read the field holds whichever was fetched last.
	/// </summary>
	private ItemIdDeserializer itemIdDeserializer;
	private PreviewItemMailboxDeserializer previewItemMailboxDeserializer;
	private ExtendedPropertiesDeserializer extendedPropertiesDeserializer;
	public SearchPreviewItemDeserializer(string name) : base(name) { }
	public static SearchPreviewItemDeserializer GetInstance(string name) {
		SearchPreviewItemDeserializer obj = DeserializerCache.Get<SearchPreviewItemDeserializer>(name);
		if (obj == null) {
			obj = new SearchPreviewItemDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, SearchPreviewItem data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "Id":
						// Each nested object follows the same three steps: fetch the cached
						// deserializer under the element's name, deserialize a subtree limited to
						// this element, then call SkipElementEnd with that same name.
						itemIdDeserializer = ItemIdDeserializer.GetInstance("Id");
						data.Id = itemIdDeserializer.Deserialize(reader.ReadSubtree());
						SkipElementEnd(reader, "Id");
						break;

					case "Mailbox":
						previewItemMailboxDeserializer = PreviewItemMailboxDeserializer.GetInstance("Mailbox");
						data.Mailbox = previewItemMailboxDeserializer.Deserialize(reader.ReadSubtree());
						SkipElementEnd(reader, "Mailbox");
						break;

					case "ParentId":
						// ParentId has the same shape as Id, so it reuses ItemIdDeserializer but
						// is cached under the name ParentId, which makes it a separate cache entry
						// from the Id one.
						itemIdDeserializer = ItemIdDeserializer.GetInstance("ParentId");
						data.ParentId = itemIdDeserializer.Deserialize(reader.ReadSubtree());
						SkipElementEnd(reader, "ParentId");
						break;

					case "ItemClass":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string ItemClass = reader.Value;
						data.ItemClass = ItemClass;
						break;

					case "UniqueHash":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string UniqueHash = reader.Value;
						data.UniqueHash = UniqueHash;
						break;

					case "SortValue":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string SortValue = reader.Value;
						data.SortValue = SortValue;
						break;

					case "OwaLink":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string OwaLink = reader.Value;
						data.OwaLink = OwaLink;
						break;

					case "Sender":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Sender = reader.Value;
						data.Sender = Sender;
						break;

					// Recipients are stored as bare strings taken from SmtpAddress children, not
					// as mailbox objects. A ToRecipients element with no such children yields an
					// empty array.
					case "ToRecipients":
						XmlReader subtreeReader = reader.ReadSubtree();
						List<string> list = new List<string>();
						while (IsInsideSubtree(subtreeReader)) {
							while (true) {
								if (reader.NodeType == XmlNodeType.Element && subtreeReader.LocalName == "SmtpAddress") {
									// Read steps from the SmtpAddress start tag to its text, so
									// the value added is the address text. For an empty
									// SmtpAddress element it is the empty string or whatever node
									// comes next.
									subtreeReader.Read();
									string SmtpAddress = subtreeReader.Value;
									list.Add(SmtpAddress);
								}
								break;
							}
							Advance(subtreeReader);
						}
						data.ToRecipients = list.ToArray();
						break;

					// Same collection steps as ToRecipients, with separately named locals because
					// every case shares the switch's scope.
					case "CcRecipients":
						XmlReader subtreeReader1 = reader.ReadSubtree();
						List<string> list1 = new List<string>();
						while (IsInsideSubtree(subtreeReader1)) {
							while (true) {
								if (reader.NodeType == XmlNodeType.Element && subtreeReader1.LocalName == "SmtpAddress") {
									subtreeReader1.Read();
									string SmtpAddress1 = subtreeReader1.Value;
									list1.Add(SmtpAddress1);
								}
								break;
							}
							Advance(subtreeReader1);
						}
						data.CcRecipients = list1.ToArray();
						break;

					// Same again for Bcc; the three blocks differ only in the property that
					// receives the array.
					case "BccRecipients":
						XmlReader subtreeReader2 = reader.ReadSubtree();
						List<string> list2 = new List<string>();
						while (IsInsideSubtree(subtreeReader2)) {
							while (true) {
								if (reader.NodeType == XmlNodeType.Element && subtreeReader2.LocalName == "SmtpAddress") {
									subtreeReader2.Read();
									string SmtpAddress2 = subtreeReader2.Value;
									list2.Add(SmtpAddress2);
								}
								break;
							}
							Advance(subtreeReader2);
						}
						data.BccRecipients = list2.ToArray();
						break;

					// Convert.ToDateTime parses with the current thread culture.
					// CreatedTimeSpecified becomes true only after a successful parse, so an empty
					// element leaves both the time and the flag unchanged.
					case "CreatedTime":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string CreatedTime = reader.Value;
						data.CreatedTime = Convert.ToDateTime(CreatedTime);
						data.CreatedTimeSpecified = true;
						break;

					case "ReceivedTime":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string ReceivedTime = reader.Value;
						// Same pattern as CreatedTime: the flag is set after the value, so a
						// FormatException from the parse leaves ReceivedTimeSpecified false.
						data.ReceivedTime = Convert.ToDateTime(ReceivedTime);
						data.ReceivedTimeSpecified = true;
						break;

					case "SentTime":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string SentTime = reader.Value;
						data.SentTime = Convert.ToDateTime(SentTime);
						data.SentTimeSpecified = true;
						break;

					case "Subject":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Subject = reader.Value;
						data.Subject = Subject;
						break;

					// For example, <Size>2048</Size> sets Size to 2048 and SizeSpecified to true.
					// A missing Size element leaves the flag false, so a stored zero can be told
					// apart from a value never sent.
					case "Size":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Size = reader.Value;
						data.Size = Convert.ToInt64(Size);
						data.SizeSpecified = true;
						break;

					case "Preview":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Preview = reader.Value;
						data.Preview = Preview;
						break;

					case "Importance":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Importance = reader.Value;
						// ImportanceHelper maps the text to the enumeration; ImportanceSpecified
						// is set only once that call returns.
						data.Importance = ImportanceHelper.Parse(Importance);
						data.ImportanceSpecified = true;
						break;

					case "Read":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Read = reader.Value;
						// Convert.ToBoolean ignores case and surrounding whitespace, so "true" and
						// "False" both parse, but "1" or "0" throws FormatException.
						data.Read = Convert.ToBoolean(Read);
						data.ReadSpecified = true;
						break;

					case "HasAttachment":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string HasAttachment = reader.Value;
						data.HasAttachment = Convert.ToBoolean(HasAttachment);
						data.HasAttachmentSpecified = true;
						break;

					// The whole ExtendedProperties element goes to one nested deserializer, which
					// produces the property's value in a single call rather than through a list
					// built here.
					case "ExtendedProperties":
						extendedPropertiesDeserializer = ExtendedPropertiesDeserializer.GetInstance("ExtendedProperties");
						data.ExtendedProperties = extendedPropertiesDeserializer.Deserialize(reader.ReadSubtree());
						SkipElementEnd(reader, "ExtendedProperties");
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills the mailbox reference of a preview item from two strings, the mailbox id and the primary
/// SMTP address.
/// </summary>
internal class PreviewItemMailboxDeserializer : XmlDeserializer<PreviewItemMailbox> {
	public PreviewItemMailboxDeserializer(string name) : base(name) { }
	public static PreviewItemMailboxDeserializer GetInstance(string name) {
		PreviewItemMailboxDeserializer obj = DeserializerCache.Get<PreviewItemMailboxDeserializer>(name);
		if (obj == null) {
			obj = new PreviewItemMailboxDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, PreviewItemMailbox data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "MailboxId":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string MailboxId = reader.Value;
						data.MailboxId = MailboxId;
						break;

					case "PrimarySmtpAddress":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string PrimarySmtpAddress = reader.Value;
						data.PrimarySmtpAddress = PrimarySmtpAddress;
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills one refiner entry: name, value and token as strings, and Count as a 64-bit integer.
/// </summary>
internal class SearchRefinerItemDeserializer : XmlDeserializer<SearchRefinerItem> {
	public SearchRefinerItemDeserializer(string name) : base(name) { }
	public static SearchRefinerItemDeserializer GetInstance(string name) {
		SearchRefinerItemDeserializer obj = DeserializerCache.Get<SearchRefinerItemDeserializer>(name);
		if (obj == null) {
			obj = new SearchRefinerItemDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, SearchRefinerItem data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "Name":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Name = reader.Value;
						data.Name = Name;
						break;

					case "Value":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Value = reader.Value;
						data.Value = Value;
						break;

					case "Count":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Count = reader.Value;
						// Count uses Int64, so "5000000000" parses; a non-numeric value throws
						// FormatException and stops the read.
						data.Count = Convert.ToInt64(Count);
						break;

					case "Token":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Token = reader.Value;
						data.Token = Token;
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills per-mailbox statistics. Both ItemCount and Size are 64-bit, and neither has a Specified
/// flag, so an absent element cannot be told apart from a default value.
/// </summary>
internal class MailboxStatisticsItemDeserializer : XmlDeserializer<MailboxStatisticsItem> {
	public MailboxStatisticsItemDeserializer(string name) : base(name) { }
	public static MailboxStatisticsItemDeserializer GetInstance(string name) {
		MailboxStatisticsItemDeserializer obj = DeserializerCache.Get<MailboxStatisticsItemDeserializer>(name);
		if (obj == null) {
			obj = new MailboxStatisticsItemDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, MailboxStatisticsItem data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "MailboxId":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string MailboxId = reader.Value;
						data.MailboxId = MailboxId;
						break;

					case "DisplayName":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string DisplayName = reader.Value;
						data.DisplayName = DisplayName;
						break;

					case "ItemCount":
						if (reader.IsEmptyElement) break;
						// With <ItemCount>17</ItemCount>, Read reaches the text "17" and
						// Convert.ToInt64 stores 17.
						reader.Read();
						string ItemCount = reader.Value;
						data.ItemCount = Convert.ToInt64(ItemCount);
						break;

					case "Size":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string Size = reader.Value;
						data.Size = Convert.ToInt64(Size);
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills the searchable-mailboxes response: two lists of nested objects, with any other name passed
/// to the shared response-message reader.
/// </summary>
internal class GetSearchableMailboxesResponseDeserializer : XmlDeserializer<GetSearchableMailboxesResponse> {
	private ResponseMessageDeserializer responseMessageDeserializer;
	private SearchableMailboxDeserializer searchableMailboxDeserializer;
	private FailedSearchMailboxDeserializer failedSearchMailboxDeserializer;
	/// <summary>
	/// The shared ResponseMessageDeserializer is fetched once per instance, under a null name,
	/// rather than on each use as the nested deserializers are.
	/// </summary>
	public GetSearchableMailboxesResponseDeserializer(string name) : base(name) {
		responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
	}
	public static GetSearchableMailboxesResponseDeserializer GetInstance(string name) {
		GetSearchableMailboxesResponseDeserializer obj = DeserializerCache.Get<GetSearchableMailboxesResponseDeserializer>(name);
		if (obj == null) {
			obj = new GetSearchableMailboxesResponseDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, GetSearchableMailboxesResponse data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "SearchableMailboxes":
						XmlReader subtreeReader = reader.ReadSubtree();
						List<SearchableMailbox> list = new List<SearchableMailbox>();
						while (IsInsideSubtree(subtreeReader)) {
							while (true) {
								// Only SearchableMailbox children are parsed into entries; each
								// gets its own nested subtree reader.
								if (reader.NodeType == XmlNodeType.Element && subtreeReader.LocalName == "SearchableMailbox") {
									searchableMailboxDeserializer = SearchableMailboxDeserializer.GetInstance("SearchableMailbox");
									list.Add(searchableMailboxDeserializer.Deserialize(subtreeReader.ReadSubtree()));
									SkipElementEnd(reader, "SearchableMailbox");
								}
								break;
							}
							Advance(subtreeReader);
						}
						data.SearchableMailboxes = list.ToArray();
						break;

					case "FailedMailboxes":
						XmlReader subtreeReader1 = reader.ReadSubtree();
						List<FailedSearchMailbox> list1 = new List<FailedSearchMailbox>();
						while (IsInsideSubtree(subtreeReader1)) {
							while (true) {
								// Entries of FailedMailboxes are elements named FailedMailbox, so
								// the child name differs from the container's plural.
								if (reader.NodeType == XmlNodeType.Element && subtreeReader1.LocalName == "FailedMailbox") {
									failedSearchMailboxDeserializer = FailedSearchMailboxDeserializer.GetInstance("FailedMailbox");
									list1.Add(failedSearchMailboxDeserializer.Deserialize(subtreeReader1.ReadSubtree()));
									SkipElementEnd(reader, "FailedMailbox");
								}
								break;
							}
							Advance(subtreeReader1);
						}
						data.FailedMailboxes = list1.ToArray();
						break;

					// Any element or attribute not matched above goes to the base response
					// deserializer with the same reader and the same object. That is how fields
					// common to all responses get filled, and this type must be acceptable where
					// that class expects its own data type.
					default:
						responseMessageDeserializer.ReadContent(reader, data);
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills a statistics response holding a single nested search result; every other name is handled
/// by the shared response-message reader.
/// </summary>
internal class MailboxStatisticsResponseDeserializer : XmlDeserializer<MailboxStatisticsResponse> {
	private ResponseMessageDeserializer responseMessageDeserializer;
	private MailboxStatisticsSearchResultDeserializer mailboxStatisticsSearchResultDeserializer;
	public MailboxStatisticsResponseDeserializer(string name) : base(name) {
		responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
	}
	public static MailboxStatisticsResponseDeserializer GetInstance(string name) {
		MailboxStatisticsResponseDeserializer obj = DeserializerCache.Get<MailboxStatisticsResponseDeserializer>(name);
		if (obj == null) {
			obj = new MailboxStatisticsResponseDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, MailboxStatisticsResponse data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					// Unlike the list containers, this element maps to one object, so a repeated
					// MailboxStatisticsSearchResult would overwrite the earlier one.
					case "MailboxStatisticsSearchResult":
						mailboxStatisticsSearchResultDeserializer = MailboxStatisticsSearchResultDeserializer.GetInstance("MailboxStatisticsSearchResult");
						data.MailboxStatisticsSearchResult = mailboxStatisticsSearchResultDeserializer.Deserialize(reader.ReadSubtree());
						SkipElementEnd(reader, "MailboxStatisticsSearchResult");
						break;

					default:
						responseMessageDeserializer.ReadContent(reader, data);
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills a statistics search result from one UserMailbox and one KeywordStatisticsSearchResult,
/// both through nested cached deserializers.
/// </summary>
internal class MailboxStatisticsSearchResultDeserializer : XmlDeserializer<MailboxStatisticsSearchResult> {
	private UserMailboxDeserializer userMailboxDeserializer;
	private KeywordStatisticsSearchResultDeserializer keywordStatisticsSearchResultDeserializer;
	public MailboxStatisticsSearchResultDeserializer(string name) : base(name) { }
	public static MailboxStatisticsSearchResultDeserializer GetInstance(string name) {
		MailboxStatisticsSearchResultDeserializer obj = DeserializerCache.Get<MailboxStatisticsSearchResultDeserializer>(name);
		if (obj == null) {
			obj = new MailboxStatisticsSearchResultDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, MailboxStatisticsSearchResult data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "UserMailbox":
						userMailboxDeserializer = UserMailboxDeserializer.GetInstance("UserMailbox");
						data.UserMailbox = userMailboxDeserializer.Deserialize(reader.ReadSubtree());
						SkipElementEnd(reader, "UserMailbox");
						break;

					case "KeywordStatisticsSearchResult":
						// Cached under the element name, which equals the class's data type name,
						// so other callers using the same name get this same instance.
						keywordStatisticsSearchResultDeserializer = KeywordStatisticsSearchResultDeserializer.GetInstance("KeywordStatisticsSearchResult");
						data.KeywordStatisticsSearchResult = keywordStatisticsSearchResultDeserializer.Deserialize(reader.ReadSubtree());
						SkipElementEnd(reader, "KeywordStatisticsSearchResult");
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Reads UserMailbox values with ReadContentAs calls at the reader's current position instead of
/// stepping to a child text node, unlike the other classes here.
/// </summary>
internal class UserMailboxDeserializer : XmlDeserializer<UserMailbox> {
	public UserMailboxDeserializer(string name) : base(name) { }
	public static UserMailboxDeserializer GetInstance(string name) {
		UserMailboxDeserializer obj = DeserializerCache.Get<UserMailboxDeserializer>(name);
		if (obj == null) {
			obj = new UserMailboxDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, UserMailbox data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "Id":
						// ReadContentAsString returns the text at the current position, which
						// suits an attribute node matched by the Attribute test above.
						data.Id = reader.ReadContentAsString();
						break;

					case "IsArchive":
						// ReadContentAsBoolean follows XML Schema rules, so "true", "false", "1"
						// and "0" are accepted, and other text throws a FormatException.
						data.IsArchive = reader.ReadContentAsBoolean();
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills the rule-update response: a list of rule operation errors, with every other name passed to
/// the shared response-message reader.
/// </summary>
internal class UpdateInboxRulesResponseDeserializer : XmlDeserializer<UpdateInboxRulesResponse> {
	private ResponseMessageDeserializer responseMessageDeserializer;
	private RuleOperationErrorDeserializer ruleOperationErrorDeserializer;
	public UpdateInboxRulesResponseDeserializer(string name) : base(name) {
		responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
	}
	public static UpdateInboxRulesResponseDeserializer GetInstance(string name) {
		UpdateInboxRulesResponseDeserializer obj = DeserializerCache.Get<UpdateInboxRulesResponseDeserializer>(name);
		if (obj == null) {
			obj = new UpdateInboxRulesResponseDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, UpdateInboxRulesResponse data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				// Written as if/else instead of a switch; with a single named case and a fallback,
				// the behaviour matches the switch-with-default form in the sibling response
				// classes.
				if (reader.LocalName == "RuleOperationErrors") {
					XmlReader subtreeReader = reader.ReadSubtree();
					List<RuleOperationError> list = new List<RuleOperationError>();
					while (IsInsideSubtree(subtreeReader)) {
						while (true) {
							// Each RuleOperationError child is parsed in its own subtree; other
							// names inside the container add nothing.
							if (reader.NodeType == XmlNodeType.Element && subtreeReader.LocalName == "RuleOperationError") {
								ruleOperationErrorDeserializer = RuleOperationErrorDeserializer.GetInstance("RuleOperationError");
								list.Add(ruleOperationErrorDeserializer.Deserialize(subtreeReader.ReadSubtree()));
								SkipElementEnd(reader, "RuleOperationError");
							}
							break;
						}
						Advance(subtreeReader);
					}
					// An empty RuleOperationErrors element still yields an empty array, while a
					// response without the element leaves the property unchanged.
					data.RuleOperationErrors = list.ToArray();
				} else {
					responseMessageDeserializer.ReadContent(reader, data);
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills one failed rule operation: the index of the operation and the validation errors reported
/// for it.
/// </summary>
internal class RuleOperationErrorDeserializer : XmlDeserializer<RuleOperationError> {
	private RuleValidationErrorDeserializer ruleValidationErrorDeserializer;
	public RuleOperationErrorDeserializer(string name) : base(name) { }
	public static RuleOperationErrorDeserializer GetInstance(string name) {
		RuleOperationErrorDeserializer obj = DeserializerCache.Get<RuleOperationErrorDeserializer>(name);
		if (obj == null) {
			obj = new RuleOperationErrorDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, RuleOperationError data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "OperationIndex":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string OperationIndex = reader.Value;
						// OperationIndex is parsed as Int32; an empty element body throws
						// FormatException and aborts the read.
						data.OperationIndex = Convert.ToInt32(OperationIndex);
						break;

					case "ValidationErrors":
						XmlReader subtreeReader = reader.ReadSubtree();
						List<RuleValidationError> list = new List<RuleValidationError>();
						while (IsInsideSubtree(subtreeReader)) {
							while (true) {
								// Entries inside ValidationErrors are elements named Error, and
								// the nested deserializer is cached under that short name.
								if (reader.NodeType == XmlNodeType.Element && subtreeReader.LocalName == "Error") {
									ruleValidationErrorDeserializer = RuleValidationErrorDeserializer.GetInstance("Error");
									list.Add(ruleValidationErrorDeserializer.Deserialize(subtreeReader.ReadSubtree()));
									SkipElementEnd(reader, "Error");
								}
								break;
							}
							Advance(subtreeReader);
						}
						data.ValidationErrors = list.ToArray();
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills one validation error: the field and error code as enumerations via helpers, plus message
/// and value as plain strings.
/// </summary>
internal class RuleValidationErrorDeserializer : XmlDeserializer<RuleValidationError> {
	public RuleValidationErrorDeserializer(string name) : base(name) { }
	public static RuleValidationErrorDeserializer GetInstance(string name) {
		RuleValidationErrorDeserializer obj = DeserializerCache.Get<RuleValidationErrorDeserializer>(name);
		if (obj == null) {
			obj = new RuleValidationErrorDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, RuleValidationError data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "FieldURI":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string FieldURI = reader.Value;
						// The element is FieldURI but the property is FieldUri; RuleFieldUriHelper
						// turns the text into the enumeration value.
						data.FieldUri = RuleFieldUriHelper.Parse(FieldURI);
						break;

					case "ErrorCode":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string ErrorCode = reader.Value;
						// ErrorCode goes through its own helper, so any text that helper rejects
						// ends the read with whatever exception it throws.
						data.ErrorCode = RuleValidationErrorCodeHelper.Parse(ErrorCode);
						break;

					case "ErrorMessage":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string ErrorMessage = reader.Value;
						data.ErrorMessage = ErrorMessage;
						break;

					case "FieldValue":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string FieldValue = reader.Value;
						data.FieldValue = FieldValue;
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

/// <summary>
/// Fills the get-rules response: a boolean with a Specified flag, a list of rules, and common
/// response fields from the shared reader.
/// </summary>
internal class GetInboxRulesResponseDeserializer : XmlDeserializer<GetInboxRulesResponse> {
	private ResponseMessageDeserializer responseMessageDeserializer;
	private InboxRuleDeserializer inboxRuleDeserializer;
	public GetInboxRulesResponseDeserializer(string name) : base(name) {
		responseMessageDeserializer = ResponseMessageDeserializer.GetInstance(null);
	}
	public static GetInboxRulesResponseDeserializer GetInstance(string name) {
		GetInboxRulesResponseDeserializer obj = DeserializerCache.Get<GetInboxRulesResponseDeserializer>(name);
		if (obj == null) {
			obj = new GetInboxRulesResponseDeserializer(name);
			DeserializerCache.Add(obj);
		}
		return obj;
	}
	public override void ReadContent(XmlReader reader, GetInboxRulesResponse data) {
		if (ShouldReadFirst(reader)) {
			Advance(reader);
		}
		while (true) {
			if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
				switch (reader.LocalName) {
					case "OutlookRuleBlobExists":
						if (reader.IsEmptyElement) break;
						reader.Read();
						string OutlookRuleBlobExists = reader.Value;
						// OutlookRuleBlobExistsSpecified becomes true only after a successful
						// Convert.ToBoolean, so an empty element leaves it false.
						data.OutlookRuleBlobExists = Convert.ToBoolean(OutlookRuleBlobExists);
						data.OutlookRuleBlobExistsSpecified = true;
						break;

					case "InboxRules":
						XmlReader subtreeReader = reader.ReadSubtree();
						List<InboxRule> list = new List<InboxRule>();
						while (IsInsideSubtree(subtreeReader)) {
							while (true) {
								// Rules inside InboxRules are elements named Rule, each passed in
								// its own subtree to the cached InboxRuleDeserializer.
								if (reader.NodeType == XmlNodeType.Element && subtreeReader.LocalName == "Rule") {
									inboxRuleDeserializer = InboxRuleDeserializer.GetInstance("Rule");
									list.Add(inboxRuleDeserializer.Deserialize(subtreeReader.ReadSubtree()));
									SkipElementEnd(reader, "Rule");
								}
								break;
							}
							Advance(subtreeReader);
						}
						data.InboxRules = list.ToArray();
						break;

					// Names other than the two above, including those of the common response
					// fields, are handled by the shared response-message deserializer on the same
					// object.
					default:
						responseMessageDeserializer.ReadContent(reader, data);
						break;
				}
			}
			if (ShouldAdvance) {
				Advance(reader);
			}
			if (HasMoreContent(reader) == false) {
				break;
			}
		}
	}
}

}
