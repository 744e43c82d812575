/*
 * Two readers turn XML into SpeechAudioRequest and SpeechRecognitionRequest objects. Each is
 * fetched through GetInstance from ReaderCache; ReadContent then walks the child nodes in a
 * do-while loop steered by base class calls, matching element or attribute nodes by local name.
 * SpeechAudioRequestReader hands RecognitionId to a nested RecognitionIdReader over a subtree and
 * decodes AudioData from base64. SpeechRecognitionRequestReader copies four strings. Names outside
 * the cases go to the UnknownElementHandler.
 */
namespace Rebex.Mail.Ews.Soap.Schema
{
    using System;
    using System.Xml;

    internal class SpeechAudioRequestReader : XmlContentReader<SpeechAudioRequest>
    {

        private UnknownElementHandler unknownElements;

        /// <summary>
        /// Fetched from the cache whenever a RecognitionId element appears. Only that branch reads
        /// it.
        /// </summary>
        private RecognitionIdReader recognitionIdReader;

        public static SpeechAudioRequestReader GetInstance(string elementName)
        {
            SpeechAudioRequestReader instance = ReaderCache.Find<SpeechAudioRequestReader>(elementName);
            if (instance == null)
            {
                instance = new SpeechAudioRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public SpeechAudioRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// The children may appear in any order, because each pass of the loop dispatches on the
        /// current name alone. A repeated name overwrites the earlier value.
        /// </summary>
        public override void ReadContent(XmlReader reader, SpeechAudioRequest target)
        {
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "RecognitionId":
                            // The nested reader sees only the RecognitionId subtree through
                            // ReadSubtree. SkipElement is then called with the same name before
                            // the loop continues.
                            this.recognitionIdReader = RecognitionIdReader.GetInstance("RecognitionId");
                            target.RecognitionId = this.recognitionIdReader.Read(reader.ReadSubtree());
                            this.SkipElement(reader, "RecognitionId");
                            break;
                        case "AudioData":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.FromBase64String ignores whitespace in the text, so
                                // line-wrapped data decodes. "AQID" becomes the three bytes 1, 2,
                                // 3, while text whose length without whitespace is not a multiple
                                // of four throws FormatException. An open-close pair with no text
                                // yields an empty Value and so an empty array.
                                target.AudioData = Convert.FromBase64String(reader.Value);
                            }
                            break;
                        default:
                            this.unknownElements.Handle(reader, target);
                            break;
                    }
                }
                if (this.AdvanceAfterNode)
                {
                    this.MoveToNextNode(reader);
                }
            }
            while (this.HasMoreContent(reader));
        }
    }

    internal class SpeechRecognitionRequestReader : XmlContentReader<SpeechRecognitionRequest>
    {

        private UnknownElementHandler unknownElements;

        public static SpeechRecognitionRequestReader GetInstance(string elementName)
        {
            SpeechRecognitionRequestReader instance = ReaderCache.Find<SpeechRecognitionRequestReader>(elementName);
            if (instance == null)
            {
                instance = new SpeechRecognitionRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public SpeechRecognitionRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// Copies Culture, TimeZone, UserObjectGuid and TenantGuid as raw strings, with no format
        /// check. A self-closing element leaves its property unchanged; an open-close pair with no
        /// text sets it to an empty string.
        /// </summary>
        public override void ReadContent(XmlReader reader, SpeechRecognitionRequest target)
        {
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "Culture":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.Culture = reader.Value;
                            }
                            break;
                        case "TimeZone":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.TimeZone = reader.Value;
                            }
                            break;
                        case "UserObjectGuid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.UserObjectGuid = reader.Value;
                            }
                            break;
                        case "TenantGuid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.TenantGuid = reader.Value;
                            }
                            break;
                        default:
                            this.unknownElements.Handle(reader, target);
                            break;
                    }
                }
                if (this.AdvanceAfterNode)
                {
                    this.MoveToNextNode(reader);
                }
            }
            while (this.HasMoreContent(reader));
        }
    }
}
