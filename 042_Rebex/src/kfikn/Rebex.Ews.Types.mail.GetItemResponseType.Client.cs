/*
 * Writes a uakxj's Format value as XML, optionally wrapped in an element of its own, and supplies
 * instances of that element through a lookup keyed by namespace and name. GetOrCreate builds an
 * instance only when the lookup returns nothing.
 */
using System;
using System.Xml;

namespace kfikn
{
    // GetItemResponseType
    internal class GetItemResponseTypeElement : jijhb
    {
        public static GetItemResponseTypeElement GetOrCreate(string name, string ns)
        {
            // The key joins namespace and name with a slash, so namespace "urn:a" and name "Item"
            // give "urn:a/Item".
            GetItemResponseTypeElement element = pdlki.ackyd<GetItemResponseTypeElement>(ns + "/" + name);
            if (element == null)
            {
                element = new GetItemResponseTypeElement(name, ns);
                // A newly built element is handed to pdlki.khlbe before it is returned.
                pdlki.khlbe(element);
            }
            return element;
        }

        public GetItemResponseTypeElement(string name, string ns) : base(name, ns) {}

        public void WriteTo(XmlWriter writer, uakxj value)
        {
            // With kuzhv null no wrapper is written, and Format goes into whatever element the
            // caller has open.
            if (kuzhv != null)
            {
                // The prefix comes from rhoog.lmsqn applied to the namespace qfryj.
                writer.WriteStartElement(rhoog.lmsqn(qfryj), kuzhv, qfryj);
            }

            // Format
            brgln.tgwij(writer, (Enum)value.noymh, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", cihzi.mkwxf);

            if (kuzhv != null)
            {
                // The same kuzhv test guards the close, so start and end stay paired.
                writer.WriteEndElement();
            }
        }
    }
}
