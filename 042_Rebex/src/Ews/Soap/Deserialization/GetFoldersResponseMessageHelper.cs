/*
 * Reads a GetFoldersResponseMessage element into an object. A ParentFolderId child and a Folders
 * list are parsed here, and any other element goes to a shared ResponseMessageHelper that fills
 * the common response fields on the same object. Each folder kind has its own helper, taken from
 * HelperCache by name when its element is met. That helper deserializes a subtree reader, and the
 * result is stored as a BaseFolder. Parsing starts at the current element and continues until the
 * base class's ReadNext returns false.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;


#endregion

namespace Ews.Soap.Deserialization
{
    internal class GetFoldersResponseMessageHelper : DeserializationHelper<GetFoldersResponseMessage>
    {
        private ResponseMessageHelper responseMessageHelper;
		private ParentFolderIdHelper parentFolderIdHelper;
		private FolderHelper folderHelper;
		private ContactsFolderHelper contactsFolderHelper;
		private CalendarFolderHelper calendarFolderHelper;
		private SearchFolderHelper searchFolderHelper;
		private TasksFolderHelper tasksFolderHelper;

		/// <summary>
		/// Returns the helper cached under p, creating and caching a new one on first request.
		/// </summary>
		public static GetFoldersResponseMessageHelper GetInstance(string p)
		{
		    GetFoldersResponseMessageHelper result = HelperCache.GetObject<GetFoldersResponseMessageHelper>(p);
		    if (result == null)
		    {
		        result = new GetFoldersResponseMessageHelper(p);
		        HelperCache.AddObject(result);
		    }
		    return result;
		}

		public GetFoldersResponseMessageHelper(string p)
            : base(p)
		{
            // Obtained once with a null name and shared by every element this helper does not
            // recognise itself.
            responseMessageHelper = ResponseMessageHelper.GetInstance(null);
		}

		public override void ReadContent(XmlReader p0, GetFoldersResponseMessage p1)
		{
			if (IsStartElement(p0))
			{
				ClearAttributes(p0);
			}		
			do
			{
				// Non-element, non-attribute nodes are not dispatched; only the trailing attribute
				// check runs for them.
				if (p0.NodeType != XmlNodeType.Element && p0.NodeType != XmlNodeType.Attribute)
				{
				}
				else
				{
					switch (p0.LocalName)
					{
					    case "ParentFolderId":
					        parentFolderIdHelper = ParentFolderIdHelper.GetInstance("ParentFolderId");
					        // A second ParentFolderId would overwrite the first, since the
					        // property is simply reassigned.
					        p1.ParentFolderId = parentFolderIdHelper.Deserialize(p0.ReadSubtree());
					        EnsureEndElement(p0, "ParentFolderId");
					        break;
					    case "Folders":
					        XmlReader i2 = p0.ReadSubtree();
					        // The five folder kinds land in one list in document order and are
					        // cast to their common BaseFolder type. For example, Folder,
					        // CalendarFolder, Folder gives a three-element array of those types in
					        // that order. An empty Folders element yields a zero-length array.
					        System.Collections.Generic.List<BaseFolder> internalarrayList = new System.Collections.Generic.List<BaseFolder>();
					        while (ReadNextChild(i2)) {
					            if (p0.NodeType == XmlNodeType.Element)
					            {
					                switch (i2.LocalName)
					                {
					                    case "Folder":
					                        folderHelper = FolderHelper.GetInstance("Folder");
					                        internalarrayList.Add((BaseFolder)folderHelper.Deserialize(i2.ReadSubtree()));
					                        EnsureEndElement(p0, "Folder");
					                        break;
					                    case "ContactsFolder":
					                        contactsFolderHelper = ContactsFolderHelper.GetInstance("ContactsFolder");
					                        internalarrayList.Add((BaseFolder)contactsFolderHelper.Deserialize(i2.ReadSubtree()));
					                        EnsureEndElement(p0, "ContactsFolder");
					                        break;
					                    case "CalendarFolder":
					                        calendarFolderHelper = CalendarFolderHelper.GetInstance("CalendarFolder");
					                        internalarrayList.Add((BaseFolder)calendarFolderHelper.Deserialize(i2.ReadSubtree()));
					                        EnsureEndElement(p0, "CalendarFolder");
					                        break;
					                    case "SearchFolder":
					                        searchFolderHelper = SearchFolderHelper.GetInstance("SearchFolder");
					                        internalarrayList.Add((BaseFolder)searchFolderHelper.Deserialize(i2.ReadSubtree()));
					                        EnsureEndElement(p0, "SearchFolder");
					                        break;
					                    case "TasksFolder":
					                        tasksFolderHelper = TasksFolderHelper.GetInstance("TasksFolder");
					                        internalarrayList.Add((BaseFolder)tasksFolderHelper.Deserialize(i2.ReadSubtree()));
					                        EnsureEndElement(p0, "TasksFolder");
					                        break;
					
					                    // Unknown child names inside Folders are ignored and add
					                    // nothing to the list.
					                    default:
					                        break;
					                }
					            }
					            ClearAttributes(i2);
					        }
					        p1.Folders = internalarrayList.ToArray();
					        break;
						default:
							// Every top-level name other than ParentFolderId and Folders is handed
							// to the shared base reader with the same reader and target.
							responseMessageHelper.ReadBaseElement(p0, p1);
							break;
					}
				}
				if (HasMoreAttributes)
				{
					ClearAttributes(p0);
				}
			}
			while (ReadNext(p0));
		}
    }
}
