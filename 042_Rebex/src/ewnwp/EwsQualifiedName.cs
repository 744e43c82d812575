/*
 * Turns an element name and XML namespace into a shared qualified-name object and can write it as
 * an empty XML element. GetOrCreate first looks the pair up with rlezu.oufux, and only on a miss
 * builds a new instance and passes it to rlezu.gxebf.
 */
using System.Xml;
using System.Security.Cryptography;

namespace ewnwp
{
    internal class EwsQualifiedName : ewsdx
    {
        public static EwsQualifiedName GetOrCreate(string elementName, string xmlNamespace)
        {
            // The key is namespace, slash, then name: "urn:x" and "Item" give "urn:x/Item".
            EwsQualifiedName cached = rlezu.oufux<EwsQualifiedName>(xmlNamespace + "/" + elementName);
            EwsQualifiedName result;
            if (cached != null)
            {
                result = cached;
            }
            else
            {
                result = new EwsQualifiedName(elementName, xmlNamespace);
                rlezu.gxebf(result);
            }

            return result;
        }

        public EwsQualifiedName(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
        {
        }

        public void WriteEmptyElement(XmlWriter writer, mszif context)
        {
            string name = this.dflue;
            int num;
            if (name == null)
            {
                num = 1;
            }
            else
            {
                num = 0;
            }
            // Start and end are written only when dflue is non-null, with nothing between them.
            if (num == 0)
            {
                // The prefix comes from xfnry.siroo applied to the namespace.
                writer.WriteStartElement(xfnry.siroo(this.oqxnw), this.dflue, this.oqxnw);
            }
            int num2;
            if (this.dflue != null)
            {
                num2 = 0;
            }
            else
            {
                num2 = 1;
            }
            if (num2 == 0)
            {
                writer.WriteEndElement();
            }
        }
    }
}
