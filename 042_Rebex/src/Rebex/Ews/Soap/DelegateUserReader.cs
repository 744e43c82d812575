/*
 * Fills a DelegateUser from its XML element. UserId and DelegatePermissions are parsed by their
 * own readers over a subtree of the current element, and the two boolean flags are read from
 * element text. Elements with any other name fall through the switch, and the loop simply advances
 * past them.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class DelegateUserReader : SoapReader<DelegateUser> {
        private UserIdReader userIdReader;
        private DelegatePermissionsReader delegatePermissionsReader;

        public static DelegateUserReader Get (string elementName) {
            DelegateUserReader reader = SoapReaderRegistry.Find<DelegateUserReader>(elementName);
            if (reader == null) {
                reader = new DelegateUserReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public DelegateUserReader (string elementName) : base(elementName) {
        }

        public override void ReadMembers (XmlReader reader, DelegateUser target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "UserId":
                            this.userIdReader = UserIdReader.Get("UserId");
                            // ReadSubtree keeps the nested reader from reading beyond the end of
                            // the UserId element, so it cannot consume sibling members.
                            target.UserId = this.userIdReader.Deserialize(reader.ReadSubtree());
                            this.FinishElement(reader, "UserId");
                            break;
                        case "DelegatePermissions":
                            this.delegatePermissionsReader = DelegatePermissionsReader.Get("DelegatePermissions");
                            target.DelegatePermissions = this.delegatePermissionsReader.Deserialize(reader.ReadSubtree());
                            this.FinishElement(reader, "DelegatePermissions");
                            break;
                        case "ReceiveCopiesOfMeetingMessages":
                            // An empty element such as <ViewPrivateItems/> leaves both the value
                            // and its Specified flag untouched, so the member still counts as
                            // absent.
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                // Convert.ToBoolean accepts "true" or "false" in any letter case.
                                // Other text, such as "1", throws FormatException, which
                                // propagates out of ReadMembers.
                                target.ReceiveCopiesOfMeetingMessages = Convert.ToBoolean(reader.Value);
                                // Marking Specified separates an explicit false from a missing
                                // element.
                                target.ReceiveCopiesOfMeetingMessagesSpecified = true;
                            }
                            break;
                        case "ViewPrivateItems":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                target.ViewPrivateItems = Convert.ToBoolean(reader.Value);
                                target.ViewPrivateItemsSpecified = true;
                            }
                            break;
                    }
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
