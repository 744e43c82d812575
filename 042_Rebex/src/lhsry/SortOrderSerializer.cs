/*
 * Writes a sort order as XML: an optional wrapper element around an Order element in the Exchange
 * types namespace, produced from value.lshur by xgpiq.mizyv. Instances are cached under the key ns
 * + "/" + name.
 */
using System.Xml;
using System;

namespace lhsry
{
    internal class SortOrderSerializer : zsoek
    {

        public static SortOrderSerializer GetSerializer(string name, string ns)
        {
            SortOrderSerializer a = wusvh.owcxa<SortOrderSerializer>((ns + "/" + name));
            if ((a == null))
            {
                a = new SortOrderSerializer(name, ns);
                wusvh.njbtw(a);
            }
            return a;
        }

        public SortOrderSerializer(string name, string ns)
            : base(name, ns)
        {
        }

        public void Serialize(XmlWriter writer, avftr value)
        {
            if ((this.oeatf != null))
            {
                writer.WriteStartElement(uzwwt.khurn(this.txmua), this.oeatf, this.txmua);
            }
            // lshur is cast to Enum so that one shared helper can write its value.
            xgpiq.mizyv(writer, ((Enum)(value.lshur)), "Order", "http://schemas.microsoft.com/exchange/services/2006/types", agvhy.vfhst);
            if ((this.oeatf != null))
            {
                writer.WriteEndElement();
            }
        }
    }
}
