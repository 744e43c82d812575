/*
 * Reads a CreateManagedFolderRequestType from XML. ReadXml walks the element's children and
 * collects the text of each FolderName under FolderNames into an array. It hands the Mailbox
 * element to a shared EmailAddressTypeHandler and passes other elements to a NullParser. Instances
 * are reused per element name through Create and SharedDictionary.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class CreateManagedFolderRequestTypeHandler : ResponseHandler<CreateManagedFolderRequestType>
    {
        private NullParser _empty;
        private EmailAddressTypeHandler _mailboxHandler;

        /// <summary>
        /// Returns the handler registered in SharedDictionary for elementName, constructing and
        /// registering one only on the first request so later calls get the same instance.
        /// </summary>
        public static CreateManagedFolderRequestTypeHandler Create(string elementName)
        {
            CreateManagedFolderRequestTypeHandler result = SharedDictionary.Get<CreateManagedFolderRequestTypeHandler>(elementName);

            if (result == null)
            {
                result = new CreateManagedFolderRequestTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public CreateManagedFolderRequestTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, CreateManagedFolderRequestType state)
        {
            if (IsOpeningTag(reader))
                ReadNode(reader);
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "FolderNames":
                            XmlReader subtree = reader.ReadSubtree();
                            // Names are gathered in a list and turned into an array afterwards, so
                            // a FolderNames element with no FolderName children yields an empty
                            // array rather than null; a second FolderNames element replaces the
                            // first array.
                            List<string> folderNames = new List<string>();
                            while (CanRead(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "FolderName")
                                {
                                    // Read steps from the FolderName start tag onto its content,
                                    // so for <FolderName>Archive</FolderName> the value added is
                                    // Archive.
                                    subtree.Read();
                                    folderNames.Add(subtree.Value);
                                }
                                ReadNode(subtree);
                            }
                            state.FolderNames = folderNames.ToArray();
                            break;

                        case "Mailbox":
                            // The Mailbox subtree is parsed by the shared email-address handler;
                            // ReadClosingTag then moves the outer reader to the Mailbox end tag so
                            // the loop resumes after it.
                            _mailboxHandler = EmailAddressTypeHandler.Create("Mailbox");
                            state.Mailbox = _mailboxHandler.Parse(reader.ReadSubtree());
                            ReadClosingTag(reader, "Mailbox");
                            break;

                        default:
                            _empty.PerformParsing(reader, state);
                            break;
                    }
                }
                if (ShouldAdvance)
                    ReadNode(reader);
            }
            while (HasMoreNodes(reader));
        }
    }
}
