using System.Xml;

namespace rtuin
{
    /// <summary>
    /// Provides a base class for strongly-type tree elements.
    /// </summary>
    internal abstract class TreeElement
    {
        /// <summary>
        /// This field and the namespace field are set once in the constructor. The private setters
        /// keep callers outside this class from changing them.
        /// </summary>
        private string localName;
        private string namespaceUri;
        /// <summary>
        /// The collection is created in the constructor, so subclasses can read Children without a
        /// null check.
        /// </summary>
        private wfduv children;


        /// <summary>
        /// Gets the local name of the element.
        /// </summary>
        /// <value>The name of the element.</value>
        public string ElementName
        {
            get
            {
                return localName;
            }

            private set
            {
                localName = value;
            }
        }


        /// <summary>
        /// Gets the namespace of the element.
        /// </summary>
        /// <value>The namespace of the element.</value>
        public string XmlNamespace
        {
            get
            {
                return namespaceUri;
            }

            private set
            {
                namespaceUri = value;
            }
        }


        /// <summary>
        /// Gets the list of element children.
        /// </summary>
        protected wfduv Children
        {
            get
            {
                return children;
            }

            private set
            {
                children = value;
            }
        }


        /// <summary>
        /// Creates a new TreeElement instance.
        /// </summary>
        /// <param name="elementName">The name of the element.</param>
        /// <param name="xmlNamespace">The namespace of the element.</param>
        public TreeElement(string elementName, string xmlNamespace)
        {
            // Children is created before the name and namespace are assigned. Every instance
            // therefore starts with its own empty collection rather than sharing one.
            this.Children = new wfduv();
            // The name and namespace are stored as given. Null or empty values are not checked
            // here.
            ElementName = elementName;
            XmlNamespace = xmlNamespace;
        }


        /// <summary>
        /// Writes the element into a given XmlWriter.
        /// </summary>
        /// <param name="writer">The destination where the element should be written.</param>
        /// <param name="instance">The instance of the element to be written.</param>
        public abstract void Write(System.Xml.XmlWriter writer, object instance);
    }
}
