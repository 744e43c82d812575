/*
 * Writes a value's jsyly as a StartDate element in the Exchange Web Services types namespace,
 * wrapped in an outer element only when nmhzu is non-null; instances are cached per namespace and
 * name.
 */
using sxutx;

namespace hsppt
{
    internal class StartDateSerializer : itdzm
    {
        public static StartDateSerializer GetInstance(string name, string ns)
        {
            StartDateSerializer serializer = cfhqc.xrmwu<StartDateSerializer>(ns + "/" + name);
            if (serializer == null)
            {
                serializer = new StartDateSerializer(name, ns);
                cfhqc.ajxea(serializer);
            }
            return serializer;
        }

        public StartDateSerializer(string name, string ns) : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, rhzhz value)
        {
            if (nmhzu != null)
            {
                writer.WriteStartElement(ddaea.syxrb(wtppd), nmhzu, wtppd);
            }
            // StartDate is written whether or not the wrapper is, so with nmhzu null it lands at
            // the writer's current level.
            wyxxy.wwyfs(writer, value.jsyly, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", wbmsz.yvcxz);
            // This checks the same condition as the start, so an end tag is written only when a
            // start tag was.
            if (nmhzu != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
