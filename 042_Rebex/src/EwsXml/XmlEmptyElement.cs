/*
 * Describes an element with no content: Get reuses a cached instance keyed by namespace and name
 * or creates and caches one, and Write emits it as a start tag closed at once.
 */
using System.Xml;
using Rebex.Net;

namespace EwsXml {
   internal class XmlEmptyElement : XmlElementBase {
      
      public static XmlEmptyElement Get(string elementName, string xmlNamespace) {
         // Namespace "ns" with name "Item" gives key "ns/Item".
         XmlEmptyElement a = XmlElementCache.Find<XmlEmptyElement>(xmlNamespace + "/" + elementName);
         if (a == null) {
            a = new XmlEmptyElement(elementName, xmlNamespace);
            XmlElementCache.Add(a);
         }
         return a;
      }


      public XmlEmptyElement(string elementName, string xmlNamespace)
      : base(elementName, xmlNamespace) {
      }

      public void Write(XmlWriter writer, XmlWriteContext context) {
         // A null ElementName writes nothing; both lines test it, so tags stay paired.
         if (this.ElementName != null) writer.WriteStartElement(XmlPrefixes.GetPrefix(this.Namespace), this.ElementName, this.Namespace);
         if (this.ElementName != null) writer.WriteEndElement();
      }
   }
}
