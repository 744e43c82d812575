/*
 * Keeps element objects in a cache keyed by name and namespace, and writes each one as an empty
 * XML element; GetOrCreate returns the cached instance or builds and registers a new one.
 */
using System.Xml;

namespace lvxao
{
    class CachedElement : omdvo
    {
        static public CachedElement GetOrCreate(string ns, string name)
        {
            // The key joins the name and the namespace with '/', so name "a" and ns "urn:x" give
            // "a/urn:x".
            var element = xpast.rustw<CachedElement>(name + '/' + ns);
            if (element == null)
            {
                element = new CachedElement(ns, name);
                xpast.sqtpb(element);
            }

            return element;
        }

        public CachedElement(string ns, string name) : base(ns, name) { }

        public void WriteEmpty(XmlWriter writer, rfliq context)
        {
            if (deqia != null)
            {
                writer.WriteStartElement(sphqa.nhaxu(ykwbj), deqia, ykwbj);
            }

            // Both checks test deqia, so each start element written is closed, and nothing is
            // written when deqia is null.
            if (deqia != null)
                writer.WriteEndElement();
        }
    }

}
