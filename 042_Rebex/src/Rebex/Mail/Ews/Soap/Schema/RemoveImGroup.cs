/*
 * Two readers, for ImGroupRequest and ImGroupDeletionRequest, parse their XML the same way. Each
 * is obtained from ReaderCache by element name and walks child nodes in a do-while loop. A GroupId
 * element goes to a cached ItemIdReader over a subtree, after which SkipElement is called for it.
 * Any other element or attribute goes to the UnknownElementHandler. The two ReadContent methods
 * differ only in the target type.
 */
namespace Rebex.Mail.Ews.Soap.Schema
{
    using System;
    using System.Xml;

    internal class ImGroupRequestReader : XmlContentReader<ImGroupRequest>
    {

        private UnknownElementHandler unknownElements;

        /// <summary>
        /// Refreshed from the cache on every GroupId element. It is used only in that branch.
        /// </summary>
        private ItemIdReader groupIdReader;

        public static ImGroupRequestReader GetInstance(string elementName)
        {
            ImGroupRequestReader instance = ReaderCache.Find<ImGroupRequestReader>(elementName);
            if (instance == null)
            {
                instance = new ImGroupRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public ImGroupRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// When several GroupId elements appear, target.GroupId ends with the last one, since each
        /// match overwrites the property.
        /// </summary>
        public override void ReadContent(XmlReader reader, ImGroupRequest target)
        {
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "GroupId")
                    {
                        // ReadSubtree limits ItemIdReader to GroupId and its descendants.
                        // SkipElement is then called for the same name before this reader's
                        // advance step.
                        this.groupIdReader = ItemIdReader.GetInstance("GroupId");
                        target.GroupId = this.groupIdReader.Read(reader.ReadSubtree());
                        this.SkipElement(reader, "GroupId");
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

    internal class ImGroupDeletionRequestReader : XmlContentReader<ImGroupDeletionRequest>
    {

        private UnknownElementHandler unknownElements;

        /// <summary>
        /// Like ImGroupRequestReader's field, it is set only when a GroupId element is met.
        /// </summary>
        private ItemIdReader groupIdReader;

        public static ImGroupDeletionRequestReader GetInstance(string elementName)
        {
            ImGroupDeletionRequestReader instance = ReaderCache.Find<ImGroupDeletionRequestReader>(elementName);
            if (instance == null)
            {
                instance = new ImGroupDeletionRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public ImGroupDeletionRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// Follows the same steps as ImGroupRequestReader.ReadContent, so a change to GroupId
        /// handling made in one class does not carry over to the other.
        /// </summary>
        public override void ReadContent(XmlReader reader, ImGroupDeletionRequest target)
        {
            if (this.BeginContent(reader))
            {
                this.MoveToNextNode(reader);
            }
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "GroupId")
                    {
                        this.groupIdReader = ItemIdReader.GetInstance("GroupId");
                        target.GroupId = this.groupIdReader.Read(reader.ReadSubtree());
                        this.SkipElement(reader, "GroupId");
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
