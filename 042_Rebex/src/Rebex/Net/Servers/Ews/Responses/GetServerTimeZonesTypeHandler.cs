/*
 * Reads a GetServerTimeZonesType from XML. The Id children of Ids are collected into a string
 * array, ReturnFullTimeZoneData is parsed as a boolean, and other elements are sent to a
 * NullParser. Create returns the instance kept in SharedDictionary for an element name, building
 * it on first use.
 */
using System.Collections.Generic;
using System.Xml;

namespace Rebex.Net.Servers.Ews.Responses
{
    internal class GetServerTimeZonesTypeHandler : ResponseHandler<GetServerTimeZonesType>
    {
        private NullParser _empty;

        public static GetServerTimeZonesTypeHandler Create(string elementName)
        {
            GetServerTimeZonesTypeHandler result = SharedDictionary.Get<GetServerTimeZonesTypeHandler>(elementName);

            if (result == null)
            {
                result = new GetServerTimeZonesTypeHandler(elementName);
                SharedDictionary.Add(result);
            }

            return result;
        }

        public GetServerTimeZonesTypeHandler(string elementName)
            : base(elementName)
        {
            _empty = NullParser.Create(null);
        }

        public override void ReadXml(XmlReader reader, GetServerTimeZonesType state)
        {
            if (IsOpeningTag(reader))
                ReadNode(reader);
            do
            {
                if ((reader.NodeType == XmlNodeType.Element) || (reader.NodeType == XmlNodeType.Attribute))
                {
                    switch (reader.LocalName)
                    {
                        case "Ids":
                            XmlReader subtree = reader.ReadSubtree();
                            // Each Id's text is appended in document order, so
                            // <Ids><Id>A</Id><Id>B</Id></Ids> gives { A, B }; with no Id children
                            // the result is an empty array, not null.
                            List<string> ids = new List<string>();
                            while (CanRead(subtree))
                            {
                                if (reader.NodeType == XmlNodeType.Element && subtree.LocalName == "Id")
                                {
                                    subtree.Read();
                                    ids.Add(subtree.Value);
                                }
                                ReadNode(subtree);
                            }
                            state.Ids = ids.ToArray();
                            break;

                        case "ReturnFullTimeZoneData":
                            // ReadContentAsBoolean uses XML Schema boolean rules (true, false, 1,
                            // 0); setting ReturnFullTimeZoneDataSpecified records that the value
                            // came from the input rather than being the default false.
                            state.ReturnFullTimeZoneData = reader.ReadContentAsBoolean();
                            state.ReturnFullTimeZoneDataSpecified = true;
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
