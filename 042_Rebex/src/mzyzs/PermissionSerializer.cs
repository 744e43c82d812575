/*
 * Writes a general permission (ganbe) with the same shape as CalendarPermissionSerializer. That is
 * the common kswpt fields, an optional ReadItems element, and a final level element, here named
 * PermissionLevel instead of CalendarPermissionLevel. Both classes get their shared part from
 * kswpt.tkhad with a null name.
 */
using System.Xml;

namespace mzyzs
{
    internal class PermissionSerializer : mzvyp<ganbe>
    {
        private kswpt basePermissionSerializer;

        public static PermissionSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<PermissionSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new PermissionSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public PermissionSerializer(string name, string ns) : base(name, ns)
        {
            basePermissionSerializer = kswpt.tkhad(null, ns);
        }

        public override void dryxx(XmlWriter writer, ganbe value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            basePermissionSerializer.mwhwo(writer, value);
            // ReadItems appears only when value.hfchy is true; when it is false, value.hnmvv is
            // skipped.
            if (value.hfchy)
            {
                wdbzi.ehcoa(writer, value.hnmvv, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.opdtr);
            }
            // PermissionLevel has no flag and is written on every call, after any ReadItems
            // element.
            wdbzi.ehcoa(writer, value.yvawb, "PermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.opdtr);
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
