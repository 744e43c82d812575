using System.Xml;
using ipedp;


namespace ipedp
{
	/// <summary>
	/// Describes a namespaced XML element, cached per owner and name.
	/// </summary>
    internal class ElementNameEntry : uyxvg
	{
        public static ElementNameEntry GetOrCreate(string name, string owner)
        {

            // Key joins owner and name with a slash, so each pair maps to one cached entry.
            ElementNameEntry res = vgzlq.zyzqd<ElementNameEntry>(owner + "/" + name);
            if (res == null)
            {
                // On a miss the entry is created and registered, so later calls with this pair
                // return it.
                res = new ElementNameEntry(name, owner);
                vgzlq.crjte(res);
            }
            
            return res;

        }
        /// <summary>
        /// Initializes a new instance of <c>ElementNameEntry</c>.
        /// </summary>
        public ElementNameEntry(string name, string owner)
            : base(name, owner)
        {
        }


		/// <summary>
		/// Saves this object to the specified <see cref="XmlWriter"/>.
		/// </summary>
		/// <param name="p_w">
		/// The destination <see cref="XmlWriter"/>.
		/// </param>
		/// <param name="tagName">
		/// Not used.
		/// </param>
        public void Write(XmlWriter p_w, tnujd tagName)
        {
            if (ncuvf != null)
            {
                p_w.WriteStartElement(idmpl.xaxsd(jrbjw), ncuvf, jrbjw);
            }


            // Same check as the start tag keeps the writer balanced; nothing is written in
            // between, so the element is empty.
            if (ncuvf != null)
            {
                p_w.WriteEndElement();
            }

        }

	}
}
