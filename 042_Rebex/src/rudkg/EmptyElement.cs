using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;
namespace rudkg
{
    /// <summary>
    /// Represents an element that is written as an empty XML element.
    /// </summary>
    internal class EmptyElement : ukeen
    {
        /// <summary>
        /// Gets a cached instance or creates and caches a new one.
        /// </summary>
        /// <param name="name">Name of the element.</param>
        /// <param name="changeKey">Key that, together with the name, identifies the cached instance.</param>
        public static EmptyElement GetOrCreate(string name, string changeKey)
        {
            // The lookup key combines changeKey and name.
            var cached = tzomv.ieqoa<EmptyElement>(changeKey + "/" + name);
            if (cached == null)
            {
                cached = new EmptyElement(name, changeKey);
                tzomv.tyysn(cached);
            }

            return cached;
        }

        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="name">Name of the element.</param>
        /// <param name="changeKey">Key that, together with the name, identifies the instance.</param>
        public EmptyElement(string name, string changeKey)
            : base(name, changeKey)
        {
        }

        /// <summary>
        /// Save this element as XML element.
        /// </summary>
        /// <param name="writer">The <see cref="XmlWriter"/>.</param>
        /// <param name="folder">Root folder.</param>
        public void Write(System.Xml.XmlWriter writer, wwepy folder)
        {
            if (rgtpb != null)
            {
                // Arguments are prefix, local name and namespace.
                writer.WriteStartElement(hjxpo.ggpqe(iduea), rgtpb, iduea);
            }

            // Must test the same condition as the start above, so an end tag is written only when
            // a start tag was, keeping the writer balanced; when rgtpb is null nothing is written
            // at all.
            if (rgtpb != null)
            {
                // Closed with no content, so XmlWriter emits the short self-closing form.
                writer.WriteEndElement();
            }
        }
    }
}
