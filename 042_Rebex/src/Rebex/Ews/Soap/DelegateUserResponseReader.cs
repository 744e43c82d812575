/*
 * Reads one DelegateUserResponseMessage, the per-user entry inside a delegate response. A
 * DelegateUser child is parsed by DelegateUserReader. All other elements and attributes go to the
 * shared ResponseMessageReader, which fills the common response fields on the same target.
 */
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class DelegateUserResponseReader : SoapReader<DelegateUserResponseMessage> {
        private ResponseMessageReader responseMessageReader;
        private DelegateUserReader delegateUserReader;

        public static DelegateUserResponseReader Get (string elementName) {
            DelegateUserResponseReader reader = SoapReaderRegistry.Find<DelegateUserResponseReader>(elementName);
            if (reader == null) {
                reader = new DelegateUserResponseReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public DelegateUserResponseReader (string elementName) : base(elementName) {
            // The common-field reader is fetched once here, with a null name, and reused on every
            // call. DelegateUserReader, by contrast, is looked up again each time a DelegateUser
            // element appears.
            this.responseMessageReader = ResponseMessageReader.Get(null);
        }

        public override void ReadMembers (XmlReader reader, DelegateUserResponseMessage target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    if (reader.LocalName == "DelegateUser") {
                        this.delegateUserReader = DelegateUserReader.Get("DelegateUser");
                        target.DelegateUser = this.delegateUserReader.Deserialize(reader.ReadSubtree());
                        this.FinishElement(reader, "DelegateUser");
                    } else {
                        // Base and derived fields are filled in one pass over the same reader and
                        // target.
                        this.responseMessageReader.ReadMembers(reader, target);
                    }
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));
        }

    }
}
