using System.Xml;
using Rebex;

#nullable disable

namespace Rebex.Ews.Internal
{
    // <summary>
    // Represents a request element that can hold a MaxEntriesReturned value.
    // </summary>
    internal class EwsMaxEntriesElement : EwsElement
    {
        // <summary>
        // Returns the cached instance for the given name and namespace, creating it when needed.
        // </summary>
        public static EwsMaxEntriesElement GetOrCreate(string name, string uri)
        {
            // The cache key joins namespace and name with "/", so the same name in two namespaces
            // gets two instances.
            EwsMaxEntriesElement element = EwsElementCache.Find<EwsMaxEntriesElement>(uri + "/" + name);
            if (element == null)
            {
                element = new EwsMaxEntriesElement(name, uri);
                EwsElementCache.Add(element);
            }
            return element;
        }

        // <summary>
        // Initializes a new instance of the <see cref="EwsMaxEntriesElement"/> class.
        // </summary>
        public EwsMaxEntriesElement(string name, string uri)
            : base(name, uri)
        {
        }

        public void Write(System.Xml.XmlWriter xw, EwsFindOptions options)
        {
            // When Name is null no wrapper element is written, and the child goes straight into
            // the element the writer already has open.
            if (Name != null)
            {
                xw.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), Name, NamespaceUri);
            }

            // When no limit is set, the element is written with no content.
            if (options.HasMaxEntriesReturned)
            {
                // The child always uses the types namespace, whatever namespace this element has.
                EwsXmlWriter.WriteElement(xw, options.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", EwsValueFormat.Integer);
            }

            // This must test the same condition as the start tag, so start and end tags stay
            // balanced.
            if (Name != null)
            {
                xw.WriteEndElement();
            }
        }
    }
}

namespace Rebex.Ews.Internal
{
    // <summary>
    // Represents a request element written without content.
    // </summary>
    internal class EwsEmptyElement : EwsElement
    {
        // <summary>
        // Returns the cached instance for the given name and namespace, creating it when needed.
        // </summary>
        public static EwsEmptyElement GetOrCreate(string name, string uri)
        {
            EwsEmptyElement element = EwsElementCache.Find<EwsEmptyElement>(uri + "/" + name);
            if (element == null)
            {
                element = new EwsEmptyElement(name, uri);
                EwsElementCache.Add(element);
            }
            return element;
        }

        // <summary>
        // Initializes a new instance of the <see cref="EwsEmptyElement"/> class.
        // </summary>
        public EwsEmptyElement(string name, string uri)
            : base(name, uri)
        {
        }

        public void Write(System.Xml.XmlWriter xw, EwsRequestOptions options)
        {
            if (Name != null)
            {
                xw.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), Name, NamespaceUri);
            }

            // Nothing is written when Name is null.
            if (Name != null)
            {
                xw.WriteEndElement();
            }
        }
    }
}
