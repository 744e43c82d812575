/*
 * Reads a folder-info response element into a FolderInfoResponseMessage. The Folders child is
 * expanded into an array of BaseFolder built from Folder, SearchFolder, TasksFolder,
 * ContactsFolder and CalendarFolder children, each read by its own converter through a subtree
 * reader. Every other element is handed to the ResponseMessageConverter fetched in the
 * constructor. Child converters are obtained through Create only when their element first appears.
 */
using System;
using System.Collections.Generic;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class FolderInfoResponseFoldersConverter : ObjectConverter<FolderInfoResponseMessage>
	{
		private ResponseMessageConverter _responseMessageConverter;
		private FolderConverter _folderConverter;
		private SearchFolderConverter _searchFolderConverter;
		private TasksFolderConverter _tasksFolderConverter;
		private ContactsFolderConverter _contactsFolderConverter;
		private CalendarFolderConverter _calendarFolderConverter;

		public static FolderInfoResponseFoldersConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<FolderInfoResponseFoldersConverter>(elementName);
			if (result == null)
			{
				result = new FolderInfoResponseFoldersConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public FolderInfoResponseFoldersConverter(string elementName)
			: base(elementName)
		{
			// Only the fallback converter is fetched up front; a null element name is passed
			// because it is used on the same elements as this converter rather than on a named
			// child.
			_responseMessageConverter = ResponseMessageConverter.Create(null);
		}

		public override void ReadXml(XmlReader reader, FolderInfoResponseMessage value)
		{
			if (StartRead(reader))
			{
				Skip(reader);
			}
			do
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
				{
					// CHILD:Folders
					if (reader.LocalName == "Folders")
					{
						XmlReader ExplicitSubTree = reader.ReadSubtree();
						List<BaseFolder> ExplicitArray_Converter = new List<BaseFolder>();
						// Each pass handles one child of Folders. Kinds not named in the switch
						// add nothing, so the array keeps only the five folder kinds, in document
						// order.
						while (NodeOnFirstNodeElementName(ExplicitSubTree))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								// The element name alone picks the converter, so a TasksFolder
								// child yields whatever TasksFolderConverter returns, stored under
								// the common BaseFolder type.
								switch (ExplicitSubTree.LocalName)
								{
									case "Folder":
										_folderConverter = FolderConverter.Create("Folder");
										ExplicitArray_Converter.Add(_folderConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "Folder");
										break;
									case "SearchFolder":
										_searchFolderConverter = SearchFolderConverter.Create("SearchFolder");
										ExplicitArray_Converter.Add(_searchFolderConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "SearchFolder");
										break;
									case "TasksFolder":
										_tasksFolderConverter = TasksFolderConverter.Create("TasksFolder");
										ExplicitArray_Converter.Add(_tasksFolderConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "TasksFolder");
										break;
									case "ContactsFolder":
										_contactsFolderConverter = ContactsFolderConverter.Create("ContactsFolder");
										ExplicitArray_Converter.Add(_contactsFolderConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "ContactsFolder");
										break;
									case "CalendarFolder":
										_calendarFolderConverter = CalendarFolderConverter.Create("CalendarFolder");
										ExplicitArray_Converter.Add(_calendarFolderConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "CalendarFolder");
										break;
								}
							}
							Skip(ExplicitSubTree);
						}
						// An empty Folders element yields a zero-length array rather than null,
						// and a repeated Folders element replaces the earlier array.
						value.Folders = ExplicitArray_Converter.ToArray();
					}
					else
					{
						// Elements other than Folders fill the same object through the shared
						// response-message converter.
						_responseMessageConverter.ReadXml(reader, value);
					}
				}
				if (_simpleNode)
				{
					Skip(reader);
				}
			}
			while (ContinueRead(reader));
		}
	}
}
