/*
 * Turns a GetUserRetentionPolicyTags response into an object holding an array of
 * RetentionPolicyTag entries. The outer parser collects each RetentionPolicyTag child of
 * RetentionPolicyTags, parsing it with RetentionPolicyTagParser over a subtree reader. It routes
 * every other element or attribute to a CommonResponseParser created in its constructor.
 * RetentionPolicyTagParser fills a single tag from text children, converting an int, three
 * booleans and two values through the Parse methods of RetentionTagTypes and RetentionActionTypes.
 */
using System.Collections.Generic;
using System.Xml;
namespace Rebex.Mail.Ews
{
    internal class GetUserRetentionPolicyTagsResponseParser : EwsElementParser<GetUserRetentionPolicyTagsResponse>
    {
        private CommonResponseParser responseParser;

        /// <summary>
        /// Refetched for each RetentionPolicyTag element and used only right after assignment.
        /// </summary>
        private RetentionPolicyTagParser tagParser;

        public static GetUserRetentionPolicyTagsResponseParser GetInstance(string name)
        {
            GetUserRetentionPolicyTagsResponseParser parser = ParserCache.Get<GetUserRetentionPolicyTagsResponseParser>(name);
            if (parser == null)
            {
                parser = new GetUserRetentionPolicyTagsResponseParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public GetUserRetentionPolicyTagsResponseParser(string name)
            : base(name)
        {
            responseParser = CommonResponseParser.GetInstance(null);
        }

        public override void ParseElement(XmlReader reader, GetUserRetentionPolicyTagsResponse item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Only RetentionPolicyTags is handled here. Every other element or attribute
                    // goes to the common parser with the same item.
                    if (reader.LocalName == "RetentionPolicyTags")
                    {
                        XmlReader xmlReader = reader.ReadSubtree();
                        // Starting from an empty list means a RetentionPolicyTags element with no
                        // tags yields a zero-length array.
                        List<RetentionPolicyTag> list = new List<RetentionPolicyTag>();
                        while (ReadNextNode(xmlReader))
                        {
                            if (reader.NodeType == XmlNodeType.Element && xmlReader.LocalName == "RetentionPolicyTag")
                            {
                                tagParser = RetentionPolicyTagParser.GetInstance("RetentionPolicyTag");

                                // Tags are appended in document order, each parsed from a fresh
                                // subtree reader over that tag.
                                list.Add(tagParser.Parse(xmlReader.ReadSubtree()));
                                SkipToEndElement(reader, "RetentionPolicyTag");
                            }

                            Advance(xmlReader);
                        }

                        // Assigned after the inner loop finishes, replacing any earlier array on
                        // item.
                        item.RetentionPolicyTags = list.ToArray();
                    }
                    else
                    {
                        responseParser.ParseElement(reader, item);
                    }
                }

                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (HasMoreNodes(reader));
        }
    }

    /// <summary>
    /// Fills one RetentionPolicyTag. Absent or empty children leave their properties unchanged, and
    /// unknown names are ignored.
    /// </summary>
    internal class RetentionPolicyTagParser : EwsElementParser<RetentionPolicyTag>
    {
        public static RetentionPolicyTagParser GetInstance(string name)
        {
            RetentionPolicyTagParser parser = ParserCache.Get<RetentionPolicyTagParser>(name);
            if (parser == null)
            {
                parser = new RetentionPolicyTagParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public RetentionPolicyTagParser(string name)
            : base(name)
        {
        }

        public override void ParseElement(XmlReader reader, RetentionPolicyTag item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "DisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.DisplayName = reader.Value;
                            }
                            break;
                        case "RetentionId":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.RetentionId = reader.Value;
                            }
                            break;
                        case "RetentionPeriod":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // RetentionPeriod is converted to int, so "30" becomes 30.
                                // Non-numeric text throws FormatException, and values beyond Int32
                                // throw OverflowException.
                                item.RetentionPeriod = System.Convert.ToInt32(reader.Value);
                            }
                            break;
                        case "Type":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Type and RetentionAction are converted by the Parse methods of
                                // RetentionTagTypes and RetentionActionTypes. How unrecognised
                                // text is treated is decided there.
                                item.Type = RetentionTagTypes.Parse(reader.Value);
                            }
                            break;
                        case "RetentionAction":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.RetentionAction = RetentionActionTypes.Parse(reader.Value);
                            }
                            break;
                        case "Description":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.Description = reader.Value;
                            }
                            break;
                        case "IsVisible":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToBoolean accepts "True" or "False" in any letter case
                                // and ignores surrounding whitespace, so "true" gives true. Other
                                // text, including "1" and "0", throws FormatException. OptedInto
                                // and IsArchive below behave the same way.
                                item.IsVisible = System.Convert.ToBoolean(reader.Value);
                            }
                            break;
                        case "OptedInto":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.OptedInto = System.Convert.ToBoolean(reader.Value);
                            }
                            break;
                        case "IsArchive":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                item.IsArchive = System.Convert.ToBoolean(reader.Value);
                            }
                            break;
                    }
                }

                if (AdvanceAfterElement)
                {
                    Advance(reader);
                }
            }
            while (HasMoreNodes(reader));
        }
    }
}
