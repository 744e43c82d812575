/*
 * Keeps one shared instance per namespace and local name, and writes it to an XmlWriter as an
 * element with nothing between its start and end tags.
 */
namespace blhug
{
    #region Using Directives

    using System;
    using System.Xml;

    #endregion

    internal class EmptyElementName : vawtx
    {
        public static EmptyElementName GetOrCreate(System.String localName, System.String namespaceUri)
        {
            // The lookup key joins namespace and local name with a slash, e.g. "urn:a" and "item"
            // give "urn:a/item"; a miss creates and registers a new instance.
            EmptyElementName result = brisalix.oxryu<EmptyElementName>(namespaceUri + "/" + localName);
            if (result == null)
            {
                result = new EmptyElementName(localName, namespaceUri);
                brisalix.gcqdu(result);
            }
            return result;
        }

        public EmptyElementName(System.String localName, System.String namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void WriteElement(System.Xml.XmlWriter writer, mupmf context)
        {
            // When ukvcz is null, nothing is written.
            if (this.ukvcz != null)
            {
                writer.WriteStartElement(xerbp.tsmtk(this.ecncq), this.ukvcz, this.ecncq);
            }
            if (this.ukvcz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
