/*
 * Reads a vzrhq from XML. FolderIds and EventTypes each become arrays built by walking a subtree
 * reader, and SubscribeToAllFolders is read as an xs:boolean with a companion flag. The folder and
 * event handling matches avfoo's, but the results go to vzrhq's own fields mldoe, kdmqn and itgmg,
 * and there is no Watermark case.
 */
using System;
using System.Xml.XPath;
namespace rtuin
{
    using System.Xml.Serialization;

    internal class tcnkb : dlzjm<vzrhq>
    {
        /// <summary>
        /// Reassigned from the zvhwo and dxyhv factories each time a matching child appears, so
        /// each holds the serializer for the last such element read.
        /// </summary>
        private zvhwo distinguishedFolderSerializer;
        private dxyhv folderSerializer;

        public static tcnkb gzlnt(string elementName)
        {
            var result = tjugs.dcvcu<tcnkb>(elementName);
            if (result == null)
            {
                result = new tcnkb(elementName);
                tjugs.bxkbt(result);
            }
            return result;
        }

        public tcnkb(string elementName) : base(elementName) { }
        public override void pnnag(System.Xml.XmlReader reader, vzrhq value)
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
                            // The subtree reader covers just FolderIds; rzhry advances it one
                            // child at a time, and kauyc is called at the end of each pass.
                            var folderIdsReader = reader.ReadSubtree();
                            var folderIds = new System.Collections.Generic.List<htffo>();
                            while (rzhry(folderIdsReader))
                            {
                                if ((reader.NodeType == System.Xml.XmlNodeType.Element))
                                {
                                    switch (folderIdsReader.LocalName)
                                    {
                                        case "DistinguishedFolderId":
                                            this.distinguishedFolderSerializer = zvhwo.fwzyt("DistinguishedFolderId");
                                            // Each DistinguishedFolderId or FolderId child is read
                                            // by its own serializer from a nested subtree and cast
                                            // to the common htffo type. A sequence of
                                            // DistinguishedFolderId, FolderId, FolderId ends up as
                                            // a three-element array in that order.
                                            folderIds.Add((htffo)this.distinguishedFolderSerializer.wfwje(folderIdsReader.ReadSubtree()));
                                            this.bhzob(reader, "DistinguishedFolderId");
                                            break;
                                        case "FolderId":
                                            this.folderSerializer = dxyhv.mkjol("FolderId");
                                            folderIds.Add((htffo)this.folderSerializer.wfwje(folderIdsReader.ReadSubtree()));
                                            this.bhzob(reader, "FolderId");
                                            break;
                                    }
                                }
                                this.kauyc(folderIdsReader);
                            }
                            // mldoe is replaced by a new array, which is empty when no recognised
                            // children were found.
                            value.mldoe = folderIds.ToArray();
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
                                            // Read moves onto the text child, and tomxj.zpsex
                                            // converts it to an inxtq before it joins the list.
                                            eventTypesReader.Read();
                                            var eventType = eventTypesReader.Value;
                                            eventTypes.Add(tomxj.zpsex(eventType));
                                            break;
                                    }
                                }
                                this.kauyc(eventTypesReader);
                            }
                            value.kdmqn = eventTypes.ToArray();
                            break;
                        case "SubscribeToAllFolders":
                            // ReadContentAsBoolean accepts true, false, 1 and 0 per xs:boolean;
                            // marxj marks that the value was supplied.
                            value.itgmg = reader.ReadContentAsBoolean();
                            value.marxj = true;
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
