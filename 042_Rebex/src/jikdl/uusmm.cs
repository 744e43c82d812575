using qmmjh;
using System.Xml;
using rnxxm;


namespace jikdl
{
    /// <summary>
    /// Represents an element that writes the request's start date.
    /// </summary>
    internal class uusmm : lgvsz
	{
		/// <summary>
		/// Gets the cached element for the given name and namespace, creating and
		/// registering a new one when none exists yet.
		/// </summary>
		/// <param name="elementName">
		/// Name of the element.
		/// </param>
		/// <param name="xmlNamespace">
		/// XML Namespace of element.
		/// </param>
		/// <returns>
		/// The existing instance or a newly created one.
		/// </returns>
		public static uusmm dbffx(string elementName, string xmlNamespace)
		{
			// The key joins namespace and name with "/", so namespace "a/b" with name "c" shares
			// one instance with "a" and "b/c".
			uusmm modified = eusok.cxyuh<uusmm>(xmlNamespace + "/" + elementName);

			if (modified == null)
			{
                modified = new uusmm(elementName, xmlNamespace);

                eusok.dbujf(modified);
			}

			return modified;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="uusmm"/> class.
		/// </summary>
        public uusmm(string elementName, string xmlNamespace)
            : base(elementName, xmlNamespace)
		{
		}

		/// <summary>
		/// Writes the XML representation of this object.
		/// </summary>
		/// <param name="writer">The writer.</param>
		/// <param name="request">The request.</param>
		public void snnvn(XmlWriter writer, okqjd request)
		{
            // With no local name, StartDate goes straight into the caller's open element.
            if (this.hktks != null)
            {
                writer.WriteStartElement(pdbrl.gmmpk(this.eeufl), this.hktks, this.eeufl);
            }
            
            lhlru.youpn(writer, request.dozly, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", bebde.wmwuh);

			// This is the same test as above, so the end tag closes only a wrapper opened here,
			// never the caller's element.
			if (this.hktks != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
