/*
 * Writes an XML element for a view value, optionally holding a MaxEntriesReturned child in the
 * Exchange Web Services types namespace; instances are shared per namespace and element name
 * through fntwl.
 */
using System.Xml;

namespace sihpa
{
#pragma warning disable 1591 // do not generate warning for missing comments

    internal class BaseViewType : eqyxi
    {
        public static BaseViewType GetOrCreate(string elementName, string namespaceUri)
        {
            BaseViewType result;
            if ((result = fntwl.ixnks<BaseViewType>($"{namespaceUri}/{elementName}")) == null)
            {
                fntwl.aqnmg(result = new BaseViewType(elementName, namespaceUri));
            }
            return result;
        }

        public BaseViewType(string elementName, string namespaceUri) : base(elementName, namespaceUri)
        {
        }

        public void Write(XmlWriter writer, ekzsx value)
        {
            // When coivz is null, no wrapping element is written, so the child lands directly
            // inside whatever element the caller has open.
            if (this.coivz != null)
            {
                writer.WriteStartElement(xgugs.wcstj(this.nkopq), this.coivz, this.nkopq);
            }

            // asizd gates the child, so livho is written only when that flag is set.
            if (value.asizd)
            {
                szdcn.potcc(writer, value.livho, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", zehlz.wejsf);
            }

            if (this.coivz != null)
            {
                writer.WriteEndElement();
            }
        }
    }
#pragma warning restore 1591
}
