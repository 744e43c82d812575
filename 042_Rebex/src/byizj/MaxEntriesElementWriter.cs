/*
 * Writes an element whose only possible child is MaxEntriesReturned, placed in the Exchange types
 * namespace. One shared writer per namespace and name is reused through the same
 * lookup-or-create-and-register step.
 */
using System.Xml;
namespace byizj
{
    internal class MaxEntriesElementWriter : jqsqg
    {
        public static MaxEntriesElementWriter GetOrCreate(string name, string ns)
        {
            MaxEntriesElementWriter instance = nloyz.qscxq<MaxEntriesElementWriter>(ns + "/" + name);
            if (instance == null)
            {
                instance = new MaxEntriesElementWriter(name, ns);
                nloyz.tfbhr(instance);
            }
            return instance;
        }
        public MaxEntriesElementWriter(string name, string ns) : base(name, ns)
        {
        }
        public void Write(XmlWriter writer, bieqq value)
        {
            if (kwhil != null)
            {
                // The prefix comes from kmlgl.lcngx applied to the namespace URI in csynu, and
                // kwhil supplies the local name.
                writer.WriteStartElement(kmlgl.lcngx(csynu), kwhil, csynu);
            }
            // When bbyxz is false, the child is left out, so the output is at most the bare
            // wrapper element.
            if (value.bbyxz)
            {
                jjcjd.thkil(writer, value.kgipx, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", hgdpg.uijtl);
            }
            if (kwhil != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
