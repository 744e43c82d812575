/*
 * Fills a CreateUMPromptType from XML by matching child elements by local name.
 * ConfigurationObject and PromptName are stored as text, AudioData is decoded from Base64 into
 * bytes, and anything else goes to a NullParser. Create hands out one shared instance per element
 * name via SharedDictionary.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class CreateUMPromptTypeHandler : ResponseHandler<CreateUMPromptType>
    {
        private NullParser _empty;

        public static CreateUMPromptTypeHandler Create(string elementName)
        {
            CreateUMPromptTypeHandler result = SharedDictionary.Get<CreateUMPromptTypeHandler>(elementName);

            if (result == null)
            {
                result = new CreateUMPromptTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public CreateUMPromptTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, CreateUMPromptType state)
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
                            // An empty element such as <PromptName/> has no content node, so the
                            // property keeps its previous value; otherwise Read moves onto the
                            // text and Value supplies it, e.g. <PromptName>Welcome</PromptName>
                            // gives Welcome.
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

                        case "AudioData":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.FromBase64String turns text like AQID into the bytes 1,
                                // 2, 3 and throws FormatException when the text is not valid
                                // Base64.
                                state.AudioData = Convert.FromBase64String(reader.Value);
                            }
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
