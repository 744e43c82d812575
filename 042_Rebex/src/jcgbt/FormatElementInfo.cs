/*
 * Looks up or builds an instance keyed by namespace and element name, then writes the skdiq value
 * as a "Format" item in the Exchange types namespace, optionally wrapped in an element.
 */
namespace jcgbt
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Xml;
    using System.Xml.XPath;
    
    // ReSharper disable All

    internal class FormatElementInfo : seqty
    {
        public static FormatElementInfo Create(string elementName, string xmlNamespace)
        {
            // Namespace "urn:x" and name "Mode" give the key "urn:x/Mode".
            var key = xmlNamespace + "/" + elementName;
            var result = zbsjj.xnltw<FormatElementInfo>(key);
            // On a miss, a new instance is built and passed to zbsjj.fbptp before it is returned.
            if (result == null)
            {
                result = new FormatElementInfo(elementName, xmlNamespace);
                zbsjj.fbptp(result);
            }
            return result;
        }

        public FormatElementInfo(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
				{
				}

        public void WriteFormat(XmlWriter xmlw, hlwgf communicationUsersProperties)
        {
            // The wrapper is opened only when qrzii is non-null, and the same check below closes
            // it, keeping the tags balanced.
            if (qrzii != null)
                xmlw.WriteStartElement(bldbr.viill(xpwoc), qrzii, xpwoc);
            bcjwg.qnasz(xmlw, (Enum)communicationUsersProperties.skdiq, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", yqyxw.toayz);
            if (qrzii != null)
                xmlw.WriteEndElement();
        }
    }
}
