/*
 * Collects the change entries of an xogqi object into two parallel arrays. wuqic holds the object
 * read for each Delete, ReadFlagChange, Update or Create element, and iyjqy holds the sutgb value
 * naming which of the four it was. Each entry is read by its own serializer from a subtree reader,
 * and fwmup is then called with the same name. Existing array contents are kept, new entries are
 * appended, and both arrays are written back only after the loop ends.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace kdbmv
{
    internal class SyncFolderItemsChangesSerializer : wmkpm<xogqi>
    {
        
        private kakgb deleteSerializer;
        
        private apwnj readFlagChangeSerializer;
        
        /// <summary>
        /// Shared by Update and Create. Like the other two fields, it is reassigned on every
        /// matching element and so holds only the serializer used last.
        /// </summary>
        private SyncItemTypeSerializer itemSerializer;
        
        // Gets the registered serializer for the element or registers a new one.
        public static SyncFolderItemsChangesSerializer GetInstance(string elementName) {
            SyncFolderItemsChangesSerializer codegen = kyvmi.pzgoh<SyncFolderItemsChangesSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new SyncFolderItemsChangesSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public SyncFolderItemsChangesSerializer(string elementName) : 
                base(elementName) {
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, xogqi value) {
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            // Copying any existing arrays into lists makes a second call append rather than
            // replace. If reading throws partway, value keeps its old arrays, because they are
            // assigned only after the loop.
            List<object> items = ((value.wuqic == null) 
                        ? new List<object>() : new List<object>(value.wuqic));
            List<sutgb> itemsElementName = ((value.iyjqy == null) 
                        ? new List<sutgb>() : new List<sutgb>(value.iyjqy));
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "Delete":
                            this.deleteSerializer = kakgb.xvxad("Delete");
                            // ReadSubtree gives weocm a reader limited to this Delete element and
                            // its descendants, and fwmup then runs with the same name. The sutgb
                            // tag is added to its list in the same case, so both lists grow
                            // together; for example, Create then Delete gives wuqic [created,
                            // deleted] and iyjqy [zgejm, hbzpa].
                            items.Add(this.deleteSerializer.weocm(reader.ReadSubtree()));
                            this.fwmup(reader, "Delete");
                            itemsElementName.Add(sutgb.hbzpa);
                            break;
                        case "ReadFlagChange":
                            this.readFlagChangeSerializer = apwnj.iyvbm("ReadFlagChange");
                            items.Add(this.readFlagChangeSerializer.weocm(reader.ReadSubtree()));
                            this.fwmup(reader, "ReadFlagChange");
                            itemsElementName.Add(sutgb.afxth);
                            break;
                        case "Update":
                            // GetInstance is called with "Update" here and "Create" below, so the
                            // two names get separately registered SyncItemTypeSerializer
                            // instances.
                            this.itemSerializer = SyncItemTypeSerializer.GetInstance("Update");
                            items.Add(this.itemSerializer.weocm(reader.ReadSubtree()));
                            this.fwmup(reader, "Update");
                            itemsElementName.Add(sutgb.lutek);
                            break;
                        case "Create":
                            this.itemSerializer = SyncItemTypeSerializer.GetInstance("Create");
                            items.Add(this.itemSerializer.weocm(reader.ReadSubtree()));
                            this.fwmup(reader, "Create");
                            itemsElementName.Add(sutgb.zgejm);
                            break;
                    }
                }
                if ((this.yqwke == true)) {
                    this.yvdwq(reader);
                }
            }
            while(mnarx(reader));
            // Both arrays are built from lists of equal length, so index i in wuqic and index i in
            // iyjqy describe the same element.
            value.wuqic = items.ToArray();
            value.iyjqy = itemsElementName.ToArray();
        }
    }
}
