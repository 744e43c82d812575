/*
 * Writes a value's gnuau member as an Order element, optionally inside a wrapper element.
 * GetInstance returns the serializer found under the key ns + "/" + name, and creates and
 * registers a new one only when that lookup yields null.
 */
using mzyzs;

namespace mzyzs
{
    internal class FieldOrderSerializer : pibhm
    {
        public static FieldOrderSerializer GetInstance(string name, string ns)
        {
            FieldOrderSerializer? a = skizu.juqcm<FieldOrderSerializer>(ns + "/" + name);

            if (a == null)
            {
                a = new FieldOrderSerializer(name, ns);
                skizu.hjpzy(a);
            }

            return a;
        }

        public FieldOrderSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, mofke value)
        {
            // When zgslt is null no wrapper element is written, and the same check below keeps the
            // start and end tags balanced.
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            
            wdbzi.ehcoa(writer, value.gnuau, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.jdxom);

            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
