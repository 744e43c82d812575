//-----------------------------------------------------------
//  THIS FILE WAS AUTOMATICALLY GENERATED
//-----------------------------------------------------------
using System;
using System.Collections.Generic;
using System.Xml;

using Rebex.Net;

namespace Rebex.Net.Services
{
	/// <summary>
	/// A structure representing <see cref="MailboxData"/> object.
	/// </summary>
	internal class MailboxDataValueNode : global::Rebex.Net.Services.XmlValueNode<MailboxData>
	{
		/// <summary>
		/// Holds the Email reader most recently obtained in ReadValue. It is reassigned from
		/// CreateInstance on each Email element rather than set in the constructor.
		/// </summary>
		private EmailAddressValueNode emailNode;

		/// <summary>
		/// Returns the node Cache already holds for tagName when there is one. Otherwise it builds
		/// a new node, registers it with Cache and returns it.
		/// </summary>
		public static MailboxDataValueNode CreateInstance(String tagName)
		{
			var node = Cache.GetCachedNode<MailboxDataValueNode>(tagName);
			if (node != null)
			{
				return node;
			}
			node = new MailboxDataValueNode(tagName);
			Cache.CacheNode(node);
			return node;
		}

		public MailboxDataValueNode(System.String elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Fills the caller's MailboxData in place. Each element or attribute the reader stops at
		/// is matched by local name, and names other than Email, AttendeeType and ExcludeConflicts
		/// are passed over. The loop runs until MoveToNextElement returns false.
		/// </summary>
		public override void ReadValue(System.Xml.XmlReader reader, MailboxData value)
		{
			if (JumpToContent(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "Email":
							{
								// The nested reader gets a subtree reader limited to the Email
								// element and its descendants, so it cannot consume the siblings
								// of Email. SkipSubTree then moves the outer reader on by name.
								emailNode = EmailAddressValueNode.CreateInstance("Email");
								value.Email = emailNode.GetValue(reader.ReadSubtree());
								SkipSubTree(reader, "Email");
								break;
							}
						case "AttendeeType":
							{
								// A self-closing AttendeeType element has no text node, so the
								// property keeps whatever value it had. Otherwise Read steps onto
								// the first child, and that child's Value is handed to the
								// converter.
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.AttendeeType = MeetingAttendeeTypeConverter.Parse(str);
									}
								}
								break;
							}
						case "ExcludeConflicts":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										// Convert.ToBoolean accepts only "true" or "false" in any
										// letter case, with surrounding white space, and "1"
										// throws FormatException. For example, the text "True"
										// sets ExcludeConflicts to true and then marks it
										// specified.
										value.ExcludeConflicts = System.Convert.ToBoolean(str);
										// The Specified flag is set only after the conversion
										// succeeds, so an empty or unparsable element leaves it
										// untouched.
										value.ExcludeConflictsSpecified = true;
									}
								}
								break;
							}
					}
				}
				if (AdvancePending)
					Advance(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// A structure representing <see cref="StreamingSubscriptionRequest"/> object.
	/// </summary>
	internal class StreamingSubscriptionRequestValueNode : global::Rebex.Net.Services.XmlValueNode<StreamingSubscriptionRequest>
	{
		/// <summary>
		/// Like the other nested node fields, these hold whichever folder id reader was obtained
		/// last. Each is reassigned for every matching child.
		/// </summary>
		private DistinguishedFolderIdValueNode distinguishedFolderIdNode;
		private FolderIdValueNode folderIdNode;

		public static StreamingSubscriptionRequestValueNode CreateInstance(String tagName)
		{
			var node = Cache.GetCachedNode<StreamingSubscriptionRequestValueNode>(tagName);
			if (node != null)
			{
				return node;
			}
			node = new StreamingSubscriptionRequestValueNode(tagName);
			Cache.CacheNode(node);
			return node;
		}

		public StreamingSubscriptionRequestValueNode(System.String elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Reads the subscription fields of a streaming request. Unlike
		/// SubscriptionRequestValueNode, this reader has no Watermark case, so a Watermark element
		/// is passed over.
		/// </summary>
		public override void ReadValue(System.Xml.XmlReader reader, StreamingSubscriptionRequest value)
		{
			if (JumpToContent(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderIds":
							{
								// FolderIds children are read through a subtree reader.
								// DistinguishedFolderId and FolderId entries go into one
								// BaseFolderId list in document order, and child names other than
								// these two add nothing.
								var tReader = reader.ReadSubtree();
								var list = new List<BaseFolderId>();
								while (MoveToNextNode(tReader))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (tReader.LocalName)
										{
											case "DistinguishedFolderId":
												{
													distinguishedFolderIdNode = DistinguishedFolderIdValueNode.CreateInstance("DistinguishedFolderId");
													list.Add(distinguishedFolderIdNode.GetValue(tReader.ReadSubtree()));
													SkipSubTree(reader, "DistinguishedFolderId");
													break;
												}
											case "FolderId":
												{
													folderIdNode = FolderIdValueNode.CreateInstance("FolderId");
													list.Add(folderIdNode.GetValue(tReader.ReadSubtree()));
													SkipSubTree(reader, "FolderId");
													break;
												}
										}
									}
									Advance(tReader);
								}
								// The array is assigned even when no child matched, so a FolderIds
								// element with no recognised children yields an empty array rather
								// than leaving the property unset.
								value.FolderIds = list.ToArray();
								break;
							}
						case "EventTypes":
							{
								var tReader = reader.ReadSubtree();
								var list = new List<EventType>();
								while (MoveToNextNode(tReader))
								{
									// The first child node value of each EventType child goes
									// through EventTypeConverter.Parse. For example, two EventType
									// children give a two-element array in the same order.
									if (reader.NodeType == System.Xml.XmlNodeType.Element) if (tReader.LocalName == "EventType")
									{
										tReader.Read();
										String str = tReader.Value;
										list.Add(EventTypeConverter.Parse(str));
									}
									Advance(tReader);
								}
								value.EventTypes = list.ToArray();
								break;
							}
						case "SubscribeToAllFolders":
							{
								// ReadContentAsBoolean reads the attribute with XML rules, so
								// "1", "0", "true" and "false" are accepted, unlike
								// Convert.ToBoolean elsewhere in this file.
								value.SubscribeToAllFolders = reader.ReadContentAsBoolean();
								// The flag is set only if ReadContentAsBoolean returned without
								// throwing.
								value.SubscribeToAllFoldersSpecified = true;
								break;
							}
					}
				}
				if (AdvancePending)
					Advance(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// A structure representing <see cref="SubscriptionRequest"/> object.
	/// </summary>
	internal class SubscriptionRequestValueNode : XmlValueNode
	{
		/// <summary>
		/// These are folder id readers obtained per child, as in
		/// StreamingSubscriptionRequestValueNode.
		/// </summary>
		private DistinguishedFolderIdValueNode distinguishedFolderIdNode;
		private FolderIdValueNode folderIdNode;

		public static SubscriptionRequestValueNode CreateInstance(String tagName)
		{
			var node = Cache.GetCachedNode<SubscriptionRequestValueNode>(tagName);
			if (node != null)
			{
				return node;
			}
			node = new SubscriptionRequestValueNode(tagName);
			Cache.CacheNode(node);
			return node;
		}

		/// <summary>
		/// This class derives from the non-generic XmlValueNode and overrides no ReadValue. The
		/// Pull and Push readers use it through ReadSubscriptionValue, passing in their own request
		/// objects as SubscriptionRequest.
		/// </summary>
		public SubscriptionRequestValueNode(System.String elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// Called once per element by the derived readers, so it reads only the element at the
		/// current position and leaves the following siblings to the caller.
		/// </summary>
		public void ReadSubscriptionValue(System.Xml.XmlReader reader, SubscriptionRequest value)
		{
			// Uses the same loop as the generic readers, matching element and attribute names
			// until MoveToNextElement returns false. It fills FolderIds, EventTypes, Watermark and
			// SubscribeToAllFolders on the object passed in.
			if (JumpToContent(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FolderIds":
							{
								var tReader = reader.ReadSubtree();
								var list = new List<BaseFolderId>();
								while (MoveToNextNode(tReader))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (tReader.LocalName)
										{
											case "DistinguishedFolderId":
												{
													distinguishedFolderIdNode = DistinguishedFolderIdValueNode.CreateInstance("DistinguishedFolderId");
													list.Add(distinguishedFolderIdNode.GetValue(tReader.ReadSubtree()));
													SkipSubTree(reader, "DistinguishedFolderId");
													break;
												}
											case "FolderId":
												{
													folderIdNode = FolderIdValueNode.CreateInstance("FolderId");
													list.Add(folderIdNode.GetValue(tReader.ReadSubtree()));
													SkipSubTree(reader, "FolderId");
													break;
												}
										}
									}
									Advance(tReader);
								}
								value.FolderIds = list.ToArray();
								break;
							}
						case "EventTypes":
							{
								var tReader = reader.ReadSubtree();
								var list = new List<EventType>();
								while (MoveToNextNode(tReader))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element) if (tReader.LocalName == "EventType")
									{
										tReader.Read();
										String str = tReader.Value;
										list.Add(EventTypeConverter.Parse(str));
									}
									Advance(tReader);
								}
								value.EventTypes = list.ToArray();
								break;
							}
						case "Watermark":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										// Watermark is stored as the raw text, with no parsing or
										// trimming.
										value.Watermark = str;
									}
								}
								break;
							}
						case "SubscribeToAllFolders":
							{
								// Applies the same XML-rules conversion as the streaming reader,
								// and the Specified flag below is set only after it returns.
								value.SubscribeToAllFolders = reader.ReadContentAsBoolean();
								value.SubscribeToAllFoldersSpecified = true;
								break;
							}
					}
				}
				if (AdvancePending)
					Advance(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// A structure representing <see cref="PullSubscriptionRequest"/> object.
	/// </summary>
	internal class PullSubscriptionRequestValueNode : global::Rebex.Net.Services.XmlValueNode<PullSubscriptionRequest>
	{
		/// <summary>
		/// This shared base-field reader is built once in the constructor with a null tag name,
		/// unlike the per-element fields in the other classes.
		/// </summary>
		private SubscriptionRequestValueNode subscriptionNode;

		public static PullSubscriptionRequestValueNode CreateInstance(String tagName)
		{
			var node = Cache.GetCachedNode<PullSubscriptionRequestValueNode>(tagName);
			if (node != null)
			{
				return node;
			}
			node = new PullSubscriptionRequestValueNode(tagName);
			Cache.CacheNode(node);
			return node;
		}

		public PullSubscriptionRequestValueNode(System.String elementName)
			: base(elementName)
		{
			// The Pull and Push constructors both make this same call with a null tag name.
			subscriptionNode = SubscriptionRequestValueNode.CreateInstance(null);
		}

		/// <summary>
		/// Timeout is the only field read here. Every other element or attribute name is handed to
		/// ReadSubscriptionValue with the same reader and the same value object.
		/// </summary>
		public override void ReadValue(System.Xml.XmlReader reader, PullSubscriptionRequest value)
		{
			if (JumpToContent(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					if (reader.LocalName == "Timeout")
					{
						if (!reader.IsEmptyElement)
						{
							reader.Read();
							String str = reader.Value;
							// Convert.ToInt32 parses the text as a whole number. For example, "60"
							// gives 60, "60.5" throws FormatException, and a value beyond the
							// Int32 range throws OverflowException. Timeout has no Specified flag.
							value.Timeout = System.Convert.ToInt32(str);
						}
					}
					else
					{
						// Names that SubscriptionRequestValueNode does not match fall through its
						// switch without changing the value.
						subscriptionNode.ReadSubscriptionValue(reader, value);
					}
				}
				if (AdvancePending)
					Advance(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// A structure representing <see cref="PushSubscriptionRequest"/> object.
	/// </summary>
	internal class PushSubscriptionRequestValueNode : global::Rebex.Net.Services.XmlValueNode<PushSubscriptionRequest>
	{
		private SubscriptionRequestValueNode subscriptionNode;

		public static PushSubscriptionRequestValueNode CreateInstance(String tagName)
		{
			var node = Cache.GetCachedNode<PushSubscriptionRequestValueNode>(tagName);
			if (node != null)
			{
				return node;
			}
			node = new PushSubscriptionRequestValueNode(tagName);
			Cache.CacheNode(node);
			return node;
		}

		public PushSubscriptionRequestValueNode(System.String elementName)
			: base(elementName)
		{
			subscriptionNode = SubscriptionRequestValueNode.CreateInstance(null);
		}

		/// <summary>
		/// Reads StatusFrequency, URL and CallerData here and sends any other name to the shared
		/// SubscriptionRequestValueNode through the default case. The XML name URL is stored in the
		/// Url property.
		/// </summary>
		public override void ReadValue(System.Xml.XmlReader reader, PushSubscriptionRequest value)
		{
			if (JumpToContent(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "StatusFrequency":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										// StatusFrequency follows the same Convert.ToInt32 rules
										// as Timeout and has no Specified flag.
										value.StatusFrequency = System.Convert.ToInt32(str);
									}
								}
								break;
							}
						case "URL":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.Url = str;
									}
								}
								break;
							}
						case "CallerData":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										// Both CallerData and URL are stored as raw text.
										value.CallerData = str;
									}
								}
								break;
							}
						default:
							{
								subscriptionNode.ReadSubscriptionValue(reader, value);
								break;
							}
					}
				}
				if (AdvancePending)
					Advance(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
	/// <summary>
	/// A structure representing <see cref="ItemResponseShape"/> object.
	/// </summary>
	internal class ItemResponseShapeValueNode : global::Rebex.Net.Services.XmlValueNode<ItemResponseShape>
	{
		/// <summary>
		/// These hold the field-path readers most recently obtained while reading
		/// AdditionalProperties.
		/// </summary>
		private PathToIndexedFieldValueNode indexedFieldNode;
		private PathToExtendedFieldValueNode extendedFieldNode;
		private PathToUnindexedFieldValueNode unindexedFieldNode;

		public static ItemResponseShapeValueNode CreateInstance(String tagName)
		{
			var node = Cache.GetCachedNode<ItemResponseShapeValueNode>(tagName);
			if (node != null)
			{
				return node;
			}
			node = new ItemResponseShapeValueNode(tagName);
			Cache.CacheNode(node);
			return node;
		}

		public ItemResponseShapeValueNode(System.String elementName)
			: base(elementName)
		{
		}

		/// <summary>
		/// After trimming, "1" gives true and "0" gives false without calling Convert, while
		/// anything else goes to Convert.ToBoolean. For example, " 1 " gives true, "False" gives
		/// false, and "yes" throws FormatException.
		/// </summary>
		private static bool ParseBoolean(string value)
		{
			string text = value.Trim();
			return text == "1" || (text != "0" && System.Convert.ToBoolean(text));
		}

		public override void ReadValue(System.Xml.XmlReader reader, ItemResponseShape value)
		{
			if (JumpToContent(reader))
				Advance(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "IncludeMimeContent":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										// Because ParseBoolean is used here, "1" and "0" are
										// accepted, whereas MailboxData's ExcludeConflicts rejects
										// them.
										value.IncludeMimeContent = ParseBoolean(str);
										value.IncludeMimeContentSpecified = true;
									}
								}
								break;
							}
						case "BodyType":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										// The BodyType text goes to BodyTypeConverter.Parse, and
										// its Specified flag is set only after that call returns.
										value.BodyType = BodyTypeConverter.Parse(str);
										value.BodyTypeSpecified = true;
									}
								}
								break;
							}
						case "FilterHtmlContent":
							{
								if (!reader.IsEmptyElement)
								{
									{
										reader.Read();
										String str = reader.Value;
										value.FilterHtmlContent = ParseBoolean(str);
										value.FilterHtmlContentSpecified = true;
									}
								}
								break;
							}
						case "AdditionalProperties":
							{
								// Path children add no entry. IndexedFieldURI, ExtendedFieldURI
								// and FieldURI each add one BasePathToElement in document order,
								// and other names are passed over.
								var tReader = reader.ReadSubtree();
								var list = new List<BasePathToElement>();
								while (MoveToNextNode(tReader))
								{
									if (reader.NodeType == System.Xml.XmlNodeType.Element)
									{
										switch (tReader.LocalName)
										{
											case "IndexedFieldURI":
												{
													indexedFieldNode = PathToIndexedFieldValueNode.CreateInstance("IndexedFieldURI");
													list.Add(indexedFieldNode.GetValue(tReader.ReadSubtree()));
													SkipSubTree(reader, "IndexedFieldURI");
													break;
												}
											case "Path":
												break;
											case "ExtendedFieldURI":
												{
													extendedFieldNode = PathToExtendedFieldValueNode.CreateInstance("ExtendedFieldURI");
													list.Add(extendedFieldNode.GetValue(tReader.ReadSubtree()));
													SkipSubTree(reader, "ExtendedFieldURI");
													break;
												}
											case "FieldURI":
												{
													unindexedFieldNode = PathToUnindexedFieldValueNode.CreateInstance("FieldURI");
													list.Add(unindexedFieldNode.GetValue(tReader.ReadSubtree()));
													SkipSubTree(reader, "FieldURI");
													break;
												}
										}
									}
									Advance(tReader);
								}
								// As with FolderIds, an AdditionalProperties element with no
								// matching child yields an empty array.
								value.AdditionalProperties = list.ToArray();
								break;
							}
					}
				}
				if (AdvancePending)
					Advance(reader);
			}
			while (MoveToNextElement(reader));
		}
	}
}
