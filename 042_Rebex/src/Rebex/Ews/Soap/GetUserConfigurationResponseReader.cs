/*
 * Reads a GetUserConfigurationResponseMessage. The UserConfiguration child is handed to
 * UserConfigurationReader, which reads the name, item id, dictionary and data blobs. Other
 * elements and attributes go to ResponseMessageReader for the common response members.
 */
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class GetUserConfigurationResponseReader : SoapReader<GetUserConfigurationResponseMessage> {
        private ResponseMessageReader responseMessageReader;
        private UserConfigurationReader userConfigurationReader;

        public static GetUserConfigurationResponseReader Get (string elementName) {
            GetUserConfigurationResponseReader reader = SoapReaderRegistry.Find<GetUserConfigurationResponseReader>(elementName);
            if (reader == null) {
                reader = new GetUserConfigurationResponseReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public GetUserConfigurationResponseReader (string elementName) : base(elementName) {
            this.responseMessageReader = ResponseMessageReader.Get(null);
        }

        public override void ReadMembers (XmlReader reader, GetUserConfigurationResponseMessage target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "UserConfiguration") {
                        this.userConfigurationReader = UserConfigurationReader.Get("UserConfiguration");
                        // Deserialize runs on a subtree of the UserConfiguration element, so the
                        // nested reader sees only that element and its descendants. The result
                        // replaces any earlier UserConfiguration on the target.
                        target.UserConfiguration = this.userConfigurationReader.Deserialize(reader.ReadSubtree());
                        this.FinishElement(reader, "UserConfiguration");
                    } else {
                        // This reader was fetched once in the constructor and is shared across
                        // calls.
                        this.responseMessageReader.ReadMembers(reader, target);
                    }
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
