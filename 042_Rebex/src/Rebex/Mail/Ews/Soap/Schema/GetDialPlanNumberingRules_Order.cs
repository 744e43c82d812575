/*
 * Fills three request objects from XML by streaming over an XmlReader. Each reader class walks the
 * child nodes of its element in a do-while loop, matches element or attribute nodes by local name,
 * copies the text into the target's properties, and passes every other name to its
 * UnknownElementHandler. Instances come from GetInstance, which reuses a reader kept in
 * ReaderCache under the element name. The save-request reader hands the CDRData subtree to a
 * CdrDataReader. The base class calls BeginContent, MoveToNextNode, AdvanceAfterNode and
 * HasMoreContent position the reader between fields.
 */
namespace Rebex.Mail.Ews.Soap.Schema
{
    using System;
    using System.Xml;

    internal class CallSummaryRequestReader : XmlContentReader<CallSummaryRequest>
    {

        /// <summary>
        /// Receives every element or attribute whose local name matches none of the cases in
        /// ReadContent. It is created once per reader instance, in the constructor.
        /// </summary>
        private UnknownElementHandler unknownElements;

        /// <summary>
        /// Returns the cached reader for elementName. A new one is built and registered only when
        /// ReaderCache.Find returns null, so later calls with the same name can share one instance
        /// and its handler.
        /// </summary>
        public static CallSummaryRequestReader GetInstance(string elementName)
        {
            CallSummaryRequestReader instance = ReaderCache.Find<CallSummaryRequestReader>(elementName);
            if (instance == null)
            {
                instance = new CallSummaryRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public CallSummaryRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// Copies the three known children into target. An absent or self-closing child leaves the
        /// matching property as it was, so target keeps whatever value it already held.
        /// </summary>
        public override void ReadContent(XmlReader reader, CallSummaryRequest target)
        {
            // The loop is a do-while, so its body runs once before HasMoreContent is first asked.
            // BeginContent decides whether the reader is moved on before that first pass.
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                // Only element and attribute nodes are dispatched; text, whitespace, comments and
                // end tags go straight to the advance step. Matching uses LocalName, so a
                // namespace prefix does not change which case is taken, and the string comparison
                // is case-sensitive.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "DailPlanGuid":
                            // A self-closing <DailPlanGuid/> is skipped, so no Read is made past
                            // it. For <DailPlanGuid>abc</DailPlanGuid>, Read moves onto the text
                            // node and Value yields abc. An open-close pair with no text leaves
                            // Read on the end tag, whose Value is an empty string.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.DailPlanGuid = reader.Value;
                            }
                            break;
                        case "GatewayGuid":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.GatewayGuid = reader.Value;
                            }
                            break;
                        case "GroupRecordsBy":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Only the Value of the first child node reaches
                                // GroupRecordsByConverter.Parse.
                                target.GroupRecordsBy = GroupRecordsByConverter.Parse(reader.Value);
                            }
                            break;
                        default:
                            this.unknownElements.Handle(reader, target);
                            break;
                    }
                }
                // reader.Read inside a case has already moved the reader once. AdvanceAfterNode
                // decides whether MoveToNextNode is still called before HasMoreContent is checked.
                if (this.AdvanceAfterNode)
                {
                    this.MoveToNextNode(reader);
                }
            }
            while (this.HasMoreContent(reader));
        }
    }

    internal class CallDataRecordsRequestReader : XmlContentReader<CallDataRecordsRequest>
    {

        private UnknownElementHandler unknownElements;

        public static CallDataRecordsRequestReader GetInstance(string elementName)
        {
            CallDataRecordsRequestReader instance = ReaderCache.Find<CallDataRecordsRequestReader>(elementName);
            if (instance == null)
            {
                instance = new CallDataRecordsRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public CallDataRecordsRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// Reads paging and filter values. Each date or integer field also sets its Specified flag,
        /// so a parsed 0 or DateTime.MinValue can be told apart from an absent element.
        /// </summary>
        public override void ReadContent(XmlReader reader, CallDataRecordsRequest target)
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
                        case "StartDateTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToDateTime parses with the current culture. Text it
                                // cannot read throws FormatException before StartDateTimeSpecified
                                // is set, so the flag becomes true only after a successful parse.
                                target.StartDateTime = Convert.ToDateTime(reader.Value);
                                target.StartDateTimeSpecified = true;
                            }
                            break;
                        case "EndDateTime":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.EndDateTime = Convert.ToDateTime(reader.Value);
                                target.EndDateTimeSpecified = true;
                            }
                            break;
                        case "Offset":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // Convert.ToInt32 accepts an optional sign and surrounding
                                // whitespace: " 25 " gives 25, "2.5" throws FormatException and
                                // "3000000000" throws OverflowException. When it throws,
                                // OffsetSpecified is left untouched.
                                target.Offset = Convert.ToInt32(reader.Value);
                                target.OffsetSpecified = true;
                            }
                            break;
                        case "NumberOfRecords":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // The same integer rules as for Offset apply here. An explicit 0
                                // still sets NumberOfRecordsSpecified to true.
                                target.NumberOfRecords = Convert.ToInt32(reader.Value);
                                target.NumberOfRecordsSpecified = true;
                            }
                            break;
                        case "UserLegacyExchangeDN":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                target.UserLegacyExchangeDN = reader.Value;
                            }
                            break;
                        case "FilterBy":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                // FilterBy has no Specified flag, so an absent element cannot be
                                // told apart from the property's prior value.
                                target.FilterBy = FilterByConverter.Parse(reader.Value);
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

    internal class CallDataRecordSaveRequestReader : XmlContentReader<CallDataRecordSaveRequest>
    {

        private UnknownElementHandler unknownElements;

        /// <summary>
        /// Holds the last CdrDataReader fetched from the cache. It is reassigned on each CDRData
        /// element, so its value between calls has no effect on parsing.
        /// </summary>
        private CdrDataReader cdrDataReader;

        public static CallDataRecordSaveRequestReader GetInstance(string elementName)
        {
            CallDataRecordSaveRequestReader instance = ReaderCache.Find<CallDataRecordSaveRequestReader>(elementName);
            if (instance == null)
            {
                instance = new CallDataRecordSaveRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public CallDataRecordSaveRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// CDRData is the only recognised child. A repeated CDRData element overwrites
        /// target.CdrData with the later one.
        /// </summary>
        public override void ReadContent(XmlReader reader, CallDataRecordSaveRequest target)
        {
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "CDRData")
                    {
                        // The nested reader gets reader.ReadSubtree, which exposes only CDRData
                        // and its descendants. SkipElement is then called with the same name
                        // before the loop's own advance step.
                        this.cdrDataReader = CdrDataReader.GetInstance("CDRData");
                        target.CdrData = this.cdrDataReader.Read(reader.ReadSubtree());
                        this.SkipElement(reader, "CDRData");
                    }
                    else
                    {
                        this.unknownElements.Handle(reader, target);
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
