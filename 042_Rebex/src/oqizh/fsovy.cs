/*
 * Looks up an instance by a key built from namespace and name, creating and passing a new one to
 * aozer.znckw when none is found, and writes a StartDate value from the context into an XmlWriter,
 * optionally wrapped in an element.
 */
namespace oqizh
{
    internal class fsovy : lbazv
    {
        public static fsovy onpiw(string name, string ns)
        {
            // For name "a" and ns "b" the key is "b/a".
            var it = aozer.blnce<fsovy>(ns + "/" + name);
            if (it == null)
            {
                it = new fsovy(name, ns);
                aozer.znckw(it);
            }
            return it;
        }

        public fsovy(string name, string ns) : base(name, ns)
        {
        }

        public void ybpks(global::System.Xml.XmlWriter writer, kcfxf context)
        {
            if (xpiur != null)
            {
                writer.WriteStartElement(wmscn.wdhyh(vfchr), xpiur, vfchr);
            }
            mkumc.evbtq(writer, context.mowml, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", rljxf.rwykx);
            // Same test as the start, so every opened wrapper element gets its matching end.
            if (xpiur != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
