/*
 * Writes a field-order value as XML, wrapping one field reference in an optional outer element.
 * Create reuses an instance cached under the key namespace + "/" + name and registers a new one
 * only on a miss. Save writes the wrapper only when nechu is non-null. Inside it, Save compares
 * the exact runtime type of value.qeoeu with three types and passes it to the matching child
 * element.
 */
using System;
using System.Xml;

namespace dgzmg
{
    ///<summary>
    ///Field order.
    ///</summary>
    internal class FieldOrderTypeElement : bhfpd
    {
        /// <summary>
        /// These three fields are reassigned on each matching Save call and keep the last child
        /// element used.
        /// </summary>
        gpail indexedFieldUriElement;

        mqspk extendedFieldUriElement;

        kbhsy fieldUriElement;

        ///<summary>
        ///Creates new FieldOrderType element.
        ///</summary>
        public static FieldOrderTypeElement Create(string name, string target_namespace)
        {
            // For example, name "A" and namespace "ns" give the key "ns/A".
            FieldOrderTypeElement item = vkteg.djsig<FieldOrderTypeElement>(target_namespace + "/" + name);
            if (item == null)
            {
                item = new FieldOrderTypeElement(name, target_namespace);
                vkteg.sptxd(item);
            }
            return item;
        }

        ///<summary>
        ///Creates new FieldOrderType element.
        ///</summary>
        public FieldOrderTypeElement(string name, string target_namespace)
          : base(name, target_namespace)
        {
        }

        ///<summary>
        ///Save content of this element to XML writer 'writer'.
        ///</summary>
        ///<param name="writer">XML writer to save content to.</param>
        ///<param name="value">Object to save.</param>
        public void Save(XmlWriter writer, bqqiz value)
        {
            if (nechu != null)
            {
                writer.WriteStartElement(rgybc.riyet(deuaw), nechu, deuaw);
            }
            // A null qeoeu yields an empty wrapper.
            if (value.qeoeu != null)
            {
                // The exact type comparison means a subclass of these types matches no branch and
                // writes nothing.
                if (value.qeoeu.GetType() == typeof(tukhu))
                {
                    indexedFieldUriElement = gpail.oorcf("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    indexedFieldUriElement.ohjpv(writer, (tukhu)value.qeoeu);
                }
                if (value.qeoeu.GetType() == typeof(grivv))
                {
                    extendedFieldUriElement = mqspk.ehjgl("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    extendedFieldUriElement.ohjpv(writer, (grivv)value.qeoeu);
                }
                if (value.qeoeu.GetType() == typeof(zxflu))
                {
                    fieldUriElement = kbhsy.qhycx("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
                    fieldUriElement.ohjpv(writer, (zxflu)value.qeoeu);
                }
            }
            // This mirrors the start condition so the writer's element nesting stays balanced.
            if (nechu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
