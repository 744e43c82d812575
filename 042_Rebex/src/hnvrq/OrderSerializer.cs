/*
 * Writes a sort direction as an Order element in the types namespace, wrapped the same way as the
 * field path when rsqso is set. GetInstance reuses or registers instances under the key p1 + "/" +
 * p0.
 */
using System;
using System.Xml;

namespace hnvrq
{
    /// <exclude />
    internal class OrderSerializer : wsyut
    {
        public static OrderSerializer GetInstance(string p0, string p1)
        {

            OrderSerializer a;
            a = kkzhh.yypwn<OrderSerializer>(p1 + "/" + p0);
            if (a == null)
            {
                a = new OrderSerializer(p0, p1);
                kkzhh.emmdr(a);
            }
            return a;

        }
        public OrderSerializer(string p0, string p1)
            : base(p0, p1)
        {
        }
        public void Serialize(XmlWriter p0, pqmli p1)
        {
            if (base.rsqso != null)
            {
                p0.WriteStartElement(dezow.otbwo(base.vornh), base.rsqso, base.vornh);
            }

            // The cast to System.Enum requires p1.nuwmw to hold an enum value.
            dwcbc.achpc(p0, (System.Enum)p1.nuwmw, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", nwefp.bhoqd);
            if (base.rsqso != null)
            {
                p0.WriteEndElement();
            }
        }
    }
}
