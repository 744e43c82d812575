using System.Xml;
namespace pghaz
{
    /// <summary>
    /// <para> Named XML response type.</para>
    /// </summary>
    internal class kavhy : revbh
    {
        /// <summary>
        /// <para> Gets the registered instance for the given name and namespace, creating and registering it when missing.</para>
        /// </summary>
        /// <param name="name"> name.</param>
        /// <param name="namespaceUri"> namespace.</param>
        /// <returns> the registered instance.</returns>
        public static kavhy xavsa(string name, string namespaceUri)
        {
            // Key is namespace, slash, name: "urn:x" and "Item" give "urn:x/Item".
            kavhy responseType = eqcxy.chjjr<kavhy>(namespaceUri + "/" + name);
            if (responseType == null)
            {
                responseType = new kavhy(name, namespaceUri);
                // Registered so later lookups return this instance instead of building another.
                eqcxy.mylhb(responseType);
            }

            return responseType;
        }

        /// <summary>
        /// <para> initializes new response type.</para>
        /// </summary>
        /// <param name="name"> name.</param>
        /// <param name="namespaceUri"> namespace.</param>
        public kavhy(string name, string namespaceUri) : base(name, namespaceUri)
        {
        }

        /// <summary>
        /// <para> WriteElementContentTo.</para>
        /// </summary>
        /// <param name="writer"> writer.</param>
        /// <param name="context"> context.</param>
        public void qxudv(XmlWriter writer, zkvss context)
        {
            // With a null qdfsi, nothing is written at all.
            if (qdfsi != null)
            {
                writer.WriteStartElement(dfvjb.rtdul(ejesk), qdfsi, ejesk);
            }

            // Same test as the start tag, so an end tag is written only when a start tag was;
            // nothing is written between them, which gives an empty element.
            if (qdfsi != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
