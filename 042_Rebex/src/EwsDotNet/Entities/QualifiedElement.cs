using System.Xml;

namespace EwsDotNet.Entities
{
#pragma warning disable 1591

	/// <summary>
	/// Represents a qualified XML element identified by its name and namespace.
	/// </summary>
	internal class QualifiedElement : QualifiedName
	{
		#region Members

		/// <summary>
		/// Returns the one shared instance for a name and namespace, creating and registering it on
		/// first request.
		/// </summary>
		new public static QualifiedElement GetOrCreate(string name, string tns)
		{
			// Registry key joins namespace and name, e.g. "urn:a" and "Item" give "urn:a/Item".
			QualifiedElement value = (QualifiedElement)NameRegistry.Find<QualifiedElement>(tns + "/" + name);
			if (value == null)
			{
				value = new QualifiedElement(name, tns);
				NameRegistry.Register((QualifiedElement)value);
			}
			return value;
		}

		#endregion // Members

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="ns">The namespace of this element.</param>
		public QualifiedElement(string name, string ns)
			: base(name, ns)
		{
		}
		/// <summary>
		/// Start and end share one null check so they stay paired; a null Name writes nothing.
		/// </summary>
		public void WriteTo(System.Xml.XmlWriter writer, WriteContext context)
		{
			// declaration (namespace)
			if (Name != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), Name, Namespace);

			// declaration (namespace)
			if (Name != null)
				writer.WriteEndElement();
		}
	}

#pragma warning restore 1591
}
