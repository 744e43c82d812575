/*
 * Elements are reused per parent-and-name key, created only when the lookup misses, and written as
 * empty XML elements.
 */
using System.Xml;

namespace qtyrc
{
    internal class StringElement : vxjaw
    {
        public static StringElement GetOrCreate(string name, string parentName)
        {
            // The key joins parent and name with a slash, so parent "b" and name "a" give "b/a".
            StringElement result = bdsin.czmyb<StringElement>(parentName + "/" + name);
            if (result == null)
            {
                result = new StringElement(name, parentName);
                bdsin.xqlqt(result);
            }

            return result;
        }

        public StringElement(string name, string parentName) : base(name, parentName)
        {
        }

        public void Write(XmlWriter writer, vhqps aliveObjects)
        {
            // When tcmqm is null nothing is written; both checks must agree to keep the tags
            // balanced.
            if (tcmqm != null)
                writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);

            if (tcmqm != null)
                writer.WriteEndElement();
        }
    }
}
