/*
 * Writes an item deletion (ilocx) inside an optional wrapper element. The only content is an
 * ItemId child, produced by an xttor serializer, and it is written only when value.nxjux is not
 * null.
 */
using System.Xml;

namespace mzyzs
{
    internal class ItemDeleteSerializer : mzvyp<ilocx>
    {
        private xttor itemIdSerializer;

        public static ItemDeleteSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<ItemDeleteSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new ItemDeleteSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public ItemDeleteSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void dryxx(XmlWriter writer, ilocx value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // A null nxjux leaves the wrapper empty, or produces no output at all when zgslt is
            // also null.
            if (value.nxjux != null)
            {
                itemIdSerializer = xttor.bwdbd("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.dryxx(writer, value.nxjux);
            }
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
