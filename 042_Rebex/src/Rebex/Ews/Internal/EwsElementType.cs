using System.Xml;

namespace Rebex.Ews.Internal
{
    /// <summary>
    /// <para>Describes a named element of the web service protocol.</para>
    /// </summary>
    internal class EwsElementType : EwsTypeBase
    {
        /// <summary>
        /// <para>Gets the cached instance for the given name and namespace, creating and caching it when missing.</para>
        /// </summary>
        public static EwsElementType GetOrCreate(string name, string service)
        {
            // Looks up by namespace and name joined with a slash, so "ns" and "Item" give
            // "ns/Item".
            EwsElementType result = EwsTypeCache.Find<EwsElementType>(service + "/" + name);
            if (result == null)
            {
                result = new EwsElementType(name, service);
                EwsTypeCache.Add(result);
            }
            return result;
        }

        /// <param name="name">
        /// <para>Element name.</para>
        /// </param>
        /// <param name="service">
        /// <para>Namespace of the element.</para>
        /// </param>
        public EwsElementType(string name, string service)
            : base(name, service)
        {
        }

        /// <summary>
        /// <para>Writes the element as an empty XML element.</para>
        /// </summary>
        /// <param name="xml">
        /// <para>The writer to write to.</para>
        /// </param>
        /// <param name="context">
        /// <para>The serialization context.</para>
        /// </param>
        public void WriteElement(XmlWriter xml, SerializationContext context)
        {
            if (ElementName != null)
            {
                // Nothing is written between start and end, so the writer emits a self-closing tag
                // with the namespace's prefix.
                xml.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
            }
            // Repeats the check above so the end is written only after a start; a null name writes
            // nothing.
            if (ElementName != null)
            {
                xml.WriteEndElement();
            }
        }
    }
}
