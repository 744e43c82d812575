/*
 * Reads subscription settings into a joqsg: folder id lists, event type lists, a watermark string
 * and the SubscribeToAllFolders flag. It is not one of the dlzjm serializers. garev and pxtzj each
 * hold one obtained from uqopv(null) and call naade from their default branch, passing their own
 * request object. FolderIds and EventTypes are each read through a subtree reader, and their
 * children are collected into a list and stored as an array.
 */
namespace rtuin
{
    using System.Xml.Serialization;
    internal class avfoo : jwizo
    {
        /// <summary>
        /// Both fields are reassigned from the zvhwo and dxyhv factories each time a matching child
        /// element is read, rather than being set up in the constructor.
        /// </summary>
        private zvhwo distinguishedFolderSerializer;
        private dxyhv folderSerializer;

        public static avfoo uqopv(string elementName)
        {
            var result = tjugs.dcvcu<avfoo>(elementName);
            if (result == null)
            {
                result = new avfoo(elementName);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public avfoo(string elementName) : base(elementName) { }
        /// <summary>
        /// Runs its own do/while over the reader it is given, advancing it with kauyc and xjgse. A
        /// caller that delegates here resumes from wherever this loop leaves the reader.
        /// </summary>
        public void naade(System.Xml.XmlReader reader, joqsg value)
        {
            if (lbfyj(reader))
                this.kauyc(reader);
            do
            {
                if ((reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "FolderIds":
                            // ReadSubtree gives a reader confined to FolderIds, and rzhry drives
                            // it child by child. DistinguishedFolderId and FolderId results go
                            // into the same htffo list in document order, so one of each yields a
                            // two-element array.
                            var folderIdsReader = reader.ReadSubtree();
                            var folderIds = new System.Collections.Generic.List<htffo>();
                            while (rzhry(folderIdsReader))
                            {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    switch (folderIdsReader.LocalName)
                                    {
                                        case "DistinguishedFolderId":
                                        {
                                            this.distinguishedFolderSerializer = zvhwo.fwzyt("DistinguishedFolderId");
                                            folderIds.Add((htffo) this.distinguishedFolderSerializer.wfwje(folderIdsReader.ReadSubtree()));
                                            this.bhzob(reader, "DistinguishedFolderId");
                                            break;
                                        }

                                        case "FolderId":
                                        {
                                            this.folderSerializer = dxyhv.mkjol("FolderId");
                                            folderIds.Add((htffo) this.folderSerializer.wfwje(folderIdsReader.ReadSubtree()));
                                            this.bhzob(reader, "FolderId");
                                            break;
                                        }
                                    }
                                }

                                this.kauyc(folderIdsReader);
                            }
                            // The array replaces pfjcp outright; a FolderIds element with no
                            // recognised children leaves it empty rather than null.
                            value.pfjcp = folderIds.ToArray();
                            break;
                        case "EventTypes":
                            var eventTypesReader = reader.ReadSubtree();
                            var eventTypes = new System.Collections.Generic.List<inxtq>();
                            while (rzhry(eventTypesReader))
                            {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    switch (eventTypesReader.LocalName)
                                    {
                                        case "EventType":
                                            // Read steps onto the EventType text node, whose value
                                            // tomxj.zpsex turns into an inxtq entry.
                                            eventTypesReader.Read();
                                            var eventType = eventTypesReader.Value;
                                            eventTypes.Add(tomxj.zpsex(eventType));
                                            break;
                                    }
                                }
                                this.kauyc(eventTypesReader);
                            }
                            value.rcgpr = eventTypes.ToArray();
                            break;
                        case "Watermark":
                            if (reader.IsEmptyElement)
                                break;
                            reader.Read();
                            var watermark = reader.Value;
                            value.xwskn = watermark;
                            break;
                        case "SubscribeToAllFolders":
                            // ReadContentAsBoolean applies xs:boolean rules, accepting true,
                            // false, 1 and 0, and ptwnq records that the value was present.
                            value.udkts = reader.ReadContentAsBoolean();
                            value.ptwnq = true;
                            break;

                    }
                }

                if (tmjpg)
                    this.kauyc(reader);
            }
            while (this.xjgse(reader));
        }
    }
}
