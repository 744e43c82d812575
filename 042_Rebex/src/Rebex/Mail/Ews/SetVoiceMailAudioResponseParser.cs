/*
 * Parses a SetVoiceMailAudio response. A RecognitionId element is parsed by RecognitionIdParser
 * over a subtree reader and stored on the response. All other element and attribute nodes go to a
 * CommonResponseParser created in the constructor. RecognitionIdParser keeps just the content of a
 * node named RequestId. Both parsers come from GetInstance, which reuses a ParserCache entry by
 * name.
 */
using System.Xml;
namespace Rebex.Mail.Ews
{
    internal class SetVoiceMailAudioResponseParser : EwsElementParser<SetVoiceMailAudioResponse>
    {
        private CommonResponseParser responseParser;

        /// <summary>
        /// Reassigned each time a RecognitionId element appears and read only right after.
        /// </summary>
        private RecognitionIdParser recognitionIdParser;

        public static SetVoiceMailAudioResponseParser GetInstance(string name)
        {
            SetVoiceMailAudioResponseParser parser = ParserCache.Get<SetVoiceMailAudioResponseParser>(name);
            if (parser == null)
            {
                parser = new SetVoiceMailAudioResponseParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public SetVoiceMailAudioResponseParser(string name)
            : base(name)
        {
            responseParser = CommonResponseParser.GetInstance(null);
        }

        public override void ParseElement(XmlReader reader, SetVoiceMailAudioResponse item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    // Only RecognitionId is handled here. Every other element or attribute goes to
                    // the common parser with the same item.
                    if (reader.LocalName == "RecognitionId")
                    {
                        recognitionIdParser = RecognitionIdParser.GetInstance("RecognitionId");

                        // The parsed object replaces item.RecognitionId, so a second RecognitionId
                        // element would overwrite the first. SkipToEndElement then receives the
                        // same name.
                        item.RecognitionId = recognitionIdParser.Parse(reader.ReadSubtree());
                        SkipToEndElement(reader, "RecognitionId");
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
    /// Fills a RecognitionId from a single RequestId value.
    /// </summary>
    internal class RecognitionIdParser : EwsElementParser<RecognitionId>
    {
        public static RecognitionIdParser GetInstance(string name)
        {
            RecognitionIdParser parser = ParserCache.Get<RecognitionIdParser>(name);
            if (parser == null)
            {
                parser = new RecognitionIdParser(name);
                ParserCache.Register(parser);
            }
            return parser;
        }

        public RecognitionIdParser(string name)
            : base(name)
        {
        }

        public override void ParseElement(XmlReader reader, RecognitionId item)
        {
            if (IsAtRootElement(reader))
            {
                Advance(reader);
            }

            do
            {
                // Only a node that is both an element or attribute and named RequestId is read,
                // and a later RequestId replaces an earlier one.
                if ((reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) && reader.LocalName == "RequestId")
                {
                    item.RequestId = reader.ReadContentAsString();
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
