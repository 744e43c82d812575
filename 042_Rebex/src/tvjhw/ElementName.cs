/*
 * Looks up or creates element-name objects under a combined root-and-name key, and writes one as
 * an empty XML element when its qmhtt value is set.
 */
namespace tvjhw
{
    using System;

    internal class ElementName : nqxhk
    {
        public static ElementName GetOrCreate(string name, String rootName)
        {
            // The key joins rootName and name with a slash, so "a" and "b" give "a/b"; a null
            // result leads to creating a new instance.
            ElementName s = fukho.sxcap<ElementName>(rootName + "/" + name);
            if (s == null)
            {
                s = new ElementName(name, rootName);
                fukho.wnxxe(s);
            }
            return s;
        }

        public ElementName(string name, String xmlNamespace) : base(name, xmlNamespace)
        {
        }

        public void WriteEmptyElement(System.Xml.XmlWriter writer, geygp context)
        {
            if (this.qmhtt != null)
            {
                writer.WriteStartElement(roiif.cjvmw(zksod), this.qmhtt, zksod);
            }
            // Both the start and end writes test the same null condition, so a null qmhtt writes
            // nothing and the writer stays balanced.
            if (this.qmhtt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
