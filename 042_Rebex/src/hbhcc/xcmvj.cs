using System.Xml;

namespace hbhcc
{
    /// <summary>
    /// Represents an EWS element.
    /// </summary>
    internal class xcmvj: vjmye
    {
        /// <summary>
        /// Gets the cached instance for the given element name and namespace, creating and registering it when missing.
        /// </summary>
        public static xcmvj kiaav(string name, string urn)
        {
            // The cache key is the namespace and name joined by a slash, so "u" and "n" give
            // "u/n".
            var ret = cghzs.izbmr<xcmvj>(urn + "/" + name);
            if (ret == null)
            {
                ret = new xcmvj(name, urn);
                cghzs.eblxw(ret);
            }
            return ret;
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public xcmvj(string name, string urn): base(name, urn)
        {
        }

        /// <summary>
        /// Writes the element to the XML writer.
        /// </summary>
        public void isxqp(XmlWriter writer, ukbbq session)
        {
            // The same null check guards the start and end calls, keeping the writer's nesting
            // balanced; nothing is written between them.
            if (bfjxl != null)
                writer.WriteStartElement(pobox.syisj(uqdqh), bfjxl, uqdqh);
            if (bfjxl != null)
                writer.WriteEndElement();
        }
    }
}
