/*
 * Fills a FindFolderParent from a find-folder result node. The paging numbers are read as typed
 * content, each with a flag recording that it was present. The Folders element is walked child by
 * child: each known folder kind goes to its own cached reader, and the results are collected in
 * document order into a BaseFolder array. Unrecognised names at either level fall to an empty
 * default and change nothing on the instance. Apart from the last reader fetched for each folder
 * kind, the reader keeps no state between calls.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Exchange
{
    class FindFolderParentReader : Reader<FindFolderParent>
    {
        TasksFolderReader m_TasksFolderReader;
        CalendarFolderReader m_CalendarFolderReader;
        ContactsFolderReader m_ContactsFolderReader;
        FolderReader m_FolderReader;
        SearchFolderReader m_SearchFolderReader;

        public FindFolderParentReader(string tagName): base(tagName)
        {
        }

        /// <summary>
        /// Returns the reader cached for this tag name. A new one is built and registered only when
        /// the lookup misses, so nested readers requested by name can be reused rather than rebuilt
        /// for every element.
        /// </summary>
        public new static FindFolderParentReader Create(string tagName)
        {
            FindFolderParentReader reader = CreatedReadersCache.Get<FindFolderParentReader>(tagName);
            if (reader == null)
            {
                reader = new FindFolderParentReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, FindFolderParent instance)
        {
            if (IsUnknown(xmlReader))
            {
                ReadUnknown(xmlReader);
            }
            do
            {
                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element || xmlReader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string localName = xmlReader.LocalName;
                    switch (localName)
                    {
                        // A subtree reader is opened so the inner loop stays within Folders, and
                        // each child folder then gets its own nested subtree for its reader. A
                        // subtree reader moves the reader it was made from, so the node-type check
                        // and the ReadEnd calls on xmlReader see the same position as
                        // externalSubtr.
                        case "Folders":
                            System.Xml.XmlReader externalSubtr = xmlReader.ReadSubtree();
                            List<BaseFolder> folders = new List<BaseFolder>();
                            while (ReadNextInSubtree(externalSubtr))
                            {
                                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    string tagName = externalSubtr.LocalName;
                                    switch (tagName)
                                    {
                                        case "TasksFolder":
                                            m_TasksFolderReader = TasksFolderReader.Create("TasksFolder");
                                            folders.Add(m_TasksFolderReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "TasksFolder");
                                            break;

                                        case "CalendarFolder":
                                            m_CalendarFolderReader = CalendarFolderReader.Create("CalendarFolder");
                                            folders.Add(m_CalendarFolderReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "CalendarFolder");
                                            break;

                                        case "ContactsFolder":
                                            m_ContactsFolderReader = ContactsFolderReader.Create("ContactsFolder");
                                            folders.Add(m_ContactsFolderReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "ContactsFolder");
                                            break;

                                        case "Folder":
                                            m_FolderReader = FolderReader.Create("Folder");
                                            folders.Add(m_FolderReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "Folder");
                                            break;

                                        case "SearchFolder":
                                            m_SearchFolderReader = SearchFolderReader.Create("SearchFolder");
                                            folders.Add(m_SearchFolderReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "SearchFolder");
                                            break;

                                        // Any other child name adds nothing, so the array holds
                                        // only the five recognised kinds, in document order.
                                        default:
                                            break;
                                    }
                                }
                                ReadUnknown(externalSubtr);
                            }
                            // This is assigned even when nothing was collected, so an empty
                            // Folders element gives a zero-length array. If Folders never appears,
                            // the property keeps its prior value.
                            instance.Folders = folders.ToArray();
                            break;
                        // The paging values are read with ReadContentAsInt and
                        // ReadContentAsBoolean on the current node, without the IsEmptyElement
                        // step that element text uses elsewhere. XmlConvert rules apply, so
                        // IncludesLastItemInRange accepts "true", "false", "1" or "0". Each
                        // HasValue flag is set only after a successful parse, which lets a real 0
                        // or false be told apart from a missing value. Text that fails to parse
                        // throws before the flag is set.
                        case "IndexedPagingOffset":
                            instance.IndexedPagingOffset = xmlReader.ReadContentAsInt();
                            instance.IndexedPagingOffsetHasValue = true;
                            break;
                        case "NumeratorOffset":
                            instance.NumeratorOffset = xmlReader.ReadContentAsInt();
                            instance.NumeratorOffsetHasValue = true;
                            break;
                        case "AbsoluteDenominator":
                            instance.AbsoluteDenominator = xmlReader.ReadContentAsInt();
                            instance.AbsoluteDenominatorHasValue = true;
                            break;
                        case "IncludesLastItemInRange":
                            instance.IncludesLastItemInRange = xmlReader.ReadContentAsBoolean();
                            instance.IncludesLastItemInRangeHasValue = true;
                            break;
                        case "TotalItemsInView":
                            instance.TotalItemsInView = xmlReader.ReadContentAsInt();
                            instance.TotalItemsInViewHasValue = true;
                            break;
                        default:
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }
}
