/*
 * Base class that wraps an XML element name and offers helpers for moving an XmlReader forward to
 * and through that element. The name is fixed by the constructor, and an empty or null name makes
 * the handler undefined, so the lookup helpers return false instead of reading. Subclasses are
 * expected to override Deserialize, which throws in this base class.
 */
using System;
using System.Xml;

namespace alvodor
{
  internal abstract class XmlElementHandler
  {
        /// <summary>
        /// Gets a value indicating whether this element is defined.
        /// </summary>
        /// <value><c>true</c> if <see cref="Name"/> is not null or empty.</value>
        public bool IsDefined
        {
            get { return Name != null && Name.Length > 0; }
        }

        /// <summary>
        /// Gets the name of this element.
        /// </summary>
        public string Name
        {
            get { return name; }
            private set { name = value; }
        }
        public XmlElementHandler(string name)
        {
            Name = name;
        }

        public bool MoveToElement(XmlReader reader)
        {
            if (!IsDefined)
                    return false;

      // Only the local name is compared, so a reader already on a node with that name returns true
      // without reading, and any node kind with that name stops the loop.
      while (reader.LocalName != Name)
            {
                reader.Read();
                // Reaching the end of input means the name never appeared, so the search fails
                // with an XmlException instead of looping forever.
                if (reader.EOF)
                    throw new XmlException(bhyyi.koaov("Element {0} was not found.", Name));
            }
            return true;
        }

        public void MoveNext(XmlReader reader)
        {
            var movedToAttribute = false;
            // On a node with attributes each call steps to the next attribute, and once they run
            // out MoveToNextAttribute returns false and Read advances to the next node.
            if (reader.HasAttributes)
                movedToAttribute = reader.MoveToNextAttribute();
            if (!movedToAttribute)
                reader.Read();
        }

    public void SkipAttributes(XmlReader reader, string elementName)
    {
      if (reader.NodeType != XmlNodeType.Element)
        return;
      if (reader.LocalName != elementName)
        return;
      // Leaves the reader positioned on the last attribute of the matching element.
      while (reader.MoveToNextAttribute()) { }
    }

    public bool CanRead(XmlReader reader)
    {
      return !reader.EOF;
    }

    public bool CanReadElement(XmlReader reader)
    {
      if (!IsDefined)
        return false;
      if (reader.EOF)
        return false;
      return true;
    }

    public virtual object Deserialize(XmlReader reader)
    {
      throw new InvalidOperationException("This type cannot be used to direct deserialization.");
    }

    private string name;
  }
}
