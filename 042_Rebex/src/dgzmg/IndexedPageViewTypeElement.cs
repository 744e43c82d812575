using System;
using System.Xml;

namespace dgzmg
{
    ///<summary>
    ///Page view settings.
    ///</summary>
    internal class IndexedPageViewTypeElement : bhfpd
    {
        ///<summary>
        ///Creates new IndexedPageViewType element.
        ///</summary>
        public static IndexedPageViewTypeElement Create(string name, string target_namespace)
        {
            // Same lookup-then-register steps as the other elements, keyed on "namespace/name".
            IndexedPageViewTypeElement item = vkteg.djsig<IndexedPageViewTypeElement>(target_namespace + "/" + name);
            if (item == null)
            {
                item = new IndexedPageViewTypeElement(name, target_namespace);
                vkteg.sptxd(item);
            }
            return item;
        }

        ///<summary>
        ///Creates new IndexedPageViewType element.
        ///</summary>
        public IndexedPageViewTypeElement(string name, string target_namespace)
          : base(name, target_namespace)
        {
        }

        ///<summary>
        ///Save content of this element to XML writer 'writer'.
        ///</summary>
        ///<param name="writer">XML writer to save content to.</param>
        ///<param name="value">Object to save.</param>
        public void Save(XmlWriter writer, eyahk value)
        {
            if (nechu != null)
            {
                writer.WriteStartElement(rgybc.riyet(deuaw), nechu, deuaw);
            }
            // MaxEntriesReturned is written only when value.uteww is true. Otherwise gpgti is left
            // out entirely, whatever it holds.
            if (value.uteww)
            {
                aawiw.xytzz(writer, value.gpgti, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", uiukn.lqfgr);
            }
            // Guarded by the same test as the start tag so the element is closed only if it was
            // opened.
            if (nechu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
