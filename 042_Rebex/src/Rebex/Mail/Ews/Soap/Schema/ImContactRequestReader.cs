/*
 * Reads an ImContactRequest from XML. The ContactId child is parsed by a cached ItemIdReader, and
 * every other element or attribute goes to an UnknownElementHandler. The reader itself comes from
 * ReaderCache by element name, so one instance can serve repeated parses.
 */
namespace Rebex.Mail.Ews.Soap.Schema
{
    using System;
    using System.Xml;

    internal class ImContactRequestReader : XmlContentReader<ImContactRequest>
    {

        private UnknownElementHandler unknownElements;

        /// <summary>
        /// Set from the cache each time a ContactId element appears. It is read only inside that
        /// branch.
        /// </summary>
        private ItemIdReader contactIdReader;

        public static ImContactRequestReader GetInstance(string elementName)
        {
            ImContactRequestReader instance = ReaderCache.Find<ImContactRequestReader>(elementName);
            if (instance == null)
            {
                instance = new ImContactRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public ImContactRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// A repeated ContactId overwrites the earlier one, and an absent ContactId leaves
        /// target.ContactId unchanged.
        /// </summary>
        public override void ReadContent(XmlReader reader, ImContactRequest target)
        {
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "ContactId")
                    {
                        // ReadSubtree gives ItemIdReader a reader limited to ContactId and its
                        // descendants. SkipElement is then called for the same name, before the
                        // loop's own advance step.
                        this.contactIdReader = ItemIdReader.GetInstance("ContactId");
                        target.ContactId = this.contactIdReader.Read(reader.ReadSubtree());
                        this.SkipElement(reader, "ContactId");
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
