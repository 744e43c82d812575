/*
 * Reads a GlobalObjectStateRequest from XML. GlobalObjectId is taken as raw text, and
 * StateDefinition is parsed by its own reader over a subtree. Any other element or attribute name
 * is handed to the shared BaseRequestReader. Instances come from ReaderCache through GetReader,
 * one per element name.
 */
using System.Xml;

namespace Rebex.Net.Ews.Readers
{
    internal class GlobalObjectStateRequestReader : ElementReader<GlobalObjectStateRequest>
    {
        /// <summary>
        /// Reads the elements inherited from the base request type.
        /// </summary>
        private BaseRequestReader baseRequestReader;

        /// <summary>
        /// Holds the StateDefinition reader last taken from the cache. It is set inside
        /// ReadContent, not in the constructor, so it stays null until a StateDefinition element
        /// has been seen.
        /// </summary>
        private StateDefinitionReader stateDefinitionReader;

        public static GlobalObjectStateRequestReader GetReader(string elementName)
        {
            var reader = ReaderCache.Find<GlobalObjectStateRequestReader>(elementName);
            if (reader == null)
            {
                reader = new GlobalObjectStateRequestReader(elementName);
                ReaderCache.Add(reader);
            }

            return reader;
        }

        public GlobalObjectStateRequestReader(string elementName) : base(elementName)
        {
            this.baseRequestReader = BaseRequestReader.GetReader(null);
        }

        public override void ReadContent(XmlReader xmlRdr, GlobalObjectStateRequest retval)
        {
            if (StartReading(xmlRdr))
            {
                ReadNext(xmlRdr);
            }

            do
            {
                if (xmlRdr.NodeType == XmlNodeType.Element || xmlRdr.NodeType == XmlNodeType.Attribute)
                {
                    switch (xmlRdr.LocalName)
                    {
                        // A self-closing GlobalObjectId leaves the property unchanged. Otherwise
                        // the text node after the start tag is stored as is.
                        case "GlobalObjectId":
                            // Read string value
                            if (!xmlRdr.IsEmptyElement)
                            {
                                xmlRdr.Read();
                                retval.GlobalObjectId = xmlRdr.Value;
                            }

                            break;
                        case "StateDefinition":
                            // ReadSubtree bounds StateDefinitionReader to this one element.
                            // SkipToEndOf is then called with the same name so that xmlRdr is
                            // moved in step with what the sub-reader consumed before the outer
                            // loop advances.
                            this.stateDefinitionReader = StateDefinitionReader.GetReader("StateDefinition");
                            retval.StateDefinition = this.stateDefinitionReader.Read(xmlRdr.ReadSubtree());
                            SkipToEndOf(xmlRdr, "StateDefinition");
                            break;
                        default:
                            this.baseRequestReader.ReadBaseContent(xmlRdr, retval);
                            break;
                    }
                }

                if (AdvanceAfterElement)
                {
                    ReadNext(xmlRdr);
                }
            }
            while (IsInElement(xmlRdr));
        }
    }
}
