/*
 * Parses a GetVoiceMailPreview response. A RecognitionResult element is handed to
 * RecognitionResultParser through a subtree reader, and the result is stored on the response.
 * Every other element or attribute goes to a CommonResponseParser created in the constructor.
 * RecognitionResultParser keeps only the content of a node named Result, as a string. Both parsers
 * come from GetInstance, which reuses a ParserCache entry by name.
 */
using System.Xml;
namespace Rebex.Mail.Ews
{
    internal class GetVoiceMailPreviewResponseParser : EwsElementParser<GetVoiceMailPreviewResponse>
    {
        private CommonResponseParser responseParser;

        /// <summary>
        /// Refetched each time a RecognitionResult element is met and used only right after
        /// assignment.
        /// </summary>
        private RecognitionResultParser resultParser;

        public static GetVoiceMailPreviewResponseParser GetInstance(string name)
        {
            GetVoiceMailPreviewResponseParser parser = ParserCache.Get<GetVoiceMailPreviewResponseParser>(name);
            if (parser == null)
            {
                parser = new GetVoiceMailPreviewResponseParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public GetVoiceMailPreviewResponseParser(string name)
            : base(name)
        {
            responseParser = CommonResponseParser.GetInstance(null);
        }

        public override void ParseElement(XmlReader reader, GetVoiceMailPreviewResponse item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Only RecognitionResult is handled here. Anything else goes to the common
                    // parser with the same item.
                    if (reader.LocalName == "RecognitionResult")
                    {
                        resultParser = RecognitionResultParser.GetInstance("RecognitionResult");

                        // The parsed object replaces item.RecognitionResult, and SkipToEndElement
                        // then gets the same element name.
                        item.RecognitionResult = resultParser.Parse(reader.ReadSubtree());
                        SkipToEndElement(reader, "RecognitionResult");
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

    internal class RecognitionResultParser : EwsElementParser<RecognitionResult>
    {
        public static RecognitionResultParser GetInstance(string name)
        {
            RecognitionResultParser parser = ParserCache.Get<RecognitionResultParser>(name);
            if (parser == null)
            {
                parser = new RecognitionResultParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public RecognitionResultParser(string name)
            : base(name)
        {
        }

        public override void ParseElement(XmlReader reader, RecognitionResult item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                // The node-type test and the name test are combined, so any other node is passed
                // over and Result is the only value kept. A repeated Result overwrites the earlier
                // one.
                if ((reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) && reader.LocalName == "Result")
                {
                    item.Result = reader.ReadContentAsString();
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
