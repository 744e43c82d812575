/*
 * Writes a calendar permission value (spwpc): an optional wrapping element, the common permission
 * fields through a kswpt helper, an optional ReadItems element, and a CalendarPermissionLevel
 * element, all in the EWS types namespace. GetInstance follows the same lookup-then-construct
 * pattern keyed by ns + "/" + name.
 */
using System.Xml;

namespace mzyzs
{
    internal class CalendarPermissionSerializer : mzvyp<spwpc>
    {
        private kswpt basePermissionSerializer;

        public static CalendarPermissionSerializer GetInstance(string name, string ns)
        {
            var serializer = skizu.juqcm<CalendarPermissionSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new CalendarPermissionSerializer(name, ns);
                skizu.hjpzy(serializer);
            }

            return serializer;
        }

        public CalendarPermissionSerializer(string name, string ns) : base(name, ns)
        {
            basePermissionSerializer = kswpt.tkhad(null, ns);
        }

        public override void dryxx(XmlWriter writer, spwpc value)
        {
            if (zgslt != null)
            {
                writer.WriteStartElement(mbdgz.lnstg(lllmd), zgslt, lllmd);
            }
            // The shared permission fields go out ahead of ReadItems and CalendarPermissionLevel,
            // which fixes their order in the element.
            basePermissionSerializer.mwhwo(writer, value);
            // ReadItems depends on the value.ybdvi flag; when that flag is false, value.djdyc is
            // not written.
            if (value.ybdvi)
            {
                wdbzi.ehcoa(writer, value.djdyc, "ReadItems", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.opdtr);
            }
            // CalendarPermissionLevel has no guard, so it is emitted on every call whatever
            // value.ajpjy holds.
            wdbzi.ehcoa(writer, value.ajpjy, "CalendarPermissionLevel", "http://schemas.microsoft.com/exchange/services/2006/types", wdjcc.opdtr);
            if (zgslt != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
