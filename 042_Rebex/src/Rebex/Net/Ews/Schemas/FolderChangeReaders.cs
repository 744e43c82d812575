/*
 * Turns folder-change XML into FolderChangeType objects. FolderChangeReader reads the folder id,
 * then walks the Updates list, handing each DeleteFolderField, AppendToFolderField or
 * SetFolderField child to its own reader and keeping the results in document order. The append and
 * set readers pick out a folder element of one of five kinds and store it in Folder. Each field
 * reader passes any element it does not claim to a FolderChangeDescriptionReader. Every reader
 * comes from its Create method, which reuses the instance cached for that element name, so one
 * instance and its fields serve all reads of that name.
 */
namespace Rebex.Net.Ews.Schemas {
    using System.Collections.Generic;
    using System.Xml;

    /// <summary>
    /// Reads an AppendToFolderField element.
    /// </summary>
    internal class AppendToFolderFieldReader : ElementReader<AppendToFolderFieldType> {
        /// <summary>
        /// Reads the change-description fields that the folder-kind cases below leave alone. It is
        /// created once, with a null element name, when this reader is built.
        /// </summary>
        private FolderChangeDescriptionReader baseReader;
        /// <summary>
        /// These five readers are fetched from the cache only when their element appears, so each
        /// stays null until a read first meets that folder kind.
        /// </summary>
        private TasksFolderReader tasksFolderReader;
        private FolderReader folderReader;
        private SearchFolderReader searchFolderReader;
        private CalendarFolderReader calendarFolderReader;
        private ContactsFolderReader contactsFolderReader;

        /// <summary>
        /// Looks the reader up by type and element name. Only when the cache returns null is a new
        /// one built and registered, so later calls with the same name get the same instance.
        /// </summary>
        public static AppendToFolderFieldReader Create(string elementName) {
            AppendToFolderFieldReader reader = ReaderCache.Get<AppendToFolderFieldReader>(elementName);
            if (reader == null) {
                reader = new AppendToFolderFieldReader(elementName);
                ReaderCache.Add(reader);
            }
            return reader;
        }

        public AppendToFolderFieldReader(string elementName) : base(elementName) {
            baseReader = FolderChangeDescriptionReader.Create(null);
        }

        /// <summary>
        /// Any of the five folder elements replaces target.Folder, so if two appear, for example
        /// Folder then CalendarFolder, only the calendar folder is kept.
        /// </summary>
        public override void ReadContent(XmlReader reader, AppendToFolderFieldType target) {
            if (IsAtStart(reader)) {
                MoveNext(reader);
            }
            do {
                // Text, whitespace and end-tag nodes are not dispatched and go straight to the
                // advance step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "TasksFolder":
                            tasksFolderReader = TasksFolderReader.Create("TasksFolder");
                            // ReadSubtree confines the folder reader to this element and its
                            // descendants, so it cannot read on into sibling elements.
                            target.Folder = tasksFolderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "TasksFolder");
                            break;
                        case "Folder":
                            folderReader = FolderReader.Create("Folder");
                            target.Folder = folderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "Folder");
                            break;
                        case "SearchFolder":
                            searchFolderReader = SearchFolderReader.Create("SearchFolder");
                            target.Folder = searchFolderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "SearchFolder");
                            break;
                        case "CalendarFolder":
                            calendarFolderReader = CalendarFolderReader.Create("CalendarFolder");
                            target.Folder = calendarFolderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "CalendarFolder");
                            break;
                        case "ContactsFolder":
                            contactsFolderReader = ContactsFolderReader.Create("ContactsFolder");
                            target.Folder = contactsFolderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "ContactsFolder");
                            break;
                        default:
                            // Names not listed above, unknown ones included, go to the description
                            // reader together with this target. Base fields therefore land on the
                            // same object that holds the folder.
                            baseReader.ReadContent(reader, target);
                            break;
                    }
                }
                if (AdvanceEachNode) {
                    MoveNext(reader);
                }
            } while (HasNext(reader));
        }
    }

    /// <summary>
    /// Reads a DeleteFolderField element.
    /// </summary>
    internal class DeleteFolderFieldReader : ElementReader<DeleteFolderFieldType> {
        /// <summary>
        /// Built once in the constructor with a null element name; all of this field's content is
        /// read through it.
        /// </summary>
        private FolderChangeDescriptionReader baseReader;

        public static DeleteFolderFieldReader Create(string elementName) {
            DeleteFolderFieldReader reader = ReaderCache.Get<DeleteFolderFieldReader>(elementName);
            if (reader == null) {
                reader = new DeleteFolderFieldReader(elementName);
                ReaderCache.Add(reader);
            }
            return reader;
        }

        public DeleteFolderFieldReader(string elementName) : base(elementName) {
            baseReader = FolderChangeDescriptionReader.Create(null);
        }

        public override void ReadContent(XmlReader reader, DeleteFolderFieldType target) {
            if (IsAtStart(reader)) {
                MoveNext(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // No name is tested, so every element and attribute goes to the description
                    // reader and this class reads nothing of its own.
                    baseReader.ReadContent(reader, target);
                }
                if (AdvanceEachNode) {
                    MoveNext(reader);
                }
            } while (HasNext(reader));
        }
    }

    /// <summary>
    /// Reads a SetFolderField element.
    /// </summary>
    internal class SetFolderFieldReader : ElementReader<SetFolderFieldType> {
        /// <summary>
        /// Common change-description fields, read for any name the folder switch below does not
        /// claim.
        /// </summary>
        private FolderChangeDescriptionReader baseReader;
        /// <summary>
        /// Fetched from the cache only when the matching folder element is met, so each stays null
        /// until then.
        /// </summary>
        private FolderReader folderReader;
        private TasksFolderReader tasksFolderReader;
        private CalendarFolderReader calendarFolderReader;
        private ContactsFolderReader contactsFolderReader;
        private SearchFolderReader searchFolderReader;

        public static SetFolderFieldReader Create(string elementName) {
            SetFolderFieldReader reader = ReaderCache.Get<SetFolderFieldReader>(elementName);
            if (reader == null) {
                reader = new SetFolderFieldReader(elementName);
                ReaderCache.Add(reader);
            }
            return reader;
        }

        public SetFolderFieldReader(string elementName) : base(elementName) {
            baseReader = FolderChangeDescriptionReader.Create(null);
        }

        /// <summary>
        /// Handles the same five folder kinds as the append reader, and the same rule holds: a
        /// later folder element replaces an earlier one in target.Folder.
        /// </summary>
        public override void ReadContent(XmlReader reader, SetFolderFieldType target) {
            if (IsAtStart(reader)) {
                MoveNext(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Folder":
                            folderReader = FolderReader.Create("Folder");
                            // The subtree reader limits the folder reader to this element and its
                            // descendants.
                            target.Folder = folderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "Folder");
                            break;
                        case "TasksFolder":
                            tasksFolderReader = TasksFolderReader.Create("TasksFolder");
                            target.Folder = tasksFolderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "TasksFolder");
                            break;
                        case "CalendarFolder":
                            calendarFolderReader = CalendarFolderReader.Create("CalendarFolder");
                            target.Folder = calendarFolderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "CalendarFolder");
                            break;
                        case "ContactsFolder":
                            contactsFolderReader = ContactsFolderReader.Create("ContactsFolder");
                            target.Folder = contactsFolderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "ContactsFolder");
                            break;
                        case "SearchFolder":
                            searchFolderReader = SearchFolderReader.Create("SearchFolder");
                            target.Folder = searchFolderReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "SearchFolder");
                            break;
                        default:
                            // Unclaimed names are read by the description reader into this same
                            // target.
                            baseReader.ReadContent(reader, target);
                            break;
                    }
                }
                if (AdvanceEachNode) {
                    MoveNext(reader);
                }
            } while (HasNext(reader));
        }
    }

    /// <summary>
    /// Reads a FolderChange element: the folder to change and the list of updates.
    /// </summary>
    internal class FolderChangeReader : ElementReader<FolderChangeType> {
        /// <summary>
        /// Both id readers write to target.FolderId, so when FolderId and DistinguishedFolderId are
        /// both present, the later one in the document is kept.
        /// </summary>
        private FolderIdReader folderIdReader;
        private DistinguishedFolderIdReader distinguishedFolderIdReader;
        /// <summary>
        /// The three update readers are taken from the cache inside the Updates loop, and only for
        /// the kinds that actually occur.
        /// </summary>
        private DeleteFolderFieldReader deleteFieldReader;
        private AppendToFolderFieldReader appendFieldReader;
        private SetFolderFieldReader setFieldReader;

        public static FolderChangeReader Create(string elementName) {
            FolderChangeReader reader = ReaderCache.Get<FolderChangeReader>(elementName);
            if (reader == null) {
                reader = new FolderChangeReader(elementName);
                ReaderCache.Add(reader);
            }
            return reader;
        }

        /// <summary>
        /// No sub-readers are made here; each is fetched from the cache when its element is first
        /// seen.
        /// </summary>
        public FolderChangeReader(string elementName) : base(elementName) {
        }

        public override void ReadContent(XmlReader reader, FolderChangeType target) {
            if (IsAtStart(reader)) {
                MoveNext(reader);
            }
            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    // Names other than FolderId, DistinguishedFolderId and Updates have no case
                    // and are passed over by the advance step.
                    switch (reader.LocalName) {
                        case "FolderId":
                            folderIdReader = FolderIdReader.Create("FolderId");
                            target.FolderId = folderIdReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "FolderId");
                            break;
                        case "DistinguishedFolderId":
                            distinguishedFolderIdReader = DistinguishedFolderIdReader.Create("DistinguishedFolderId");
                            target.FolderId = distinguishedFolderIdReader.Deserialize(reader.ReadSubtree());
                            SkipElement(reader, "DistinguishedFolderId");
                            break;
                        case "Updates":
                            // The Updates element is read through its own subtree reader, and
                            // ReadToElement and MoveNext on that reader walk its children one by
                            // one.
                            XmlReader updatesReader = reader.ReadSubtree();
                            // A new list is made for each Updates element. An Updates with no
                            // children yields an empty array rather than null, and a second
                            // Updates element replaces the first.
                            List<FolderChangeDescriptionType> updates = new List<FolderChangeDescriptionType>();
                            while (ReadToElement(updatesReader)) {
                                if (reader.NodeType == XmlNodeType.Element) {
                                    // Unknown child names have no case and are passed over. Known
                                    // ones are appended in document order, so Set, Delete, Set
                                    // gives a three-entry array in that order.
                                    switch (updatesReader.LocalName) {
                                        case "DeleteFolderField":
                                            deleteFieldReader = DeleteFolderFieldReader.Create("DeleteFolderField");
                                            // The result is cast to the common base type so all
                                            // three change kinds share one list.
                                            updates.Add((FolderChangeDescriptionType)deleteFieldReader.Deserialize(updatesReader.ReadSubtree()));
                                            SkipElement(reader, "DeleteFolderField");
                                            break;
                                        case "AppendToFolderField":
                                            appendFieldReader = AppendToFolderFieldReader.Create("AppendToFolderField");
                                            updates.Add((FolderChangeDescriptionType)appendFieldReader.Deserialize(updatesReader.ReadSubtree()));
                                            SkipElement(reader, "AppendToFolderField");
                                            break;
                                        case "SetFolderField":
                                            setFieldReader = SetFolderFieldReader.Create("SetFolderField");
                                            updates.Add((FolderChangeDescriptionType)setFieldReader.Deserialize(updatesReader.ReadSubtree()));
                                            SkipElement(reader, "SetFolderField");
                                            break;
                                    }
                                }
                                MoveNext(updatesReader);
                            }
                            // The array is assigned only after the whole Updates subtree has been
                            // walked.
                            target.Updates = updates.ToArray();
                            break;
                    }
                }
                if (AdvanceEachNode) {
                    MoveNext(reader);
                }
            } while (HasNext(reader));
        }
    }
}
