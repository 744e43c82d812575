using System;
using System.Xml;

namespace dgzmg
{
    ///<summary>
    ///Sort order for the items in a Microsoft Exchange or Microsoft Office 365 folder.
    ///</summary>
    internal class SortOrderTypeElement : bhfpd
    {
        ///<summary>
        ///Creates new SortOrderType element.
        ///</summary>
        public static SortOrderTypeElement Create(string name, string target_namespace)
        {
            // Elements are keyed by namespace and name joined with a slash, so "urn:a" and
            // "SortOrder" give "urn:a/SortOrder". When vkteg.djsig returns null for that key, a
            // new element is built and handed to vkteg.sptxd.
            SortOrderTypeElement item = vkteg.djsig<SortOrderTypeElement>(target_namespace + "/" + name);
            if (item == null)
            {
                item = new SortOrderTypeElement(name, target_namespace);
                vkteg.sptxd(item);
            }
            return item;
        }

        ///<summary>
        ///Creates new SortOrderType element.
        ///</summary>
        public SortOrderTypeElement(string name, string target_namespace)
          : base(name, target_namespace)
        {
        }

        ///<summary>
        ///Save content of this element to XML writer 'writer'.
        ///</summary>
        ///<param name="writer">XML writer to save content to.</param>
        ///<param name="value">Object to save.</param>
        public void Save(XmlWriter writer, ltank value)
        {
            // With nechu null no wrapper is written, and Order lands in whatever element the
            // writer already has open.
            if (nechu != null)
            {
                writer.WriteStartElement(rgybc.riyet(deuaw), nechu, deuaw);
            }
            aawiw.cvykm(writer, value.zdweh, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", uiukn.lqfgr);
            // Uses the same test as the start tag so start and end stay paired.
            if (nechu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
