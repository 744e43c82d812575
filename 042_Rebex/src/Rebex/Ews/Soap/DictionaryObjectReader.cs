/*
 * Reads a dictionary object, made of a Type and a list of Value strings, into
 * UserConfigurationDictionaryObject. Values are gathered in a list across the loop and written
 * back as a string array only after the last child is processed.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Ews.Soap {
    internal class DictionaryObjectReader : SoapReader<UserConfigurationDictionaryObject> {
        public static DictionaryObjectReader Get (string elementName) {
            DictionaryObjectReader reader = SoapReaderRegistry.Find<DictionaryObjectReader>(elementName);
            if (reader == null) {
                reader = new DictionaryObjectReader(elementName);
                SoapReaderRegistry.Add(reader);
            }
            return reader;
        }

        public DictionaryObjectReader (string elementName) : base(elementName) {
        }

        public override void ReadMembers (XmlReader reader, UserConfigurationDictionaryObject target) {
            if (this.IsAtElementStart(reader))
                this.MoveNext(reader);

            List<string> values;
            // Existing values are kept and new ones appended. For example, with Value already
            // ["x"], children "a", an empty element and "b" give ["x", "a", "", "b"].
            if (target.Value == null)
                values = new List<string>();
            else
                values = new List<string>((IEnumerable<string>)target.Value);

            do {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Type":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                // An empty Type element leaves Type unchanged. Turning the text
                                // into a type is left to DictionaryObjectTypeParser.
                                target.Type = DictionaryObjectTypeParser.Parse(reader.Value);
                            }
                            break;
                        // Unlike Type, an empty Value element still adds an entry: an empty
                        // string, without moving the reader.
                        case "Value":
                            if (reader.IsEmptyElement) {
                                values.Add(string.Empty);
                                break;
                            }
                            reader.Read();
                            values.Add(reader.Value);
                            break;
                    }
                }
                if (this.NeedsAdvance)
                    this.MoveNext(reader);
            } while (this.HasMoreContent(reader));

            // Assigned even when no Value child appeared, so a target that started with a null
            // Value ends with a zero-length array.
            target.Value = values.ToArray();
        }

    }
}
