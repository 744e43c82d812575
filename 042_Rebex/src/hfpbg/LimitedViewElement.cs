/*
 * Writes a wrapper element that holds at most one child, a MaxEntriesReturned value taken from the
 * view. GetOrCreate reuses an instance found under "namespace/localName" and otherwise builds and
 * registers a new one.
 */
namespace hfpbg
{
    using System.Xml;

    internal class LimitedViewElement : brpds
    {
        public static LimitedViewElement GetOrCreate(string localName, string namespaceUri)
        {
            LimitedViewElement element = hnyek.wtspy<LimitedViewElement>(namespaceUri + "/" + localName);
            if (element == null)
            {
                element = new LimitedViewElement(localName, namespaceUri);
                hnyek.oowzj(element);
            }
            return element;
        }

        public LimitedViewElement(string localName, string namespaceUri) : base(localName, namespaceUri)
        {
        }

        public void Write(System.Xml.XmlWriter writer, prjpd view)
        {
            // When hjojw is null, no wrapper is opened or closed, so only the optional child is
            // written.
            if (hjojw != null)
            {
                writer.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
            }

            // The child is written only when view.jtoeu is true; otherwise any wrapper is left
            // empty.
            if (view.jtoeu)
            {
                ebjoj.cbcpw(writer, view.tmwgf, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", tawsy.ldudk);
            }

            if (hjojw != null)
            {
                writer.WriteEndElement();
            }
        }
    }

}
