/*
 * Reads a RootFolder element into a RootFolder object. Its Folders child becomes an array of
 * BaseFolder built from five folder kinds, each read by its own converter on a subtree reader. The
 * paging children IndexedPagingOffset, NumeratorOffset, AbsoluteDenominator,
 * IncludesLastItemInRange and TotalItemsInView are read as typed content, each paired with a
 * HasValue flag. There is no fallback converter, so any other child is ignored.
 * FindFolderResponseRootFolderConverter calls this converter for its RootFolder child.
 */
using System;
using System.Collections.Generic;
using System.Xml;

#pragma warning disable 1591

namespace Rebex.Net.Servers.Xml
{
	class RootFolderConverter : ObjectConverter<RootFolder>
	{
		private TasksFolderConverter _tasksFolderConverter;
		private CalendarFolderConverter _calendarFolderConverter;
		private ContactsFolderConverter _contactsFolderConverter;
		private FolderConverter _folderConverter;
		private SearchFolderConverter _searchFolderConverter;

		public static RootFolderConverter Create(string elementName)
		{
			var result = ObjectConverter.GetConverter<RootFolderConverter>(elementName);
			if (result == null)
			{
				result = new RootFolderConverter(elementName);
				ObjectConverter.PutConverter(result);
			}
			return result;
		}

		public RootFolderConverter(string elementName)
			: base(elementName)
		{
		}

		public override void ReadXml(XmlReader reader, RootFolder value)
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
						// Children are handled in document order, and names outside the five cases
						// add nothing, so the array holds only recognised folders.
						while (NodeOnFirstNodeElementName(ExplicitSubTree))
						{
							if (reader.NodeType == XmlNodeType.Element)
							{
								// The case order does not matter; the element name alone selects
								// the converter used for each child.
								switch (ExplicitSubTree.LocalName)
								{
									case "TasksFolder":
										_tasksFolderConverter = TasksFolderConverter.Create("TasksFolder");
										ExplicitArray_Converter.Add(_tasksFolderConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "TasksFolder");
										break;
									case "CalendarFolder":
										_calendarFolderConverter = CalendarFolderConverter.Create("CalendarFolder");
										ExplicitArray_Converter.Add(_calendarFolderConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "CalendarFolder");
										break;
									case "ContactsFolder":
										_contactsFolderConverter = ContactsFolderConverter.Create("ContactsFolder");
										ExplicitArray_Converter.Add(_contactsFolderConverter.ReadObject(ExplicitSubTree.ReadSubtree()));
										ReadEndElement(reader, "ContactsFolder");
										break;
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
								}
							}
							Skip(ExplicitSubTree);
						}
						// A Folders element with no recognised children yields a zero-length array
						// rather than null, and a repeated Folders element replaces the earlier
						// array.
						value.Folders = ExplicitArray_Converter.ToArray();
					}
					// CHILD:IndexedPagingOffset
					else if (reader.LocalName == "IndexedPagingOffset")
					{
						// XmlReader.ReadContentAsInt throws FormatException when the content is
						// not an xs:int. The matching HasValue flag is set only after a successful
						// read, so a throw leaves the flag as it was.
						value.IndexedPagingOffset = reader.ReadContentAsInt();
						// Each HasValue flag records that the paging value appeared, because an
						// int left at its default of 0 can't be told apart from a 0 that was sent.
						value.IndexedPagingOffsetHasValue = true;
					}
					// CHILD:NumeratorOffset
					else if (reader.LocalName == "NumeratorOffset")
					{
						value.NumeratorOffset = reader.ReadContentAsInt();
						value.NumeratorOffsetHasValue = true;
					}
					// CHILD:AbsoluteDenominator
					else if (reader.LocalName == "AbsoluteDenominator")
					{
						value.AbsoluteDenominator = reader.ReadContentAsInt();
						value.AbsoluteDenominatorHasValue = true;
					}
					// CHILD:IncludesLastItemInRange
					else if (reader.LocalName == "IncludesLastItemInRange")
					{
						// ReadContentAsBoolean accepts the xs:boolean forms true, false, 1 and 0.
						value.IncludesLastItemInRange = reader.ReadContentAsBoolean();
						value.IncludesLastItemInRangeHasValue = true;
					}
					// CHILD:TotalItemsInView
					else if (reader.LocalName == "TotalItemsInView")
					{
						value.TotalItemsInView = reader.ReadContentAsInt();
						value.TotalItemsInViewHasValue = true;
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
