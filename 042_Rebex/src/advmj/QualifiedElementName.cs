/*
 * Keeps one shared QualifiedElementName per namespace and name pair, creating and registering it
 * on first request, and writes the name to an XmlWriter as an element with no content.
 */
namespace advmj
{
    using Rebex;
    using System.Xml;

    internal class QualifiedElementName : vkrgc
    {
        // Methods
        public static QualifiedElementName GetOrCreate(string Name, string Namespace)
        {
            // The lookup key joins namespace and name with a slash, so namespace "a" and name "b"
            // give "a/b".
            QualifiedElementName b = ogcse.wighd<QualifiedElementName>(Namespace + "/" + Name);
            if (b == null)
            {
                b = new QualifiedElementName(Name, Namespace);
                ogcse.hmdac(b);
            }
            return b;
        }

        public QualifiedElementName(string Name, string Namespace) : base(Name, Namespace)
        {
        }

        public void WriteEmptyElement(XmlWriter xw, fnvha Opts)
        {
            // When ozxbh is null nothing is written. Otherwise the start tag is closed at once, so
            // the element has no content.
            if (this.ozxbh != null)
            {
                xw.WriteStartElement(enezq.fcgkt(jnmvw), this.ozxbh, jnmvw);
            }
            if (this.ozxbh != null)
            {
                xw.WriteEndElement();
            }
        }

    }
}
