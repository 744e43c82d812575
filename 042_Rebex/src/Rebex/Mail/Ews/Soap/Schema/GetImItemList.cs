/*
 * Two readers fill a request and a response object from XML, using the same cached-instance
 * pattern and the same do-while loop over child nodes. EmptyRequestReader recognises no child
 * names, so every element or attribute it meets goes to its UnknownElementHandler.
 * ImItemListResponseReader recognises only ImListMigrationCompleted and converts its text to a
 * boolean.
 */
namespace Rebex.Mail.Ews.Soap.Schema
{
    using System;
    using System.Xml;

    internal class EmptyRequestReader : XmlContentReader<EmptyRequest>
    {

        private UnknownElementHandler unknownElements;

        /// <summary>
        /// Reuses the cached reader for this element name. A new one is built and added to
        /// ReaderCache only when Find returns null.
        /// </summary>
        public static EmptyRequestReader GetInstance(string elementName)
        {
            EmptyRequestReader instance = ReaderCache.Find<EmptyRequestReader>(elementName);
            if (instance == null)
            {
                instance = new EmptyRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public EmptyRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// ReadContent itself assigns nothing to target. Any effect on target comes from the
        /// unknown-element handler, which receives every element and attribute node in the content.
        /// </summary>
        public override void ReadContent(XmlReader reader, EmptyRequest target)
        {
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    this.unknownElements.Handle(reader, target);
                }
                if (this.AdvanceAfterNode)
                {
                    this.MoveToNextNode(reader);
                }
            }
            while (this.HasMoreContent(reader));
        }
    }

    internal class ImItemListResponseReader : XmlContentReader<ImItemListResponse>
    {

        private UnknownElementHandler unknownElements;

        public static ImItemListResponseReader GetInstance(string elementName)
        {
            ImItemListResponseReader instance = ReaderCache.Find<ImItemListResponseReader>(elementName);
            if (instance == null)
            {
                instance = new ImItemListResponseReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public ImItemListResponseReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// Sets ImListMigrationCompleted only when the element is not self-closing. Otherwise the
        /// property keeps its existing value.
        /// </summary>
        public override void ReadContent(XmlReader reader, ImItemListResponse target)
        {
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "ImListMigrationCompleted")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            // Convert.ToBoolean accepts "true" or "false" in any letter case, with
                            // surrounding whitespace. "1" or "0" throw FormatException.
                            target.ImListMigrationCompleted = Convert.ToBoolean(reader.Value);
                        }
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
