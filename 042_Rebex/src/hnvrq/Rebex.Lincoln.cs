/*
 * Two element definitions are cached by namespace and local name and written to an XmlWriter.
 * GetOrCreate returns the instance registered under that key, creating and registering one if the
 * lookup finds none. WriteTo wraps its output in an element named by rsqso in namespace vornh, but
 * only when rsqso is set.
 */
namespace hnvrq
{
    internal class MaxEntriesElementDefinition : wsyut
    {
        public static MaxEntriesElementDefinition GetOrCreate(string localName, string namespaceUri)
        {
            // The lookup key joins namespace and name, so "urn:a" and "X" give "urn:a/X".
            MaxEntriesElementDefinition definition = kkzhh.yypwn<MaxEntriesElementDefinition>(namespaceUri + "/" + localName);
            if (definition == null)
            {
                definition = new MaxEntriesElementDefinition(localName, namespaceUri);
                // Registering the new instance lets later calls with the same pair reuse it.
                kkzhh.emmdr(definition);
            }
            return definition;
        }
        public MaxEntriesElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri) { }
        public void WriteTo(System.Xml.XmlWriter writer, eshsz options)
        {
            // When rsqso is null, no wrapper is written, and any child goes straight into the
            // writer's current element.
            if (rsqso != null)
            {
                writer.WriteStartElement(dezow.otbwo(vornh), rsqso, vornh);
            }
            // The MaxEntriesReturned child is written only when the options flag is set.
            if (options.vaadx)
            {
                dwcbc.gmpnv(writer, options.hjnja, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", nwefp.bhoqd);
            }
            // This uses the same test as the start, so every opened wrapper is closed.
            if (rsqso != null)
            {
                writer.WriteEndElement();
            }
        }
    }
    internal class EmptyElementDefinition : wsyut
    {
        public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
        {
            EmptyElementDefinition definition = kkzhh.yypwn<EmptyElementDefinition>(namespaceUri + "/" + localName);
            if (definition == null)
            {
                definition = new EmptyElementDefinition(localName, namespaceUri);
                kkzhh.emmdr(definition);
            }
            return definition;
        }
        public EmptyElementDefinition(string localName, string namespaceUri) : base(localName, namespaceUri) { }
        /// <summary>
        /// The options are not read, so the output is either one empty element or nothing.
        /// </summary>
        public void WriteTo(System.Xml.XmlWriter writer, vlkhr options)
        {
            if (rsqso != null)
            {
                writer.WriteStartElement(dezow.otbwo(vornh), rsqso, vornh);
            }
            if (rsqso != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
