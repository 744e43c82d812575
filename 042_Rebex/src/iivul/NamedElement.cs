/*
 * Returns one shared element per scope and name pair, creating it when absent, and writes that
 * element as an empty XML element when lpcue is set.
 */
namespace iivul {
    /// <summary>
    /// Named element shared per scope.
    /// </summary>
    internal class NamedElement : epolu {
        public static NamedElement GetOrCreate(string name, string scope)
        {
            // Key example: scope "a" and name "b" give "a/b".
            NamedElement instance = nsyjw.uawbk<NamedElement>(scope + "/" + name);

            if (instance == null)
            {
                instance = new NamedElement(name, scope);
                nsyjw.kqdce(instance);
            }
            return instance;
        }

        public NamedElement(string name, string scope) : base(name, scope)
        {
        }

        /// <summary>
        /// Serialize the current state to XML writer.
        /// </summary>
        /// <param name="writer">XML writer.</param>
        public void WriteTo(System.Xml.XmlWriter writer, mxedq context)
        {
            if (lpcue != null)
            {
                // WriteStartElement takes prefix, local name and namespace, so lpcue is the local
                // name and cslbf the namespace.
                writer.WriteStartElement(jyfoi.otyht(cslbf), lpcue, cslbf);
            }
            if (lpcue != null)
            {
                // Nothing is written between start and end, so the element is empty.
                writer.WriteEndElement();
            }
        }
    }
}
