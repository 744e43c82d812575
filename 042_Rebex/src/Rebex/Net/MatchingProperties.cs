/*
 * Writes a MatchingPropertyCollection as XML, with Create handing out one shared converter per
 * namespace and local name and registering a new one on first request. PutObject writes each tag
 * as a String element in the EWS types namespace, wrapped in an optional outer element.
 */
namespace Rebex.Net
{
    using System;
    using Schemas.Ews.Messages;
    using Schemas.Ews.MessageBodies;

    /// <summary>
    /// A registered converter writing matching property collections as XML.
    /// </summary>
    internal class MatchingProperties : PropertyCollectionConverter<MatchingPropertyCollection>
    {
        public MatchingProperties(string elementLocalName, string elementNamespace)
            : base(elementLocalName, elementNamespace)
        {
        }

        public static MatchingProperties Create(string localName, string namespaceUri)
        {
            // The lookup key is the namespace, a slash, then the local name, so each pair maps to
            // one converter.
            var o = Singleton.Instance<MatchingProperties>(namespaceUri + "/" + localName);
            if (o == null)
            {
                o = new MatchingProperties(localName, namespaceUri);
                Singleton.Register(o);
            }

            return o;
        }

        public override void PutObject(System.Xml.XmlWriter w, MatchingPropertyCollection value)
        {
            // This check and the one before WriteEndElement must agree, or the start and end tags
            // become unbalanced.
            if (ElementLocalName != null)
            {
                w.WriteStartElement(Namespaces.Prefix(ElementNamespace), ElementLocalName, ElementNamespace);
            }

            // Null tags produce no child elements, leaving only the wrapper if one is written.
            if (value.Tags != null)
            {
                foreach (string entry in value.Tags)
                {
                    EwsWriter.WriteElement(w, entry, "String", "http://schemas.microsoft.com/exchange/services/2006/types", Namespace.Empty);
                }
            }

            if (ElementLocalName != null)
            {
                w.WriteEndElement();
            }
        }
    }
}
