/*
 * Writes an idwtr's gnmws value as an Order element in the Exchange types namespace, inside an
 * optional outer element, with Create reusing any instance igtto.afuul returns for the same name
 * and namespace.
 */
namespace ccwsx
{
    using System.Runtime.CompilerServices;
    using System.Xml;

    internal class FieldOrderSerializer : ugydj
    {
        public static FieldOrderSerializer Create(string name, string space)
        {
            // The lookup key joins namespace and name with a slash, so name "Order" in space
            // "urn:a" gives the key "urn:a/Order".
            FieldOrderSerializer creq = igtto.afuul<FieldOrderSerializer>((space + "/") + name);
            if (creq == null)
            {
                creq = new FieldOrderSerializer(name, space);
                igtto.fzwoy(creq);
            }
            return creq;
        }

        public FieldOrderSerializer(string name, string space) : base(name, space)
        {
        }

        public void Serialize(XmlWriter writer, idwtr obj)
        {
            if (this.udodl != null)
            {
                writer.WriteStartElement(ywwfn.wtylz(this.azrfd), this.udodl, this.azrfd);
            }
            uuqxi.ymadl(writer, obj.gnmws, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", ifqnb.xlvfi);
            // This repeats the udodl test above, so an end element is written only when a start
            // element was.
            if (this.udodl != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
