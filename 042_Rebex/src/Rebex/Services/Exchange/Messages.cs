/*
 * Writes response and data objects as XML through an XmlWriter, with one serializer class per data
 * type, each derived from EwsSerializationElement<T>. Each serializer is obtained through its
 * static GetDefaultInstance, which returns a cached instance keyed by namespace and element name,
 * and creates and registers one when none is cached. Serialize opens an element with the
 * instance's element name, writes the members in a fixed order as child elements, attributes or
 * the content of nested serializers, and then closes the element. A serializer built with a null
 * element name writes no wrapper element of its own; this is how a derived type writes its base
 * type's members inline inside its own element. Nested serializers for optional members are
 * fetched only when the member has a value, and are kept in fields.
 */
using System;
using System.Xml;

namespace Rebex.Services.Exchange

{

	#region <<ConflictResults>>

	// serialization support of ConflictResults class
	internal class EwsSerializationElementConflictResultsType : EwsSerializationElement<ConflictResults>
	{

		/// <summary>
		/// Builds no nested serializers, because the only member, Count, is written directly by
		/// WriteElement.
		/// </summary>
		public EwsSerializationElementConflictResultsType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

		/// <summary>
		/// Returns the cached serializer for this element name and namespace, and creates and
		/// registers one on the first request. The key is the namespace, a slash, then the name:
		/// GetDefaultInstance("ConflictResults", ns) looks up ns + "/ConflictResults". A null name
		/// concatenates as an empty string, which gives ns + "/". Later calls with the same pair
		/// get the same instance, so the fields it sets while serializing are shared by all
		/// callers. The new modifier hides the base class's GetDefaultInstance.
		/// </summary>
		public static new EwsSerializationElementConflictResultsType GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementConflictResultsType defaultInstance = EwsSerializationElement<ConflictResults>.GetDefaultInstance<EwsSerializationElementConflictResultsType>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementConflictResultsType(p1, p2);
			// Registers the new instance through the base class so that later lookups can return
			// it instead of building another.
			EwsSerializationElement<ConflictResults>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes the optional wrapper, then the Count child in the types namespace. Count is
		/// written on every call, including when it is zero.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, ConflictResults value)
		{
			string n1 = this.elementName;
			// With a null element name no start element is written, and the end element at the
			// bottom is skipped too, so only the content lands inside whatever element the caller
			// has open. The same pairing is used in every Serialize in this file.
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			EwsSerializationElement.WriteElement(writer, value.count, "Count", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsElement);
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<UpdateItemResponseMessageType>>

	// serialization support of UpdateItemResponseMessageType class
	internal class EwsSerializationElementUpdateItemResponseMessageType : EwsSerializationElement<UpdateItemResponseMessageType>
	{

		/// <summary>
		/// Serializer for the inherited part, built once in the constructor with a null element
		/// name so that it writes the base members inline with no wrapper.
		/// </summary>
		private EwsSerializationElementItemInfoResponseMessageType itemInfoResponseMessageField;

		/// <summary>
		/// Taken from the cache during Serialize, and only when there are conflict results to
		/// write.
		/// </summary>
		private EwsSerializationElementConflictResultsType conflictResultsField;

		public EwsSerializationElementUpdateItemResponseMessageType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// Uses this serializer's namespace with a null name, so its cache key is the namespace
			// plus a slash. Any other caller that asks for the unnamed base serializer in that
			// namespace gets the same instance.
			itemInfoResponseMessageField = EwsSerializationElementItemInfoResponseMessageType.GetDefaultInstance(null, xmlNamespace);
		}

		public static new EwsSerializationElementUpdateItemResponseMessageType GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementUpdateItemResponseMessageType defaultInstance = EwsSerializationElement<UpdateItemResponseMessageType>.GetDefaultInstance<EwsSerializationElementUpdateItemResponseMessageType>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementUpdateItemResponseMessageType(p1, p2);
			EwsSerializationElement<UpdateItemResponseMessageType>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// The output is this element, then the inherited item-info members, then an optional
		/// ConflictResults child.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, UpdateItemResponseMessageType value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// The same value is handed to the base serializer as its base type. It is written
			// first, so the inherited members appear ahead of ConflictResults in the output.
			this.itemInfoResponseMessageField.Serialize(writer, value);
			// A null conflictResults produces no ConflictResults element at all, rather than an
			// empty one.
			if ((value.conflictResults != null))
			{
				// ConflictResults goes in the messages namespace, while its Count child is written
				// in the types namespace.
				this.conflictResultsField = EwsSerializationElementConflictResultsType.GetDefaultInstance("ConflictResults", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.conflictResultsField.Serialize(writer, value.conflictResults);
			}
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<FindFolderResponseMessageType>>

	// serialization support of FindFolderResponseMessageType class
	internal class EwsSerializationElementFindFolderResponseMessageType : EwsSerializationElement<FindFolderResponseMessageType>
	{

		private EwsSerializationElementResponseMessageType responseMessageField;

		/// <summary>
		/// Fetched during Serialize only when a root folder is present.
		/// </summary>
		private EwsSerializationElementFindFolderParentType rootFolderField;

		public EwsSerializationElementFindFolderResponseMessageType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The unnamed base serializer is resolved before this instance is registered. Building
			// one serializer can therefore build and cache another.
			responseMessageField = EwsSerializationElementResponseMessageType.GetDefaultInstance(null, xmlNamespace);
		}

		public static new EwsSerializationElementFindFolderResponseMessageType GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementFindFolderResponseMessageType defaultInstance = EwsSerializationElement<FindFolderResponseMessageType>
				.GetDefaultInstance<EwsSerializationElementFindFolderResponseMessageType>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementFindFolderResponseMessageType(p1, p2);
			EwsSerializationElement<FindFolderResponseMessageType>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes the inherited response members inline, then an optional RootFolder child that
		/// holds the paging data and folder list.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, FindFolderResponseMessageType value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// The inherited response members come first, ahead of RootFolder.
			this.responseMessageField.Serialize(writer, value);
			if ((value.rootFolder != null))
			{
				// RootFolder is placed in the messages namespace, while the folders inside it use
				// the types namespace.
				this.rootFolderField = EwsSerializationElementFindFolderParentType.GetDefaultInstance("RootFolder", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.rootFolderField.Serialize(writer, value.rootFolder);
			}
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<FindFolderParentType>>

	// serialization support of FindFolderParentType class
	internal class EwsSerializationElementFindFolderParentType : EwsSerializationElement<FindFolderParentType>
	{

		/// <summary>
		/// The five folder serializers are fetched only when a folder of the matching exact type
		/// appears. Each field keeps whichever cached instance was fetched last.
		/// </summary>
		private EwsSerializationElementTasksFolderType tasksFolderField;

		private EwsSerializationElementCalendarFolderType calendarFolderField;

		private EwsSerializationElementContactsFolderType contactsFolderField;

		private EwsSerializationElementFolderType folderField;

		private EwsSerializationElementSearchFolderType searchFolderField;

		/// <summary>
		/// No serializers are created up front, because everything this type writes is either an
		/// attribute or a folder chosen at serialize time.
		/// </summary>
		public EwsSerializationElementFindFolderParentType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

		public static new EwsSerializationElementFindFolderParentType GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementFindFolderParentType defaultInstance = EwsSerializationElement<FindFolderParentType>.GetDefaultInstance<EwsSerializationElementFindFolderParentType>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementFindFolderParentType(p1, p2);
			EwsSerializationElement<FindFolderParentType>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes the paging values as attributes of the open element, then the Folders list.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, FindFolderParentType value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// The five paging values are written as attributes, each only when its Specified flag
			// is true, so an unset value is left out rather than written as its default. They come
			// before Folders because XmlWriter accepts attributes only before an element's content
			// has started. With a null element name they attach to the element the caller has
			// open.
			if (value.indexedPagingOffsetSpecified)
			{
				EwsSerializationElement.WriteElement(writer, value.indexedPagingOffset, "IndexedPagingOffset", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsAttribute);
			}
			if (value.numeratorOffsetSpecified)
			{
				EwsSerializationElement.WriteElement(writer, value.numeratorOffset, "NumeratorOffset", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsAttribute);
			}
			if (value.absoluteDenominatorSpecified)
			{
				EwsSerializationElement.WriteElement(writer, value.absoluteDenominator, "AbsoluteDenominator", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsAttribute);
			}
			if (value.includesLastItemInRangeSpecified)
			{
				EwsSerializationElement.WriteElement(writer, value.includesLastItemInRange, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsAttribute);
			}
			if (value.totalItemsInViewSpecified)
			{
				EwsSerializationElement.WriteElement(writer, value.totalItemsInView, "TotalItemsInView", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsAttribute);
			}
			// A null array writes no Folders element, while an empty array writes an empty Folders
			// element.
			if ((value.folders != null))
			{
				// The Folders wrapper uses the fixed prefix t in the types namespace, not a prefix
				// looked up through EwsXmlNamespaces.
				writer.WriteStartElement("t", "Folders", "http://schemas.microsoft.com/exchange/services/2006/types");
				BaseFolderType[] n2 = value.folders;
				for (int n3 = 0; n3 < n2.Length; n3++)
				{
					// A null entry throws a NullReferenceException at the GetType calls below.
					BaseFolderType n4 = n2[n3];
					// Dispatch compares the exact runtime type, so at most one of the five
					// branches runs for each folder. An instance of any other class derived from
					// BaseFolderType, including a subclass of one of these five, matches no branch
					// and is skipped with no output. For example, a CalendarFolderType entry
					// writes one CalendarFolder element and fails the other four tests.
					if ((n4.GetType() == typeof(TasksFolderType)))
					{
						this.tasksFolderField = EwsSerializationElementTasksFolderType.GetDefaultInstance("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.tasksFolderField.Serialize(writer, (TasksFolderType)n4);
					}
					if ((n4.GetType() == typeof(CalendarFolderType)))
					{
						this.calendarFolderField = EwsSerializationElementCalendarFolderType.GetDefaultInstance("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.calendarFolderField.Serialize(writer, (CalendarFolderType)n4);
					}
					if ((n4.GetType() == typeof(ContactsFolderType)))
					{
						this.contactsFolderField = EwsSerializationElementContactsFolderType.GetDefaultInstance("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.contactsFolderField.Serialize(writer, (ContactsFolderType)n4);
					}
					if ((n4.GetType() == typeof(FolderType)))
					{
						this.folderField = EwsSerializationElementFolderType.GetDefaultInstance("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderField.Serialize(writer, (FolderType)n4);
					}
					if ((n4.GetType() == typeof(SearchFolderType)))
					{
						this.searchFolderField = EwsSerializationElementSearchFolderType.GetDefaultInstance("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.searchFolderField.Serialize(writer, (SearchFolderType)n4);
					}
				}
				// Closes Folders before the outer element, keeping the two end calls in nesting
				// order.
				writer.WriteEndElement();
			}
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<FolderInfoResponseMessageType>>

	// serialization support of FolderInfoResponseMessageType class
	internal class EwsSerializationElementFolderInfoResponseMessageType : EwsSerializationElement<FolderInfoResponseMessageType>
	{

		private EwsSerializationElementResponseMessageType responseMessageField;

		/// <summary>
		/// Folder serializers are fetched for each entry by exact type, the same way as in the
		/// RootFolder list.
		/// </summary>
		private EwsSerializationElementFolderType folderField;

		private EwsSerializationElementSearchFolderType searchFolderField;

		private EwsSerializationElementTasksFolderType tasksFolderField;

		private EwsSerializationElementContactsFolderType contactsFolderField;

		private EwsSerializationElementCalendarFolderType calendarFolderField;

		public EwsSerializationElementFolderInfoResponseMessageType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			responseMessageField = EwsSerializationElementResponseMessageType.GetDefaultInstance(null, xmlNamespace);
		}

		public static new EwsSerializationElementFolderInfoResponseMessageType GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementFolderInfoResponseMessageType defaultInstance = EwsSerializationElement<FolderInfoResponseMessageType>.GetDefaultInstance<EwsSerializationElementFolderInfoResponseMessageType>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementFolderInfoResponseMessageType(p1, p2);
			EwsSerializationElement<FolderInfoResponseMessageType>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes the inherited response members inline, then an optional Folders list of typed
		/// folder elements.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, FolderInfoResponseMessageType value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// Writes the inherited response members before Folders.
			this.responseMessageField.Serialize(writer, value);
			if ((value.folders != null))
			{
				// Here the Folders wrapper sits in the messages namespace with the fixed prefix m,
				// unlike the list inside RootFolder, which uses t and the types namespace. Each
				// folder element inside is still written in the types namespace.
				writer.WriteStartElement("m", "Folders", "http://schemas.microsoft.com/exchange/services/2006/messages");
				BaseFolderType[] n2 = value.folders;
				for (int n3 = 0; n3 < n2.Length; n3++)
				{
					BaseFolderType n4 = n2[n3];
					// Uses the same exact-type dispatch as the RootFolder list but in a different
					// test order. The order has no effect, because at most one test can match a
					// given entry.
					if ((n4.GetType() == typeof(FolderType)))
					{
						this.folderField = EwsSerializationElementFolderType.GetDefaultInstance("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folderField.Serialize(writer, (FolderType)n4);
					}
					if ((n4.GetType() == typeof(SearchFolderType)))
					{
						this.searchFolderField = EwsSerializationElementSearchFolderType.GetDefaultInstance("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.searchFolderField.Serialize(writer, (SearchFolderType)n4);
					}
					if ((n4.GetType() == typeof(TasksFolderType)))
					{
						this.tasksFolderField = EwsSerializationElementTasksFolderType.GetDefaultInstance("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.tasksFolderField.Serialize(writer, (TasksFolderType)n4);
					}
					if ((n4.GetType() == typeof(ContactsFolderType)))
					{
						this.contactsFolderField = EwsSerializationElementContactsFolderType.GetDefaultInstance("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.contactsFolderField.Serialize(writer, (ContactsFolderType)n4);
					}
					if ((n4.GetType() == typeof(CalendarFolderType)))
					{
						this.calendarFolderField = EwsSerializationElementCalendarFolderType.GetDefaultInstance("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.calendarFolderField.Serialize(writer, (CalendarFolderType)n4);
					}
				}
				writer.WriteEndElement();
			}
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<ExportItemsResponseMessageType>>

	// serialization support of ExportItemsResponseMessageType class
	internal class EwsSerializationElementExportItemsResponseMessageType : EwsSerializationElement<ExportItemsResponseMessageType>
	{

		private EwsSerializationElementResponseMessageType responseMessageField;

		/// <summary>
		/// Fetched only when an item id is present.
		/// </summary>
		private EwsSerializationElementItemIdType itemIdField;

		public EwsSerializationElementExportItemsResponseMessageType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			responseMessageField = EwsSerializationElementResponseMessageType.GetDefaultInstance(null, xmlNamespace);
		}

		public static new EwsSerializationElementExportItemsResponseMessageType GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementExportItemsResponseMessageType defaultInstance = EwsSerializationElement<ExportItemsResponseMessageType>.GetDefaultInstance<EwsSerializationElementExportItemsResponseMessageType>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementExportItemsResponseMessageType(p1, p2);
			EwsSerializationElement<ExportItemsResponseMessageType>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes the inherited response members, then an optional ItemId, then Data.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, ExportItemsResponseMessageType value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// The inherited response members are written first, ahead of ItemId and Data.
			this.responseMessageField.Serialize(writer, value);
			if ((value.itemId != null))
			{
				// ItemId is written in the messages namespace here, not the types namespace.
				this.itemIdField = EwsSerializationElementItemIdType.GetDefaultInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemIdField.Serialize(writer, value.itemId);
			}
			// Data follows ItemId and is written on every call, with no null or Specified check.
			EwsSerializationElement.WriteElement(writer, value.data, "Data", "http://schemas.microsoft.com/exchange/services/2006/messages", EwsSerializationMode.AsElement);
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<UploadItemsResponseMessageType>>

	// serialization support of UploadItemsResponseMessageType class
	internal class EwsSerializationElementUploadItemsResponseMessageType : EwsSerializationElement<UploadItemsResponseMessageType>
	{

		private EwsSerializationElementResponseMessageType responseMessageField;

		private EwsSerializationElementItemIdType itemIdField;

		public EwsSerializationElementUploadItemsResponseMessageType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			responseMessageField = EwsSerializationElementResponseMessageType.GetDefaultInstance(null, xmlNamespace);
		}

		public static new EwsSerializationElementUploadItemsResponseMessageType GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementUploadItemsResponseMessageType defaultInstance = EwsSerializationElement<UploadItemsResponseMessageType>.GetDefaultInstance<EwsSerializationElementUploadItemsResponseMessageType>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementUploadItemsResponseMessageType(p1, p2);
			EwsSerializationElement<UploadItemsResponseMessageType>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Uses the same layout as the export response without Data: the inherited members inline,
		/// then an optional ItemId in the messages namespace.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, UploadItemsResponseMessageType value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			this.responseMessageField.Serialize(writer, value);
			if ((value.itemId != null))
			{
				this.itemIdField = EwsSerializationElementItemIdType.GetDefaultInstance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.itemIdField.Serialize(writer, value.itemId);
			}
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<OofSettings>>

	// serialization support of OofSettings class
	internal class EwsSerializationElementGetUserOofSettingsResponseMessageType : EwsSerializationElement<OofSettings>
	{

		/// <summary>
		/// Unlike the response classes above, the response message here is a separate member
		/// written as its own ResponseMessage child. This field is therefore fetched during
		/// Serialize rather than built in the constructor.
		/// </summary>
		private EwsSerializationElementResponseMessageType responseMessageField;

		/// <summary>
		/// Serializer for the nested settings, fetched only when they have exactly the type
		/// OofSettingsType.
		/// </summary>
		private EwsSerializationElementOofSettingsType getUserOofSettingsResponseField;

		/// <summary>
		/// Creates no nested serializers, because every member of OofSettings is optional and
		/// resolved during Serialize.
		/// </summary>
		public EwsSerializationElementGetUserOofSettingsResponseMessageType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

		public static new EwsSerializationElementGetUserOofSettingsResponseMessageType GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementGetUserOofSettingsResponseMessageType defaultInstance = EwsSerializationElement<OofSettings>.GetDefaultInstance<EwsSerializationElementGetUserOofSettingsResponseMessageType>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementGetUserOofSettingsResponseMessageType(p1, p2);
			EwsSerializationElement<OofSettings>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes up to three children in fixed order: ResponseMessage, the settings as
		/// OofSettings, then AllowExternalOof.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, OofSettings value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// ResponseMessage is skipped when null. It gets a named element rather than inline
			// content, because it is passed a name instead of null.
			if ((value.responseMessage != null))
			{
				this.responseMessageField = EwsSerializationElementResponseMessageType.GetDefaultInstance("ResponseMessage", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.responseMessageField.Serialize(writer, value.responseMessage);
			}
			if ((value.getUserOofSettingsResponse != null))
			{
				// The settings are written only when their runtime type is exactly
				// OofSettingsType. An instance of a derived class is skipped without output.
				if ((value.getUserOofSettingsResponse.GetType() == typeof(OofSettingsType)))
				{
					this.getUserOofSettingsResponseField = EwsSerializationElementOofSettingsType.GetDefaultInstance("OofSettings", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.getUserOofSettingsResponseField.Serialize(writer, value.getUserOofSettingsResponse);
				}
			}
			// AllowExternalOof is written only when its Specified flag is set, so an unset value
			// is left out rather than written as its default.
			if (value.allowExternalOofSpecified)
			{
				EwsSerializationElement.WriteElement(
					writer, (Enum)value.allowExternalOof, "AllowExternalOof", "http://schemas.microsoft.com/exchange/services/2006/messages",
					EwsSerializationMode.AsElement
				);
			}
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<OofSettingsType>>

	// serialization support of OofSettingsType class
	internal class EwsSerializationElementOofSettingsType : EwsSerializationElement<OofSettingsType>
	{

		/// <summary>
		/// Fetched only when a duration is present.
		/// </summary>
		private EwsSerializationElementDurationType durationField;

		/// <summary>
		/// One field serves both InternalReply and ExternalReply. The two names give different
		/// cache keys and so different instances, and the field holds whichever was used last.
		/// </summary>
		private EwsSerializationElementReplyBodyType replyField;

		public EwsSerializationElementOofSettingsType(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) { }

		public static new EwsSerializationElementOofSettingsType GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementOofSettingsType defaultInstance = EwsSerializationElement<OofSettingsType>.GetDefaultInstance<EwsSerializationElementOofSettingsType>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementOofSettingsType(p1, p2);
			EwsSerializationElement<OofSettingsType>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes the state and audience first, then the optional Duration and the two optional
		/// reply bodies.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, OofSettingsType value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// OofState and ExternalAudience are written on every call, with no null or Specified
			// check, ahead of the optional elements.
			EwsSerializationElement.WriteElement(writer, (Enum)value.oofState, "OofState", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsElement);
			EwsSerializationElement.WriteElement(writer, (Enum)value.externalAudience, "ExternalAudience", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsElement);
			// Duration is skipped when null, with no empty element written in its place.
			if ((value.duration != null))
			{
				this.durationField = EwsSerializationElementDurationType.GetDefaultInstance("Duration", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.durationField.Serialize(writer, value.duration);
			}
			// InternalReply is written before ExternalReply, and each is skipped when null, so
			// either, both or neither can appear.
			if ((value.internalReply != null))
			{
				this.replyField = EwsSerializationElementReplyBodyType.GetDefaultInstance("InternalReply", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.replyField.Serialize(writer, value.internalReply);
			}
			if ((value.externalReply != null))
			{
				this.replyField = EwsSerializationElementReplyBodyType.GetDefaultInstance("ExternalReply", "http://schemas.microsoft.com/exchange/services/2006/types");
				this.replyField.Serialize(writer, value.externalReply);
			}
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<GroupAttendeeConflictData>>

	// serialization support of GroupAttendeeConflictData class
	internal class EwsSerializationElementGroupAttendeeConflictData : EwsSerializationElement<GroupAttendeeConflictData>
	{

		/// <summary>
		/// Writes the members common to every attendee conflict kind. It is built once with a null
		/// element name so that the shared part is written inline.
		/// </summary>
		private EwsSerializationElementAttendeeConflictData attendeeConflictDataField;

		public EwsSerializationElementGroupAttendeeConflictData(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			// The unnamed shared serializer is taken from the cache, so all conflict-data
			// serializers in the same namespace use one instance.
			attendeeConflictDataField = EwsSerializationElementAttendeeConflictData.GetDefaultInstance(null, xmlNamespace);
		}

		public static new EwsSerializationElementGroupAttendeeConflictData GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementGroupAttendeeConflictData defaultInstance = EwsSerializationElement<GroupAttendeeConflictData>.GetDefaultInstance<EwsSerializationElementGroupAttendeeConflictData>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementGroupAttendeeConflictData(p1, p2);
			EwsSerializationElement<GroupAttendeeConflictData>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes the shared conflict members inline, then the four group counts.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, GroupAttendeeConflictData value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// SerializeContent on the shared serializer writes the common part inside this element
			// first, and the group-specific counts follow it.
			this.attendeeConflictDataField.SerializeContent(writer, value);
			// The four counts are written on every call in this fixed order, and a count of zero
			// still produces its element.
			EwsSerializationElement.WriteElement(writer, value.numberOfMembers, "NumberOfMembers", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsElement);
			EwsSerializationElement.WriteElement(writer, value.numberOfMembersAvailable, "NumberOfMembersAvailable", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsElement);
			EwsSerializationElement.WriteElement(writer, value.numberOfMembersWithConflict, "NumberOfMembersWithConflict", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsElement);
			EwsSerializationElement.WriteElement(writer, value.numberOfMembersWithNoData, "NumberOfMembersWithNoData", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsElement);
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<IndividualAttendeeConflictData>>

	// serialization support of IndividualAttendeeConflictData class
	internal class EwsSerializationElementIndividualAttendeeConflictData : EwsSerializationElement<IndividualAttendeeConflictData>
	{

		/// <summary>
		/// Shared conflict-data serializer, resolved the same way as for the group kind.
		/// </summary>
		private EwsSerializationElementAttendeeConflictData attendeeConflictDataField;

		public EwsSerializationElementIndividualAttendeeConflictData(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			attendeeConflictDataField = EwsSerializationElementAttendeeConflictData.GetDefaultInstance(null, xmlNamespace);
		}

		public static new EwsSerializationElementIndividualAttendeeConflictData GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementIndividualAttendeeConflictData defaultInstance = EwsSerializationElement<IndividualAttendeeConflictData>.GetDefaultInstance<EwsSerializationElementIndividualAttendeeConflictData>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementIndividualAttendeeConflictData(p1, p2);
			EwsSerializationElement<IndividualAttendeeConflictData>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes the shared conflict members, then BusyType.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, IndividualAttendeeConflictData value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// The shared part comes first, and BusyType, the only member this kind adds, is always
			// written after it.
			this.attendeeConflictDataField.SerializeContent(writer, value);
			EwsSerializationElement.WriteElement(writer, (Enum)value.busyType, "BusyType", "http://schemas.microsoft.com/exchange/services/2006/types", EwsSerializationMode.AsElement);
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<UnknownAttendeeConflictData>>

	// serialization support of UnknownAttendeeConflictData class
	internal class EwsSerializationElementUnknownAttendeeConflictData : EwsSerializationElement<UnknownAttendeeConflictData>
	{

		/// <summary>
		/// Shared conflict-data serializer, resolved the same way as for the other kinds.
		/// </summary>
		private EwsSerializationElementAttendeeConflictData attendeeConflictDataField;

		public EwsSerializationElementUnknownAttendeeConflictData(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			attendeeConflictDataField = EwsSerializationElementAttendeeConflictData.GetDefaultInstance(null, xmlNamespace);
		}

		public static new EwsSerializationElementUnknownAttendeeConflictData GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementUnknownAttendeeConflictData defaultInstance = EwsSerializationElement<UnknownAttendeeConflictData>.GetDefaultInstance<EwsSerializationElementUnknownAttendeeConflictData>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementUnknownAttendeeConflictData(p1, p2);
			EwsSerializationElement<UnknownAttendeeConflictData>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes only the shared conflict members, because this kind adds none of its own.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, UnknownAttendeeConflictData value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// With a null element name this call writes only the common members into the caller's
			// open element.
			this.attendeeConflictDataField.SerializeContent(writer, value);
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion

	#region <<TooBigGroupAttendeeConflictData>>

	// serialization support of TooBigGroupAttendeeConflictData class
	internal class EwsSerializationElementTooBigGroupAttendeeConflictData : EwsSerializationElement<TooBigGroupAttendeeConflictData>
	{

		/// <summary>
		/// Shared conflict-data serializer, resolved the same way as for the other kinds.
		/// </summary>
		private EwsSerializationElementAttendeeConflictData attendeeConflictDataField;

		public EwsSerializationElementTooBigGroupAttendeeConflictData(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
			attendeeConflictDataField = EwsSerializationElementAttendeeConflictData.GetDefaultInstance(null, xmlNamespace);
		}

		public static new EwsSerializationElementTooBigGroupAttendeeConflictData GetDefaultInstance(string p1, string p2)
		{
			EwsSerializationElementTooBigGroupAttendeeConflictData defaultInstance = EwsSerializationElement<TooBigGroupAttendeeConflictData>.GetDefaultInstance<EwsSerializationElementTooBigGroupAttendeeConflictData>(p2 + "/" + p1);
			if ((defaultInstance != null))
			{
				return defaultInstance;
			}
			defaultInstance = new EwsSerializationElementTooBigGroupAttendeeConflictData(p1, p2);
			EwsSerializationElement<TooBigGroupAttendeeConflictData>.AddDefaultInstance(defaultInstance);
			return defaultInstance;
		}

		/// <summary>
		/// Writes the same content as the unknown kind. Only the element name, given to
		/// GetDefaultInstance by the caller, differs.
		/// </summary>
		public override void Serialize(System.Xml.XmlWriter writer, TooBigGroupAttendeeConflictData value)
		{
			string n1 = this.elementName;
			if ((n1 != null))
			{
				writer.WriteStartElement(EwsXmlNamespaces.GetPrefix(this.xmlNamespace), this.elementName, this.xmlNamespace);
			}
			// Only the shared members are written, inside this element when it has a name.
			this.attendeeConflictDataField.SerializeContent(writer, value);
			if ((this.elementName != null))
			{
				writer.WriteEndElement();
			}
		}
	}
	#endregion
}
