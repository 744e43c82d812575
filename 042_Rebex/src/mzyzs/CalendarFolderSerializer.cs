/*
 * Writes a calendar folder value (nwevv) to an XmlWriter: an optional wrapping element, then the
 * fields written by a vptyw serializer, then an optional SharingEffectiveRights element, then the
 * permission set handed to CalendarPermissionSetSerializer. GetInstance builds its lookup key as
 * ns + "/" + name and asks skizu.juqcm for it. Only when that returns null is a new instance
 * constructed and passed to skizu.hjpzy.
 */
using System.Xml;

namespace mzyzs
{
    internal class CalendarFolderSerializer : mzvyp<nwevv>
    {
        private vptyw baseSerializer;
        private CalendarPermissionSetSerializer permissionSetSerializer;

        public static CalendarFolderSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<CalendarFolderSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new CalendarFolderSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public CalendarFolderSerializer(string name, string ns) : base(name, ns)
        {
            // The vptyw helper is requested with a null name, so any wrapping element comes from
            // this serializer's own zgslt check rather than from the helper.
            baseSerializer = vptyw.zqohp(null, ns);
        }

        public override void dryxx(XmlWriter writer, nwevv value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // The base fields are written first, so they appear before every calendar-specific
            // child in the output.
            baseSerializer.xpchs(writer, value);
            // SharingEffectiveRights is written only when value.mgwqm is true; when it is false,
            // value.pudqw is left out entirely.
            if (value.mgwqm)
            {
                wdbzi.ehcoa(writer, value.pudqw, "SharingEffectiveRights", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.opdtr);
            }
            if (value.arbgp != null)
            {
                permissionSetSerializer = CalendarPermissionSetSerializer.GetInstance("PermissionSet", "http://schemas.microsoft.com/exchange/services/2006/types");
                permissionSetSerializer.dryxx(writer, value.arbgp);
            }
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
