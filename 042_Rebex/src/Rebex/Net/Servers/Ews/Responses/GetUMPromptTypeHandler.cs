/*
 * Populates a GetUMPromptType from XML by copying the text of ConfigurationObject and PromptName,
 * while any other element is handed to a NullParser. ReadXml skips the opening tag if the reader
 * sits on it, then dispatches each element by local name until HasMoreNodes is false.
 */
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class GetUMPromptTypeHandler : ResponseHandler<GetUMPromptType>
    {
        private NullParser _empty;

        public static GetUMPromptTypeHandler Create(string elementName)
        {
            GetUMPromptTypeHandler result = SharedDictionary.Get<GetUMPromptTypeHandler>(elementName);

            if (result == null)
            {
                result = new GetUMPromptTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public GetUMPromptTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, GetUMPromptType state)
        {
            if (IsOpeningTag(reader))
                ReadNode(reader);
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "ConfigurationObject":
                            // For <ConfigurationObject>abc</ConfigurationObject> Read steps onto
                            // the text node and abc is stored; a self-closing element has no text
                            // node, so nothing is read.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                state.ConfigurationObject = reader.Value;
                            }
                            break;

                        case "PromptName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                state.PromptName = reader.Value;
                            }
                            break;

                        default:
                            // Elements with no case here are passed to the NullParser together
                            // with the current state.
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
