/*
 * Writes a read-flag change (bcuwx): an optional wrapper, then an ItemId child through an xttor
 * serializer when one is present, then an IsRead element. Both children are in the EWS types
 * namespace. SyncItemsChangesSerializer reaches this class under the name ReadFlagChange.
 */
using System.Xml;

namespace mzyzs
{
    internal class ReadFlagChangeSerializer : mzvyp<bcuwx>
    {
        private xttor itemIdSerializer;

        public static ReadFlagChangeSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<ReadFlagChangeSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new ReadFlagChangeSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public ReadFlagChangeSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void dryxx(XmlWriter writer, bcuwx value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // A null rcist drops the ItemId child, but IsRead is still written after it.
            if (value.rcist != null)
            {
                itemIdSerializer = xttor.bwdbd("ItemId", "http://schemas.microsoft.com/exchange/services/2006/types");
                itemIdSerializer.dryxx(writer, value.rcist);
            }
            // IsRead has no guard, so every read-flag change records value.bwyhr, whether it is
            // true or false.
            wdbzi.feokd(writer, value.bwyhr, "IsRead", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.opdtr);
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
