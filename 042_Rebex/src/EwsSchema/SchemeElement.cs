using System.Xml;

namespace EwsSchema
{
	/// <summary>
	/// Represents an EWS scheme element.
	/// </summary>
	internal class SchemeElement : SchemeItem
	{
		/// <summary>
		/// Gets an item that matches specified EWS name.
		/// </summary>
		public static SchemeElement GetItem(string name, string ns)
		{
			// The key joins namespace and name with "/", so each pair maps to one shared
			// registered instance.
			SchemeElement item = SchemeItemRegistry.Find<SchemeElement>(ns + "/" + name);
			if (item == null)
			{
				item = new SchemeElement(name, ns);
				SchemeItemRegistry.Register(item);
			}
			return item;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SchemeElement"/> class.
		/// </summary>
		/// <param name="name">EWS name of the item.</param>
		/// <param name="ns">Namespace of the item.</param>
		public SchemeElement(string name, string ns) : base(name, ns)
		{
		}

		/// <summary>
		/// Serializes the instance to the XML writer using specified version.
		/// </summary>
		public void Write(System.Xml.XmlWriter writer, EwsVersion version)
		{
			// start
			if (Name != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
			}

			// end
			if (Name != null)
			{
				// Guarded by the same null check as the start tag, so a null Name writes nothing
				// and the tags stay balanced.
				writer.WriteEndElement();
			}
		}
	}
}
