using System.Xml;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// LastMemberAtDirectoryContainerType.
    /// </summary>
    internal class LastMemberAtDirectoryContainerType : DirectoryContainerType
    {
        public static LastMemberAtDirectoryContainerType InternalLoad(
            string id,
            string olderThan)
        {
            // Pooled under the key olderThan + "/" + id, so id "x" with olderThan "y" is found as
            // "y/x".
            LastMemberAtDirectoryContainerType item = ExchangeServerPool.GetItem<LastMemberAtDirectoryContainerType>(olderThan + "/" + id);

            // On a miss a new instance is built and registered, so later calls with the same pair
            // reuse it.
            if (item == null)
            {
                item = new LastMemberAtDirectoryContainerType(id, olderThan);
                ExchangeServerPool.AddItem(item);
            }

            return item;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LastMemberAtDirectoryContainerType"/> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="olderThan">olderThan.</param>
        public LastMemberAtDirectoryContainerType(string id, string olderThan) :
            base(id, olderThan)
        {
        }

        /// <summary>
        /// Writes the element to XML as an empty element.
        /// </summary>
        /// <param name="writer">The writer.</param>
        /// <param name="request">The request.</param>
        public void WriteSearchDepthToXml(
                 XmlWriter writer,
                 SearchType request)
        {
            if (searchDepth != null)
            {
                writer.WriteStartElement(XmlNamespace.GetPrefix(Namespace), searchDepth, Namespace);
            }
            // Same check as the start tag: null searchDepth writes nothing, otherwise an empty
            // element results.
            if (searchDepth != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
