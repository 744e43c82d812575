using System.Xml;

namespace ngdbf {
	/// <summary>
	/// Represents a generic field XML element.
	/// </summary>

	internal class fexte : jtqdp
	{

		/// <summary>
		/// Creates a new instance of the generic field XML element.
		/// </summary>

		/// <param name="name">Identifier.</param>

		/// <param name="xmlNamespace">XML namespace.</param>

		public static fexte cqcfa(string name, string xmlNamespace)
		{
			// Key is namespace, slash, name: "ns" and "Id" give "ns/Id"; later calls reuse the
			// registered instance.
			fexte element = iyfyl.aworw<fexte>(xmlNamespace + "/" + name);
			if (element == null)
			{
				element = new fexte(name, xmlNamespace);
				iyfyl.xywnk(element);
			}

			return element;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="T:ngdbf.fexte" /> class.
		/// </summary>

		/// <param name="name">Identifier of the element.</param>

		/// <param name="xmlNamespace">XML namespace.</param>

		public fexte(string name, string xmlNamespace)
			: base(name, xmlNamespace)
		{
		}

		/// <summary>
		/// Writes the additional XML elements to the XML writer.
		/// </summary>

		public void bppji(XmlWriter writer, gvbxi item)
		{
			// Same test guards start and end, so the element is written only when txpxi is set,
			// and always closed.
			if (txpxi != null)
			{
				writer.WriteStartElement(tufbg.txwsu(usmfv), txpxi, usmfv);
			}

			if (txpxi != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
