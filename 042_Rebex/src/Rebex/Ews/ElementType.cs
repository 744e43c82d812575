using System.Linq;
using System.Xml;

namespace Rebex.Ews
{
	internal class ElementType : global::Rebex.Ews.NamedTypeBase
	{
		/// <summary>
		/// Returns an instance of the <see cref="T:Rebex.Ews.ElementType" /> class. It is
		/// created for the given <c>name</c> and <c>type</c> on first use and
		/// returned from the cache afterwards.
		/// </summary>
		public static global::Rebex.Ews.ElementType GetOrCreate(string name, string type)
		{
			// get the item from cache
			global::Rebex.Ews.ElementType result = global::Rebex.Ews.TypeCache.Get<Rebex.Ews.ElementType>(type + "/" + name);
			// The cache key is type, a slash, then name, so type "t" and name "Item" share the
			// entry "t/Item".
			if (result == null)
			{
				result = new global::Rebex.Ews.ElementType(name, type);
				global::Rebex.Ews.TypeCache.Add(result);
			}
			return result;
		}

		/// <summary>
		/// Parameterized constructor for the <see cref="ElementType" /> class with
		/// the given <c>name</c> and <c>type</c>.
		/// </summary>
		public ElementType(string name, string type) : base(name, type)
		{
		}

		/// <summary>
		/// Writes an empty element named after this type.
		/// </summary>
		public void WriteXml(global::System.Xml.XmlWriter writer, global::Rebex.Ews.ServiceContext ews)
		{
			// A null Name writes nothing at all.
			if (Name != null)
			{
				writer.WriteStartElement(global::Rebex.Ews.NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
			}
			// The same test keeps start and end paired; with nothing between them the writer emits
			// an empty element.
			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
