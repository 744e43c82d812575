/*
 * Writes a folder hierarchy sync response (renhd). The output is an optional wrapper, the common
 * response content written by a jfmye helper, SyncState, an optional IncludesLastFolderInRange
 * flag, and the Changes list built by SyncFolderHierarchyChangesSerializer. These elements are in
 * the EWS messages namespace, while the folders nested inside Changes use the types namespace.
 */
using System.Xml;

namespace mzyzs
{
    internal class SyncFolderHierarchyResponseSerializer : mzvyp<renhd>
    {
        private jfmye baseSerializer;
        private SyncFolderHierarchyChangesSerializer changesSerializer;

        public static SyncFolderHierarchyResponseSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<SyncFolderHierarchyResponseSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new SyncFolderHierarchyResponseSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public SyncFolderHierarchyResponseSerializer(string name, string ns) : base(name, ns)
        {
            baseSerializer = jfmye.bdzyc(null, ns);
        }

        public override void dryxx(XmlWriter writer, renhd value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // The jfmye helper writes first, so the common response content comes before
            // SyncState.
            baseSerializer.dryxx(writer, value);
            wdbzi.rdtir(writer, value.bwvww, "SyncState", "http://schemas.microsoft.com/exchange/services/2006/messages", wdjcc.opdtr);
            // IncludesLastFolderInRange depends on value.ayfvp; when that is false, the flag is
            // left out whatever value.abbum holds.
            if (value.ayfvp)
            {
                wdbzi.feokd(writer, value.abbum, "IncludesLastFolderInRange", "http://schemas.microsoft.com/exchange/services/2006/messages", wdjcc.opdtr);
            }
            // A null ftkzp leaves out the Changes element completely.
            if (value.ftkzp != null)
            {
                changesSerializer = SyncFolderHierarchyChangesSerializer.GetInstance("Changes", "http://schemas.microsoft.com/exchange/services/2006/messages");
                changesSerializer.dryxx(writer, value.ftkzp);
            }
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
