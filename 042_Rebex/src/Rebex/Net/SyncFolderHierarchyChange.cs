/*
 * Reads folder-hierarchy sync change elements into their change objects. Each serializer loops
 * over the nodes of its input and acts only on elements and attributes. The Create and Update
 * serializers pick out a folder element by its local name, parse it with the matching folder
 * serializer into the Folder property, and hand every other element to
 * SyncFolderHierarchyChangeSerializer. That serializer in turn passes each element to
 * SyncChangeSerializer.DeserializeChange. The Delete serializer has no folder element and sends
 * every element straight to that base. All serializers are obtained through Create, which returns
 * the instance already registered in Types for an element name before it builds a new one.
 */
using System;

using Rebex.Net.Serialization;


namespace Rebex.Net
{
	//
	// SyncFolderHierarchyChange
	//

	internal class SyncFolderHierarchyChangeSerializer : ComplexTypeSerializer<SyncFolderHierarchyChange>
	{
		/// <summary>
		/// Serializer for the fields shared by all sync changes. It is fetched once in the
		/// constructor with a null element name and used for every element this type meets.
		/// </summary>
		private SyncChangeSerializer _element_Base;

		/// <summary>
		/// Returns the instance Types already holds for elementName; only when none is found is a
		/// new one built and registered.
		/// </summary>
		public static SyncFolderHierarchyChangeSerializer Create(string elementName)
		{
			SyncFolderHierarchyChangeSerializer _instance;
			if ((_instance = Types.GetSerializer<SyncFolderHierarchyChangeSerializer>(elementName)) == null)
			{
				_instance = new SyncFolderHierarchyChangeSerializer(elementName);
				Types.RegisterSerializer(_instance);
			}
			return _instance;
		}

		public SyncFolderHierarchyChangeSerializer(string elementName) : base(elementName)
		{
			_element_Base = SyncChangeSerializer.Create(null);
		}

		/// <summary>
		/// Every element or attribute node goes to DeserializeChange on the same inst, so this type
		/// reads no fields of its own. Nodes of other types are only stepped over.
		/// </summary>
		public override void Deserialize(System.Xml.XmlReader reader, SyncFolderHierarchyChange inst)
		{
			if (BeginLoop(reader)) { MoveToContent(reader); }
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_element_Base.DeserializeChange(reader, inst);
				}
				if (IsMoveToAllowed) { MoveToContent(reader); }
			}
			while (ContinueLoop(reader));
		}
	}

	//
	// SyncFolderHierarchyCreate
	//

	internal class SyncFolderHierarchyCreateSerializer : ComplexTypeSerializer<SyncFolderHierarchyCreate>
	{
		/// <summary>
		/// Base serializer for non-folder elements, fetched at construction. The five folder
		/// serializers below are assigned from Create only when their element appears.
		/// </summary>
		private SyncFolderHierarchyChangeSerializer _element_Base;
		private TasksFolderSerializer _element_TasksFolder;
		private FolderSerializer _element_Folder;
		private SearchFolderSerializer _element_SearchFolder;
		private CalendarFolderSerializer _element_CalendarFolder;
		private ContactsFolderSerializer _element_ContactsFolder;

		public static SyncFolderHierarchyCreateSerializer Create(string elementName)
		{
			SyncFolderHierarchyCreateSerializer _instance;
			if ((_instance = Types.GetSerializer<SyncFolderHierarchyCreateSerializer>(elementName)) == null)
			{
				_instance = new SyncFolderHierarchyCreateSerializer(elementName);
				Types.RegisterSerializer(_instance);
			}
			return _instance;
		}

		public SyncFolderHierarchyCreateSerializer(string elementName) : base(elementName)
		{
			_element_Base = SyncFolderHierarchyChangeSerializer.Create(null);
		}

		/// <summary>
		/// Each folder case parses that element's subtree and stores the result in inst.Folder, so
		/// if several folder elements occur, the last one overwrites the earlier ones.
		/// </summary>
		public override void Deserialize(System.Xml.XmlReader reader, SyncFolderHierarchyCreate inst)
		{
			if (BeginLoop(reader)) { MoveToContent(reader); }
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "TasksFolder":
						_element_TasksFolder = TasksFolderSerializer.Create("TasksFolder");
						inst.Folder = _element_TasksFolder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "TasksFolder");
						break;
					case "Folder":
						_element_Folder = FolderSerializer.Create("Folder");
						inst.Folder = _element_Folder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Folder");
						break;
					case "SearchFolder":
						_element_SearchFolder = SearchFolderSerializer.Create("SearchFolder");
						inst.Folder = _element_SearchFolder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "SearchFolder");
						break;
					case "CalendarFolder":
						_element_CalendarFolder = CalendarFolderSerializer.Create("CalendarFolder");
						inst.Folder = _element_CalendarFolder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "CalendarFolder");
						break;
					case "ContactsFolder":
						_element_ContactsFolder = ContactsFolderSerializer.Create("ContactsFolder");
						inst.Folder = _element_ContactsFolder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "ContactsFolder");
						break;
					// Any element whose name is not one of the five folder kinds falls to the base
					// serializer, which fills the shared change fields on this same inst.
					default:
						_element_Base.Deserialize(reader, inst);
						break;
					}
				}
				if (IsMoveToAllowed) { MoveToContent(reader); }
			}
			while (ContinueLoop(reader));
		}
	}

	//
	// SyncFolderHierarchyDelete
	//

	internal class SyncFolderHierarchyDeleteSerializer : ComplexTypeSerializer<SyncFolderHierarchyDelete>
	{
		/// <summary>
		/// A delete change carries no folder element, so only the base serializer is held and every
		/// element is routed to it.
		/// </summary>
		private SyncFolderHierarchyChangeSerializer _element_Base;

		public static SyncFolderHierarchyDeleteSerializer Create(string elementName)
		{
			SyncFolderHierarchyDeleteSerializer _instance;
			if ((_instance = Types.GetSerializer<SyncFolderHierarchyDeleteSerializer>(elementName)) == null)
			{
				_instance = new SyncFolderHierarchyDeleteSerializer(elementName);
				Types.RegisterSerializer(_instance);
			}
			return _instance;
		}

		public SyncFolderHierarchyDeleteSerializer(string elementName) : base(elementName)
		{
			_element_Base = SyncFolderHierarchyChangeSerializer.Create(null);
		}

		public override void Deserialize(System.Xml.XmlReader reader, SyncFolderHierarchyDelete inst)
		{
			if (BeginLoop(reader)) { MoveToContent(reader); }
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					_element_Base.Deserialize(reader, inst);
				}
				if (IsMoveToAllowed) { MoveToContent(reader); }
			}
			while (ContinueLoop(reader));
		}
	}

	//
	// SyncFolderHierarchyUpdate
	//

	internal class SyncFolderHierarchyUpdateSerializer : ComplexTypeSerializer<SyncFolderHierarchyUpdate>
	{
		private SyncFolderHierarchyChangeSerializer _element_Base;
		private FolderSerializer _element_Folder;
		private TasksFolderSerializer _element_TasksFolder;
		private CalendarFolderSerializer _element_CalendarFolder;
		private ContactsFolderSerializer _element_ContactsFolder;
		private SearchFolderSerializer _element_SearchFolder;

		public static SyncFolderHierarchyUpdateSerializer Create(string elementName)
		{
			SyncFolderHierarchyUpdateSerializer _instance;
			if ((_instance = Types.GetSerializer<SyncFolderHierarchyUpdateSerializer>(elementName)) == null)
			{
				_instance = new SyncFolderHierarchyUpdateSerializer(elementName);
				Types.RegisterSerializer(_instance);
			}
			return _instance;
		}

		public SyncFolderHierarchyUpdateSerializer(string elementName) : base(elementName)
		{
			_element_Base = SyncFolderHierarchyChangeSerializer.Create(null);
		}

		/// <summary>
		/// Accepts the same five folder kinds as the Create serializer, with the cases in a
		/// different order. The switch matches exact names, so the order of cases does not change
		/// which serializer runs.
		/// </summary>
		public override void Deserialize(System.Xml.XmlReader reader, SyncFolderHierarchyUpdate inst)
		{
			if (BeginLoop(reader)) { MoveToContent(reader); }
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
					case "Folder":
						_element_Folder = FolderSerializer.Create("Folder");
						inst.Folder = _element_Folder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "Folder");
						break;
					case "TasksFolder":
						_element_TasksFolder = TasksFolderSerializer.Create("TasksFolder");
						inst.Folder = _element_TasksFolder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "TasksFolder");
						break;
					case "CalendarFolder":
						_element_CalendarFolder = CalendarFolderSerializer.Create("CalendarFolder");
						inst.Folder = _element_CalendarFolder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "CalendarFolder");
						break;
					case "ContactsFolder":
						_element_ContactsFolder = ContactsFolderSerializer.Create("ContactsFolder");
						inst.Folder = _element_ContactsFolder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "ContactsFolder");
						break;
					case "SearchFolder":
						_element_SearchFolder = SearchFolderSerializer.Create("SearchFolder");
						inst.Folder = _element_SearchFolder.Deserialize(reader.ReadSubtree());
						SkipUnknown(reader, "SearchFolder");
						break;
					default:
						// Names outside the five folder kinds go to the base serializer, which
						// reads the shared change fields into this inst.
						_element_Base.Deserialize(reader, inst);
						break;
					}
				}
				if (IsMoveToAllowed) { MoveToContent(reader); }
			}
			while (ContinueLoop(reader));
		}
	}
}
