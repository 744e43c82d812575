/*
 * Returns the ElementName found for a namespace and name, or creates and registers one when none
 * is found, and writes it as an empty XML element.
 */
using System.Xml;
using Rebex.Mail;

#pragma warning disable CS1591

namespace czpti
{
    internal class ElementName : zvbxx
    {
        public static ElementName GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name with a slash, so "urn:a" and "item" give
            // "urn:a/item".
            ElementName element = swofx.rmcfm<ElementName>(ns + "/" + name);
            if (element == null)
            {
                element = new ElementName(name, ns);
                swofx.myyhn(element);
            }

            return element;
        }


        #region Constructor

        public ElementName(string name, string ns) : base(name, ns) {}

        #endregion


        #region Serialization/Deserialization

        public void WriteElement(XmlWriter writer, tdrtf context)
        {
            if (base.btflv != null)
            {
                // The start and end tags are written back to back, giving an empty element, and
                // nothing is written when btflv is null.
                writer.WriteStartElement(aaccz.surnw(hakfi), base.btflv, hakfi);
            }

            if (base.btflv != null)
            {
                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
