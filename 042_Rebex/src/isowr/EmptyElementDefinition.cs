/*
 * Writes an element as a start tag and matching end tag with nothing between, and keeps one shared
 * definition per namespace-and-name key.
 */
using System.Xml;

namespace isowr
{
    class EmptyElementDefinition : muxni
    {
        public static EmptyElementDefinition GetOrCreate(string localName, string namespaceUri)
        {
            // The key joins the namespace and local name with a slash, so "urn:a" and "b" give
            // "urn:a/b".
            EmptyElementDefinition definition = yfhnt.gxscx<EmptyElementDefinition>(namespaceUri + "/" + localName);
            // On a miss, a new definition is built and registered so later calls with the same key
            // return it.
            if (definition == null)
            {
                definition = new EmptyElementDefinition(localName, namespaceUri);
                yfhnt.vaoey(definition);
            }
            return definition;
        }
        
        public EmptyElementDefinition(string localName, string namespaceUri)
            : base(localName, namespaceUri)
        { 
            return;
        }
        public void WriteElement(XmlWriter writer, zxfju context)
        {
            // When bmjeo is null, nothing is written; context is never read.
            if (bmjeo != null)
            {
                writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp);
            }
            if (bmjeo != null)
            {
                writer.WriteEndElement();
            }
            return;
        }        
    }
}
