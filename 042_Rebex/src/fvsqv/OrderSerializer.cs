/*
 * Writes the bativ value of an ekxgj as an Order element in the Exchange types namespace, inside
 * an optional wrapper element named by quclf.
 */
using System;
using System.Xml;

namespace fvsqv {
    internal class OrderSerializer : rmesq {
        public static OrderSerializer Create(string domain, string group) {
            OrderSerializer serializer = gqesh.krvcw<OrderSerializer>(group + "/" + domain);
            if (serializer == null) {
                serializer = new OrderSerializer(domain, group);
                gqesh.ruimz(serializer);
            }
            return serializer;
        }

        public OrderSerializer(string domain, string group) : base(domain, group) { }

        public void Write(XmlWriter writer, ekxgj session)
        {
            if (quclf != null)
            {
                writer.WriteStartElement(ubpoj.jakud(nqeqc), this.quclf, nqeqc);
            }
            // Order is written on every call with no presence check, and bativ is cast to Enum for
            // pccpj.
            idfuu.pccpj(writer, (Enum)session.bativ, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", uefdu.vgvqa);
            // The wrapper is closed only under the same quclf check that opened it.
            if (quclf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
