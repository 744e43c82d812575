/*
 * Looks up or creates an element cached under its parent-qualified name, and writes it to XML as
 * an element with no content.
 */
using System.Xml;

namespace ccwsx
{
    class EmptyElement : ugydj
    {
        public static EmptyElement GetOrCreate(string name, string parentName)
        {
            // The key joins parent and name with a slash, so name "b" under parent "a" gives
            // "a/b".
            EmptyElement result = igtto.afuul<EmptyElement>(parentName + "/" + name);
            if (result == null)
            {
                result = new EmptyElement(name, parentName);
                igtto.fzwoy(result);
            }
            return result;
        }

        public EmptyElement(string name, string parentName)
            : base(name, parentName)
        { }

        public void Write(XmlWriter xmlw, dzfyy context)
        {
            // When udodl is null, both the start and end calls are skipped and nothing is written.
            if (udodl != null)
                xmlw.WriteStartElement(ywwfn.wtylz(azrfd), udodl, azrfd);
            if (udodl != null)
                xmlw.WriteEndElement();
        }
    }
}
