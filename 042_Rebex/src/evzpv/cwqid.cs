/*
 * Caches one instance per owner and name, creating and registering it on first lookup, and writes
 * it to XML as an element named by ykhgb.
 */
using System.Xml;

namespace evzpv
{
    internal class cwqid : avhgl
    {
        public static cwqid swhhn(string name, string owner)
        {
            // The lookup key is owner, a slash, then name: owner "a" and name "b" give "a/b".
            cwqid i = egbnz.viroq<cwqid>(owner + "/" + name);
            if (i == null)
            {
                i = new cwqid(name, owner);
                egbnz.vlypd(i);
            }
            return i;
        }
        public cwqid(string name, string owner)
            : base(name, owner)
        {
        }

        public void qwiia(XmlWriter xmlWriter, bwvvx view)
        {
            if (ykhgb != null)
                xmlWriter.WriteStartElement(aiopk.acuwn(sgerm), ykhgb, sgerm);

            if (ykhgb != null)
                xmlWriter.WriteEndElement();
        }
    }
}
