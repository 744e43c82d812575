/*
 * Reads a SetImGroupRequest from XML. GroupId is parsed by a cached ItemIdReader over a subtree,
 * after which SkipElement is called for it, and NewDisplayName is copied as text. Any other
 * element or attribute goes to an UnknownElementHandler. The reader instance itself is reused
 * through ReaderCache by element name.
 */
namespace Rebex.Mail.Ews.Soap.Schema
{
    using System;
    using System.Xml;

    internal class SetImGroupRequestReader : XmlContentReader<SetImGroupRequest>
    {

        private UnknownElementHandler unknownElements;

        private ItemIdReader groupIdReader;

        public static SetImGroupRequestReader GetInstance(string elementName)
        {
            SetImGroupRequestReader instance = ReaderCache.Find<SetImGroupRequestReader>(elementName);
            if (instance == null)
            {
                instance = new SetImGroupRequestReader(elementName);
                ReaderCache.Add(instance);
            }
            return instance;
        }

        public SetImGroupRequestReader(string elementName) : base(elementName)
        {
            this.unknownElements = UnknownElementHandler.Create(null);
        }

        /// <summary>
        /// The two known children may arrive in either order. An absent or self-closing
        /// NewDisplayName leaves the property unchanged.
        /// </summary>
        public override void ReadContent(XmlReader reader, SetImGroupRequest target)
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
                        case "GroupId":
                            // The nested ItemIdReader reads only the GroupId subtree. SkipElement
                            // with the same name follows before the loop's own advance step.
                            this.groupIdReader = ItemIdReader.GetInstance("GroupId");
                            target.GroupId = this.groupIdReader.Read(reader.ReadSubtree());
                            this.SkipElement(reader, "GroupId");
                            break;
                        case "NewDisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                // Read moves onto the first child node: for
                                // <NewDisplayName>Team</NewDisplayName>, Value is Team.
                                reader.Read();
                                target.NewDisplayName = reader.Value;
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
