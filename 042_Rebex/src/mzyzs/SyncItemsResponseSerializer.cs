/*
 * Writes an item sync response (djrvk) in the same layout as the folder hierarchy response. That
 * means the common jfmye content, SyncState, an optional IncludesLastItemInRange flag, and a
 * Changes element built by SyncItemsChangesSerializer. All four are in the EWS messages namespace,
 * inside an optional wrapper.
 */
using System.Xml;

namespace mzyzs
{
    internal class SyncItemsResponseSerializer : mzvyp<djrvk>
    {
        private jfmye baseSerializer;
        private SyncItemsChangesSerializer changesSerializer;

        public static SyncItemsResponseSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<SyncItemsResponseSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new SyncItemsResponseSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public SyncItemsResponseSerializer(string name, string ns) : base(name, ns)
        {
            baseSerializer = jfmye.bdzyc(null, ns);
        }

        public override void dryxx(XmlWriter writer, djrvk value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // The helper writes first, so the common response content precedes SyncState.
            baseSerializer.dryxx(writer, value);
            wdbzi.rdtir(writer, value.byejj, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", wdjcc.opdtr);
            // IncludesLastItemInRange is written only when value.qtopo is true; otherwise
            // value.ypcbb is left out.
            if (value.qtopo)
            {
                wdbzi.feokd(writer, value.ypcbb, "IncludesLastItemInRange", "http://schemas.microsoft.com/exchange/services/2006/messages", wdjcc.opdtr);
            }
            // Without a jishn value, no Changes element is written at all, not even an empty one.
            if (value.jishn != null)
            {
                changesSerializer = SyncItemsChangesSerializer.GetInstance("Changes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                changesSerializer.dryxx(writer, value.jishn);
            }
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
