/*
 * Maps a folder-info response onto a FolderInfoResponseMessage. Each Folder, SearchFolder,
 * TasksFolder, ContactsFolder or CalendarFolder child of Folders is parsed by the cached reader
 * for that kind and added in document order, and the resulting list becomes the Folders array.
 * Every other element or attribute goes to a ResponseMessageReader created in the constructor,
 * which fills the response fields this message shares with other responses.
 */
using System;
using System.Collections.Generic;

namespace Rebex.Exchange
{
    class FolderInfoResponseMessageReader : Reader<FolderInfoResponseMessage>
    {
        ResponseMessageReader m_ResponseMessageReader;
        FolderReader m_FolderReader;
        SearchFolderReader m_SearchFolderReader;
        TasksFolderReader m_TasksFolderReader;
        ContactsFolderReader m_ContactsFolderReader;
        CalendarFolderReader m_CalendarFolderReader;

        public FolderInfoResponseMessageReader(string tagName): base(tagName)
        {
            // Created with no tag name because it only works on the current node in the default
            // branch and never opens a child element of its own.
            m_ResponseMessageReader = ResponseMessageReader.Create(null);
        }

        public new static FolderInfoResponseMessageReader Create(string tagName)
        {
            FolderInfoResponseMessageReader reader = CreatedReadersCache.Get<FolderInfoResponseMessageReader>(tagName);
            if (reader == null)
            {
                reader = new FolderInfoResponseMessageReader(tagName);
                CreatedReadersCache.Set(reader);
            }
            return (reader);
        }

        public override void Read(System.Xml.XmlReader xmlReader, FolderInfoResponseMessage instance)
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
                        case "Folders":
                            // Scoping the inner loop to a subtree stops child folders from being
                            // mistaken for siblings of Folders in the outer switch. Each child
                            // then gets its own subtree, so its reader sees only that element.
                            System.Xml.XmlReader externalSubtr = xmlReader.ReadSubtree();
                            List<BaseFolder> folders = new List<BaseFolder>();
                            while (ReadNextInSubtree(externalSubtr))
                            {
                                if (xmlReader.NodeType == System.Xml.XmlNodeType.Element)
                                {
                                    string tagName = externalSubtr.LocalName;
                                    switch (tagName)
                                    {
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

                                        case "TasksFolder":
                                            m_TasksFolderReader = TasksFolderReader.Create("TasksFolder");
                                            folders.Add(m_TasksFolderReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "TasksFolder");
                                            break;

                                        case "ContactsFolder":
                                            m_ContactsFolderReader = ContactsFolderReader.Create("ContactsFolder");
                                            folders.Add(m_ContactsFolderReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "ContactsFolder");
                                            break;

                                        case "CalendarFolder":
                                            m_CalendarFolderReader = CalendarFolderReader.Create("CalendarFolder");
                                            folders.Add(m_CalendarFolderReader.Read(externalSubtr.ReadSubtree()));
                                            ReadEnd(xmlReader, "CalendarFolder");
                                            break;

                                        // Unlisted child names add nothing to the list.
                                        default:
                                            break;
                                    }
                                }
                                // This is called with the subtree reader after every node of the
                                // inner loop, so unmatched children reach it as well as matched
                                // ones.
                                ReadUnknown(externalSubtr);
                            }
                            // This is assigned even when no child matched, which gives a
                            // zero-length array. When Folders is absent, the property keeps its
                            // prior value.
                            instance.Folders = folders.ToArray();
                            break;
                        default:
                            // Everything except Folders, attributes included, goes to the base
                            // reader on the same node, so this switch only has to handle the one
                            // field specific to this message.
                            m_ResponseMessageReader.Read(xmlReader, instance);
                            break;
                    }
                }
                if (UnknownSchemaBehavior) ReadUnknown(xmlReader);
            }
            while (ReadNext(xmlReader));
        }
    }
}
