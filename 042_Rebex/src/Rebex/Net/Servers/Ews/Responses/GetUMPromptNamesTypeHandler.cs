/*
 * Fills a GetUMPromptNamesType from XML, storing ConfigurationObject as text and
 * HoursElapsedSinceLastModified as an integer and passing other child elements to a NullParser.
 * Handlers are shared per element name: Create looks one up in SharedDictionary and registers a
 * new one only when none exists.
 */
using System;
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class GetUMPromptNamesTypeHandler : ResponseHandler<GetUMPromptNamesType>
    {
        private NullParser _empty;

        public static GetUMPromptNamesTypeHandler Create(string elementName)
        {
            GetUMPromptNamesTypeHandler result = SharedDictionary.Get<GetUMPromptNamesTypeHandler>(elementName);

            if (result == null)
            {
                result = new GetUMPromptNamesTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public GetUMPromptNamesTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, GetUMPromptNamesType state)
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
                            // Empty elements are skipped so the property is left untouched;
                            // otherwise Read moves onto the content node and its Value is taken.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                state.ConfigurationObject = reader.Value;
                            }
                            break;

                        case "HoursElapsedSinceLastModified":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Text such as 48 becomes the integer 48; text that is not a whole
                                // number throws FormatException, and numbers beyond Int32 throw
                                // OverflowException, ending the parse.
                                state.HoursElapsedSinceLastModified = Convert.ToInt32(reader.Value);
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
