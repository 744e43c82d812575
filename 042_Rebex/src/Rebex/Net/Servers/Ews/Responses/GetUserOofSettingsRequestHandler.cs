/*
 * Reads a GetUserOofSettingsRequest from XML. Its only recognised child, Mailbox, is parsed by a
 * shared EmailAddressTypeHandler and stored on the request, and every other element is passed to a
 * NullParser. Create returns one instance per element name via SharedDictionary.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class GetUserOofSettingsRequestHandler : ResponseHandler<GetUserOofSettingsRequest>
    {
        private NullParser _empty;
        private EmailAddressTypeHandler _mailboxHandler;

        public static GetUserOofSettingsRequestHandler Create(string elementName)
        {
            GetUserOofSettingsRequestHandler result = SharedDictionary.Get<GetUserOofSettingsRequestHandler>(elementName);

            if (result == null)
            {
                result = new GetUserOofSettingsRequestHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public GetUserOofSettingsRequestHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, GetUserOofSettingsRequest state)
        {
            if (IsOpeningTag(reader))
                ReadNode(reader);
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Mailbox":
                            // The email-address handler is fetched for the name Mailbox and parses
                            // only the Mailbox subtree; ReadClosingTag afterwards lets the outer
                            // loop carry on past the Mailbox end tag. A repeated Mailbox element
                            // overwrites the earlier result.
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
