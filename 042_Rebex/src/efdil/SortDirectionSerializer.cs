/*
 * Writes a jxiuh value's duabo as an Order element in the Exchange types namespace, optionally
 * inside a wrapper element. GetInstance takes an instance from wvawi under ns + "/" + name, or
 * creates one and registers it.
 */
using System.Xml;
namespace efdil
{
    internal class SortDirectionSerializer : tfhxp
    {
        public static SortDirectionSerializer GetInstance(string name, string ns)
        {
            SortDirectionSerializer serializer = wvawi.twxcz<SortDirectionSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new SortDirectionSerializer(name, ns);
                wvawi.vfkva(serializer);
            }
            return serializer;
        }
        public SortDirectionSerializer(string name, string ns) : base(name, ns)
        {
        }
        public void Serialize(System.Xml.XmlWriter writer, jxiuh value)
        {
            if (cfskf != null)
            {
                writer.WriteStartElement(xloty.nfcdl(djgxr), cfskf, djgxr);
            }
            // Order is written even when cfskf is null; it then lands directly inside whatever
            // element the writer has open.
            eykxm.mxxgw(writer, value.duabo, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", umrqw.fdgvd);
            if (cfskf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
