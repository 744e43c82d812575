using System.Xml;
using Rebex.Ews;

namespace Rebex.Ews {
	/// <summary>
	/// A qualified XML element name that is written as an empty element.
	/// </summary>
	internal class ElementName: EwsEntity {
		/// <summary>
		/// Returns a shared instance of <c>ElementName</c> for the given name and namespace.
		/// The first parameter '<c>name</c>' specifies the local name of the element.
		/// The second parameter '<c>ns</c>' specifies the namespace of the element.
		/// </summary>
		/// <param name="name">
		/// Local name of the element.
		/// </param>
		/// <param name="ns">
		/// Namespace of the element.
		/// </param>
		public static ElementName Create(string name, string ns) {
			// The key joins namespace and local name with a slash, so equal names in different
			// namespaces get separate shared instances.
			var item = ItemCache.Search<ElementName>(ns + "/" + name);
			if (item == null) {
				item = new ElementName(name, ns);
				ItemCache.Add(item);
			}
			return item;
		}

		/// <summary>
		/// Initializes a new instance of ElementName class containing initial values as specified by parameters.
		/// </summary>
		/// <param name="name">
		/// Local name of the element.
		/// </param>
		/// <param name="ns">
		/// Namespace of the element.
		/// </param>
		/// <remarks>
		/// Use <see cref="ElementName.Create"/> method to obtain a shared instance.
		/// </remarks>
		public ElementName(string name, string ns): base(name, ns) {
		}

		public void WriteXml(XmlWriter writer, EwsRequest req) {
			// A null name writes nothing; both checks test the same condition, so start and end
			// stay paired.
			if (this.Name != null) {
				writer.WriteStartElement(EwsNamespaces.GetPrefix(this.Namespace), this.Name, this.Namespace);
			}
			if (this.Name != null) {
				// With nothing written in between, XmlWriter closes this as an empty element.
				writer.WriteEndElement();
			}
		}
	}
}
