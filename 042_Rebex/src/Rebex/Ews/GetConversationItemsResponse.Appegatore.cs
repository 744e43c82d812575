using System.Xml;

namespace Rebex.Ews
{
    /// <summary>
    /// Writes an empty element; the properties passed to Write are not read.
    /// </summary>
    internal class GetConversationItemsResponseMessage : PropertyValueContainer
    {
        /// <summary>
        /// Gets the registered element for a given name and prefix, creating and registering it when missing.
        /// </summary>
        public static GetConversationItemsResponseMessage Instance(string name, string prefix)
        {
            string key = prefix + "/" + name;
            GetConversationItemsResponseMessage result = XmlElement.Instance<GetConversationItemsResponseMessage>(key);
            if (result == null)
            {
                result = new GetConversationItemsResponseMessage(name, prefix);
                XmlElement.Register(result);
            }
            return result;
        }

        public GetConversationItemsResponseMessage(string localName, string prefix) : base(localName, prefix) { }

        /// <summary>
        /// Writes this element into a given <see cref="XmlWriter" />.
        /// </summary>
        public void Write(XmlWriter writer, GetConversationItemsResponseProperties property)
        {
            // Without a prefix nothing at all is written; this check must match the closing one so
            // start and end stay paired.
            if (_prefix != null)
                writer.WriteStartElement(XmlTools.TransformName(_name), _prefix, _name);

            if (_prefix != null)
                writer.WriteEndElement();
        }
    }
}
