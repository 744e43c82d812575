/*
 * Writes an XML element for a paged view, adding a MaxEntriesReturned child in the Exchange types
 * namespace only when value.bwziq is set; instances are shared per namespace and name through the
 * same lookup-then-register path.
 */
namespace ojexk
{
    internal class PagedViewElement : ejeuo
    {
        public static PagedViewElement GetOrCreate(string name, string ns)
        {
            PagedViewElement instance = mluwk.sivpe<PagedViewElement>((ns + "/") + name);
            if (instance == null)
            {
                instance = new PagedViewElement(name, ns);
                mluwk.ipeum(instance);
            }
            return instance;
        }

        public PagedViewElement(string name, string ns) : base(name, ns)
        {
        }

        public void Write(System.Xml.XmlWriter writer, jbdci value)
        {
            // With mfkyg null no wrapper tags appear, but the child can still be written straight
            // into the writer's current element.
            if (this.mfkyg != null)
            {
                writer.WriteStartElement(aqygr.bisub(this.ycsbe), this.mfkyg, this.ycsbe);
            }
            if (value.bwziq)
            {
                // The child's content comes from value.apkyc.
                cygqj.zapib(writer, value.apkyc, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", zlrvw.eryhb);
            }
            if (this.mfkyg != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
