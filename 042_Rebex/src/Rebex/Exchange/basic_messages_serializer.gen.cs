/*
 * Writes Exchange folder requests (delete, empty, find, create) and delete-item requests to an
 * XmlWriter as XML elements. Each serializer comes from its static Instance method, which looks up
 * a shared object by namespace and element name and builds one only when none is found. Serialize
 * opens the serializer's own element only when it has a name. It then lets a QobjectSerializer,
 * fetched with a null name, write the shared request content, writes the request's own children in
 * a fixed order, and closes the element under the same test. A collection becomes a wrapper
 * element with one child per entry, and each child serializer is fetched again by name where it is
 * used.
 */
#pragma warning disable 1591

namespace Rebex.Exchange
{
	using System;
	using System.Xml;
	using System.Net.Mail;

	/// <summary>
	/// Writes a DeleteItemRequest as the shared request content followed by an optional ItemIds
	/// list.
	/// </summary>
	internal class DeleteItemRequestSerializer : XmlElementSerializer<DeleteItemRequest>
	{
		/// <summary>
		/// Fetched with a null element name. In the serializers shown here, a null name means no
		/// element of their own is opened or closed, so its output lands directly inside this
		/// request's element.
		/// </summary>
		private QobjectSerializer qobj;
		/// <summary>
		/// The constructor leaves this unset; Serialize assigns it just before each use, so it
		/// stays null until the first ItemId is written.
		/// </summary>
		private ItemIdSerializer itemId;

		public DeleteItemRequestSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
			// Resolved once here and reused by every Serialize call, unlike the child serializers,
			// which are fetched inside Serialize.
			this.qobj = QobjectSerializer.Instance(null, xmlNamespace);
		}

		/// <summary>
		/// Returns the shared serializer for this namespace and name. The lookup key is the
		/// namespace, a slash and the element name, so the types namespace with "ItemId" gives
		/// "&lt;types namespace&gt;/ItemId". A null name concatenates as empty and gives
		/// "&lt;namespace&gt;/". On a miss, a new serializer is built and handed to Interner.Add.
		/// </summary>
		public static DeleteItemRequestSerializer Instance(string elementName, string xmlNamespace)
		{
			DeleteItemRequestSerializer instance = Interner.Intern<DeleteItemRequestSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new DeleteItemRequestSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		/// <summary>
		/// Output order is fixed: the optional opening tag, the shared request content, then
		/// ItemIds. With a null ElementName, the children go straight into whatever element the
		/// writer currently has open.
		/// </summary>
		public override void Serialize(XmlWriter writer, DeleteItemRequest entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			this.qobj.Serialize(writer, entity);

			// A null list writes nothing, while an empty list still writes an empty m:ItemIds
			// element. The wrapper always uses the prefix "m" and the messages namespace; each
			// entry is written in the types namespace.
			if (entity.ItemIds != null)
			{
				writer.WriteStartElement("m", "ItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (ItemId item in entity.ItemIds)
				{
					this.itemId = ItemIdSerializer.Instance("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.itemId.Serialize(writer, item);
				}
				writer.WriteEndElement();
			}
			
			// Closes the element opened at the top. This test must mirror the opening one, or the
			// writer's start and end elements would no longer pair up.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}	
	}


	/// <summary>
	/// Writes a DeleteFolderRequest in this order: shared content, DeleteType, DeleteSubFolders,
	/// then the FolderIds list.
	/// </summary>
	internal class DeleteFolderRequestSerializer : XmlElementSerializer<DeleteFolderRequest>
	{
		private QobjectSerializer qobj;
		private FolderTypeSerializer ft;
		private DistinguishedFolderIdSerializer dfis;

		public DeleteFolderRequestSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
			this.qobj = QobjectSerializer.Instance(null, xmlNamespace);
		}

		public static DeleteFolderRequestSerializer Instance(string elementName, string xmlNamespace)
		{
			DeleteFolderRequestSerializer instance = Interner.Intern<DeleteFolderRequestSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new DeleteFolderRequestSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, DeleteFolderRequest entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			this.qobj.Serialize(writer, entity);

			// Both values are written unconditionally through ValueWriter.Write with the
			// RequestEnum converter, and they must come before FolderIds to keep this element
			// order.
			ValueWriter.Write(writer, entity.DType, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", StringConverter.RequestEnum);
			ValueWriter.Write(writer, entity.DeleteSubFolders, "DeleteSubFolders", "http://schemas.microsoft.com/exchange/services/2006/messages", StringConverter.RequestEnum);

			// A null FolderIds omits the wrapper; an empty one writes an empty m:FolderIds
			// element.
			if (entity.FolderIds != null)
			{
				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");

				// Each entry is matched on its exact runtime type, so at most one of the two
				// branches runs, and an entry of any other type adds no child. Children follow the
				// list's order whatever their kind.
				foreach (BaseFolderId item in entity.FolderIds)
				{
					
					if (item.GetType() == typeof(FolderId))
					{
						this.ft = FolderTypeSerializer.Instance("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.ft.Serialize(writer, (FolderId)item);
					}
					
					if (item.GetType() == typeof(DistinguishedFolderId))
					{
						this.dfis = DistinguishedFolderIdSerializer.Instance("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.dfis.Serialize(writer, (DistinguishedFolderId)item);
					}
				}
				writer.WriteEndElement();
			}

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}	
	}

	/// <summary>
	/// Writes an EmptyFolderRequest in this order: shared content, DeleteType, then FolderIds.
	/// </summary>
	internal class EmptyFolderRequestSerializer : XmlElementSerializer<EmptyFolderRequest>
	{
		private QobjectSerializer qobj;
		private DistinguishedFolderIdSerializer dfis;
		private FolderTypeSerializer ft;

		public EmptyFolderRequestSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
			this.qobj = QobjectSerializer.Instance(null, xmlNamespace);
		}

		public static EmptyFolderRequestSerializer Instance(string elementName, string xmlNamespace)
		{
			EmptyFolderRequestSerializer instance = Interner.Intern<EmptyFolderRequestSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new EmptyFolderRequestSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, EmptyFolderRequest entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			this.qobj.Serialize(writer, entity);

			// The element is named DeleteType, but its value comes from the Type property.
			ValueWriter.Write(writer, entity.Type, "DeleteType", "http://schemas.microsoft.com/exchange/services/2006/messages", StringConverter.RequestEnum);

			if (entity.FolderIds != null)
			{
				writer.WriteStartElement("m", "FolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Uses the same exact-type dispatch as DeleteFolderRequestSerializer with the
				// DistinguishedFolderId test first. Because the two tests exclude each other, the
				// order of the checks does not change the output.
				foreach (BaseFolderId item in entity.FolderIds)
				{
					
					if (item.GetType() == typeof(DistinguishedFolderId))
					{
						dfis = DistinguishedFolderIdSerializer.Instance("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						dfis.Serialize(writer, (DistinguishedFolderId)item);
					}
					
					if (item.GetType() == typeof(FolderId))
					{
						this.ft = FolderTypeSerializer.Instance("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.ft.Serialize(writer, (FolderId)item);
					}
				}
				writer.WriteEndElement();
			}					
			
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}	
	}

	/// <summary>
	/// Writes a FindFolderRequest in this order: shared content, Traversal, FolderShape, page view,
	/// Restriction, ParentFolderIds. Each optional part is skipped when null.
	/// </summary>
	internal class FindFolderRequestSerializer : XmlElementSerializer<FindFolderRequest>
	{

		private QobjectSerializer qobj;
		/// <summary>
		/// These serializer fields share their names with the types they write. Each is assigned in
		/// Serialize just before it is used.
		/// </summary>
		private FolderShapeSerializer FolderShape;
		private FractionalPageFolderViewSerializer FractionalPageFolderView;
		private IndexedPageFolderViewSerializer IndexedPageFolderView;
		private RestrictionSerializer Restriction;
		private FolderTypeSerializer ft;
		private DistinguishedFolderIdSerializer dfis;

		public FindFolderRequestSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
			this.qobj = QobjectSerializer.Instance(null, xmlNamespace);
		}

		public static FindFolderRequestSerializer Instance(string elementName, string xmlNamespace)
		{
			FindFolderRequestSerializer instance = Interner.Intern<FindFolderRequestSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new FindFolderRequestSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, FindFolderRequest entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			this.qobj.Serialize(writer, entity);
			
			// Traversal is always written, even when every later optional part is absent.
			ValueWriter.Write(writer, entity.Traversal, "Traversal", "http://schemas.microsoft.com/exchange/services/2006/messages", StringConverter.RequestEnum);

			if (entity.FolderShape != null)
			{
				this.FolderShape = FolderShapeSerializer.Instance("FolderShape", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.FolderShape.Serialize(writer, entity.FolderShape);
			}
			
			// The page view is written as a FractionalPageFolderView or an IndexedPageFolderView
			// element, chosen by its exact runtime type, both in the messages namespace. A page
			// view of any other type is dropped, while the rest of the request is still written.
			if (entity.PageView != null)
			{
				if (entity.PageView.GetType() == typeof(FractionalPageFolderView))
				{
					this.FractionalPageFolderView = FractionalPageFolderViewSerializer.Instance("FractionalPageFolderView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.FractionalPageFolderView.Serialize(writer, (FractionalPageFolderView)entity.PageView);
				}
				
				if (entity.PageView.GetType() == typeof(IndexedPageFolderView))
				{
					this.IndexedPageFolderView = IndexedPageFolderViewSerializer.Instance("IndexedPageFolderView", "http://schemas.microsoft.com/exchange/services/2006/messages");
					this.IndexedPageFolderView.Serialize(writer, (IndexedPageFolderView)entity.PageView);
				}
			}	
			
			// Restriction and FolderShape are fetched in the messages namespace, unlike the folder
			// id entries below, which are written in the types namespace.
			if (entity.Restriction != null)
			{
				this.Restriction = RestrictionSerializer.Instance("Restriction", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.Restriction.Serialize(writer, entity.Restriction);
			}
			
			// Uses the same wrapper-and-dispatch scheme as FolderIds in the other requests, under
			// the name ParentFolderIds: null omits the wrapper, empty writes it with no children.
			if (entity.ParentFolderIds != null)
			{
				writer.WriteStartElement("m", "ParentFolderIds", "http://schemas.microsoft.com/exchange/services/2006/messages");
				foreach (BaseFolderId item in entity.ParentFolderIds)
				{
					if (item.GetType() == typeof(FolderId))
					{
						this.ft = FolderTypeSerializer.Instance("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.ft.Serialize(writer, (FolderId)item);
					}
					
					if (item.GetType() == typeof(DistinguishedFolderId))
					{
						this.dfis = DistinguishedFolderIdSerializer.Instance("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.dfis.Serialize(writer, (DistinguishedFolderId)item);
					}
				}
				writer.WriteEndElement();
			}

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}

	/// <summary>
	/// Writes a CreateFolderRequest in this order: shared content, an optional ParentFolderId, then
	/// the Folders list.
	/// </summary>
	internal class CreateFolderRequestSerializer : XmlElementSerializer<CreateFolderRequest>
	{
		private QobjectSerializer qobj;
		private TargetFolderIdSerializer parentFolderId;
		private FolderSerializer folder;
		private ContactsFolderSerializer contactsFolder;
		private CalendarFolderSerializer calendarFolder;
		private SearchFolderSerializer searchFolder;
		private TasksFolderSerializer tasksFolder;

		public CreateFolderRequestSerializer(string elementName, string xmlNamespace)
			:
			base(elementName, xmlNamespace)
		{
			this.qobj = QobjectSerializer.Instance(null, xmlNamespace);
		}

		public static CreateFolderRequestSerializer Instance(string elementName, string xmlNamespace)
		{
			CreateFolderRequestSerializer instance = Interner.Intern<CreateFolderRequestSerializer>(xmlNamespace + "/" + elementName);
			if (instance == null)
			{
				instance = new CreateFolderRequestSerializer(elementName, xmlNamespace);
				Interner.Add(instance);
			}
			return instance;
		}

		public override void Serialize(XmlWriter writer, CreateFolderRequest entity)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(Util.GetPrefixOf(XmlNamespace), ElementName, XmlNamespace);
			}

			this.qobj.Serialize(writer, entity);

			if (entity.ParentFolderId != null)
			{
				// The id is written by TargetFolderIdSerializer, but under the element name
				// ParentFolderId in the messages namespace.
				this.parentFolderId = TargetFolderIdSerializer.Instance("ParentFolderId", "http://schemas.microsoft.com/exchange/services/2006/messages");
				this.parentFolderId.Serialize(writer, entity.ParentFolderId);
			}

			// A null Folders omits the m:Folders wrapper; an empty list writes it with no
			// children.
			if (entity.Folders != null)
			{
				writer.WriteStartElement("m", "Folders", "http://schemas.microsoft.com/exchange/services/2006/messages");
				// Each folder is dispatched on its exact runtime type to one of five serializers,
				// each writing an element named after that type in the types namespace; a
				// CalendarFolder entry becomes a CalendarFolder element. A folder of any other
				// type, including a subclass of one of these five, produces no child.
				foreach (BaseFolder item in entity.Folders)
				{
					if (item.GetType() == typeof(Folder))
					{
						this.folder = FolderSerializer.Instance("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.folder.Serialize(writer, (Folder)item);
					}

					if (item.GetType() == typeof(ContactsFolder))
					{
						this.contactsFolder = ContactsFolderSerializer.Instance("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.contactsFolder.Serialize(writer, (ContactsFolder)item);
					}

					if (item.GetType() == typeof(CalendarFolder))
					{
						this.calendarFolder = CalendarFolderSerializer.Instance("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.calendarFolder.Serialize(writer, (CalendarFolder)item);
					}

					if (item.GetType() == typeof(SearchFolder))
					{
						this.searchFolder = SearchFolderSerializer.Instance("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.searchFolder.Serialize(writer, (SearchFolder)item);
					}

					if (item.GetType() == typeof(TasksFolder))
					{
						this.tasksFolder = TasksFolderSerializer.Instance("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
						this.tasksFolder.Serialize(writer, (TasksFolder)item);
					}
				}
				writer.WriteEndElement();
			}

			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
