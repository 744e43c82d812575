/*
 * Fills an ihake object from XML by walking the reader node by node and matching six element
 * names, each carrying the permission level for one kind of folder. For each matched, non-empty
 * element the text goes through dmlzd.evpcg into its own field, and a companion boolean is set to
 * true. GetInstance hands out one instance per element name through kyvmi, and acrsd does the
 * reading into an object the caller has already created. Element names outside the six are passed
 * over without error.
 */
using System;
using System.Xml;

namespace kdbmv
{
    internal class FolderPermissionSetSerializer : wmkpm<ihake>
    {
        
        // Gets the registered serializer for the element or registers a new one.
        public static FolderPermissionSetSerializer GetInstance(string elementName) {
            FolderPermissionSetSerializer codegen = kyvmi.pzgoh<FolderPermissionSetSerializer>(elementName);
            if ((codegen == null)) {
                codegen = new FolderPermissionSetSerializer(elementName);
                kyvmi.dzxae(codegen);
            }
            return codegen;
        }
        
        public FolderPermissionSetSerializer(string elementName) : 
                base(elementName) {
        }
        
        // Read element from reader.
        public override void acrsd(XmlReader reader, ihake value) {
            // When jxunj returns true, yvdwq runs once before the first pass of the loop, and
            // passes then continue for as long as mnarx returns true.
            bool first = jxunj(reader);
            if (first) {
                yvdwq(reader);
            }
            // Each pass looks at one node. Only Element and Attribute nodes are matched by local
            // name, so text, whitespace and end tags go straight on to the yqwke check.
            do {
                if ((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute)) {
                    string localName = reader.LocalName;
                    switch (localName) {
                        case "CalendarFolderPermissionLevel":
                            // The empty-element test guards the Read below. For
                            // <CalendarFolderPermissionLevel/> nothing is read, and both wkzpt and
                            // tnxcc keep their previous values. Otherwise Read moves onto the
                            // first child node, and its Value is the level text; for
                            // <CalendarFolderPermissionLevel></CalendarFolderPermissionLevel> that
                            // child is the end tag, whose Value is an empty string. The five cases
                            // below follow the same steps.
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string calendarLevel = reader.Value;
                                value.wkzpt = dmlzd.evpcg(calendarLevel);
                                // tnxcc is set only after evpcg has returned, so if the conversion
                                // throws, the flag is not raised for this element.
                                value.tnxcc = true;
                            }
                            break;
                        case "TasksFolderPermissionLevel":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string tasksLevel = reader.Value;
                                value.uniit = dmlzd.evpcg(tasksLevel);
                                value.qajxg = true;
                            }
                            break;
                        case "InboxFolderPermissionLevel":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string inboxLevel = reader.Value;
                                value.fabwr = dmlzd.evpcg(inboxLevel);
                                value.zljrx = true;
                            }
                            break;
                        case "ContactsFolderPermissionLevel":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string contactsLevel = reader.Value;
                                value.agvng = dmlzd.evpcg(contactsLevel);
                                value.lpctn = true;
                            }
                            break;
                        case "NotesFolderPermissionLevel":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string notesLevel = reader.Value;
                                value.jvfzy = dmlzd.evpcg(notesLevel);
                                value.ymljc = true;
                            }
                            break;
                        case "JournalFolderPermissionLevel":
                            if ((reader.IsEmptyElement != true)) {
                                reader.Read();
                                string journalLevel = reader.Value;
                                value.ihkdb = dmlzd.evpcg(journalLevel);
                                value.xbmvn = true;
                            }
                            break;
                    }
                }
                // When yqwke is true, yvdwq is called after every node, matched or not, before
                // mnarx decides whether another pass follows.
                if ((this.yqwke == true)) {
                    this.yvdwq(reader);
                }
            }
            while(mnarx(reader));
        }
    }
}
