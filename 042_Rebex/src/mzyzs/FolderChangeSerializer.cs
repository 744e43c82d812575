/*
 * Writes a folder change (bvqgf) by checking the runtime type of value.mmcsg and passing it to the
 * matching folder serializer. The matches are TasksFolder, ContactsFolder, SearchFolder, Folder
 * and CalendarFolder, each in the EWS types namespace, and the result is wrapped in an optional
 * outer element. SyncFolderHierarchyChangesSerializer uses this class for both its Create and
 * Update entries. The five helper fields are reassigned on each matching call instead of being set
 * in the constructor.
 */
using System.Xml;

namespace mzyzs
{
    internal class FolderChangeSerializer : mzvyp<bvqgf>
    {
        private kdkcu tasksFolderSerializer;
        private bxhwf contactsFolderSerializer;
        private hrcfv searchFolderSerializer;
        private njfwx folderSerializer;
        private CalendarFolderSerializer calendarFolderSerializer;

        public static FolderChangeSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<FolderChangeSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new FolderChangeSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public FolderChangeSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void dryxx(XmlWriter writer, bvqgf value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // When mmcsg is null, nothing is written inside the wrapper, so the result is an empty
            // element or no output at all.
            if (value.mmcsg != null)
            {
                // GetType() == typeof tests the exact runtime type. At most one branch therefore
                // runs. An object whose runtime type is a subclass that none of the five checks
                // name matches nothing and writes no child.
                if (value.mmcsg.GetType() == typeof(yiuuf))
                {
                    tasksFolderSerializer = kdkcu.ubzeo("TasksFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    tasksFolderSerializer.dryxx(writer, (yiuuf)value.mmcsg);
                }
                if (value.mmcsg.GetType() == typeof(udqfy))
                {
                    contactsFolderSerializer = bxhwf.jqddy("ContactsFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    contactsFolderSerializer.dryxx(writer, (udqfy)value.mmcsg);
                }
                if (value.mmcsg.GetType() == typeof(qdrky))
                {
                    searchFolderSerializer = hrcfv.nulmq("SearchFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    searchFolderSerializer.dryxx(writer, (qdrky)value.mmcsg);
                }
                if (value.mmcsg.GetType() == typeof(herby))
                {
                    folderSerializer = njfwx.jzevv("Folder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    folderSerializer.dryxx(writer, (herby)value.mmcsg);
                }
                // nwevv is the calendar folder type that CalendarFolderSerializer accepts, so the
                // cast here matches what that serializer expects.
                if (value.mmcsg.GetType() == typeof(nwevv))
                {
                    calendarFolderSerializer = CalendarFolderSerializer.GetInstance("CalendarFolder", "http://schemas.microsoft.com/exchange/services/2006/types");
                    calendarFolderSerializer.dryxx(writer, (nwevv)value.mmcsg);
                }
            }
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
