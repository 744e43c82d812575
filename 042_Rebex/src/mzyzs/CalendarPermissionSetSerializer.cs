/*
 * Writes a calendar permission set (swsgk) as up to two lists inside an optional wrapper. The
 * first is a CalendarPermissions element with one CalendarPermission child per entry, each
 * delegated to CalendarPermissionSerializer. The second is an UnknownEntries element with one
 * UnknownEntry child per string. CalendarFolderSerializer reaches this class through GetInstance
 * under the name PermissionSet.
 */
using System.Xml;

namespace mzyzs
{
    internal class CalendarPermissionSetSerializer : mzvyp<swsgk>
    {
        private CalendarPermissionSerializer permissionSerializer;

        public static CalendarPermissionSetSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<CalendarPermissionSetSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new CalendarPermissionSetSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public CalendarPermissionSetSerializer(string name, string ns) : base(name, ns)
        {
        }

        public override void dryxx(XmlWriter writer, swsgk value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // A null gikuf omits the CalendarPermissions element completely. An empty array still
            // writes the start and end tags with no children.
            if (value.gikuf != null)
            {
                writer.WriteStartElement("t", "CalendarPermissions", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Entries are written in array order, one CalendarPermission element each.
                foreach (spwpc permission in value.gikuf)
                {
                    // The lookup runs inside the loop, so it happens once per permission entry,
                    // always with the same name and namespace.
                    permissionSerializer = CalendarPermissionSerializer.GetInstance("CalendarPermission", "http://schemas.microsoft.com/exchange/services/2006/types");
                    permissionSerializer.dryxx(writer, permission);
                }
                writer.WriteEndElement();
            }
            // xkamk follows the same rule: null leaves out UnknownEntries, and an empty array
            // produces an empty UnknownEntries element.
            if (value.xkamk != null)
            {
                writer.WriteStartElement("t", "UnknownEntries", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string entry in value.xkamk)
                {
                    wdbzi.rdtir(writer, entry, "UnknownEntry", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.opdtr);
                }
                writer.WriteEndElement();
            }
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
