/*
 * Looks up, or creates and registers, a cached serializer keyed by namespace and name, then writes
 * an fylyr inside an optional wrapping element.
 */
using System.Xml;
namespace mcgel {
    internal class fgcjy : hxqqu {

        public static fgcjy wfmqb(string name, string ns) {

            fgcjy result = bjlke.kfyzj<fgcjy>(ns + "/" + name);
            if (result == null) {
                result = new fgcjy(name, ns);
                bjlke.tddxv(result);
            }

            return result;

        }
        public fgcjy(string name, string ns) : base(name, ns) { }



        public void biavo(XmlWriter writer, fylyr obj) {
            if (npafw != null) writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
            // MaxEntriesReturned is written only when qqfgx is set, so an unset value leaves the
            // wrapper with no content.
            if (obj.qqfgx) dwilq.lyugy(writer, obj.vijrt, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", jwarm.ximso);
            if (npafw != null) writer.WriteEndElement();
        }

    }
}
