/*
 * Looks up a rule by namespace and name, creating and registering it if absent, and writes it as
 * an empty XML element when cfskf is set.
 */
namespace efdil
{
    internal class AllowRejectClutterRule : tfhxp
    {
        public static AllowRejectClutterRule GetOrCreate(string name, string ns)
        {
            // The lookup key joins ns and name with a slash, so name "a" in namespace "x" becomes
            // "x/a".
            AllowRejectClutterRule rule = wvawi.twxcz<AllowRejectClutterRule>(ns + "/" + name);
            if (rule == null)
            {
                rule = new AllowRejectClutterRule(name, ns);
                wvawi.vfkva(rule);
            }
            return rule;
        }

        public AllowRejectClutterRule(string name, string ns)
            : base(name, ns)
        {
        }

        public void WriteTo(System.Xml.XmlWriter writer, mrjtb context)
        {
            if (cfskf != null)
            {
                // cfskf is the local name and djgxr the namespace, and xloty.nfcdl supplies the
                // prefix.
                writer.WriteStartElement(xloty.nfcdl(djgxr), cfskf, djgxr);
            }

            if (cfskf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
