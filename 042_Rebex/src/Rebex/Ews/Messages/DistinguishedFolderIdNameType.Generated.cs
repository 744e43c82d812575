using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Ews.Messages
{
	/// <summary>
	/// Describes the XML element that holds a name of a well-known folder, identified by its name and namespace.
	/// </summary>
	internal class DistinguishedFolderIdNameType : BaseFolder
	{
		/// <summary>
		/// Returns the registered <see cref="DistinguishedFolderIdNameType"/> for the given name and namespace,
		/// creating and registering a new one if none exists yet.
		/// </summary>
		/// <param name="name">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public static DistinguishedFolderIdNameType GetOrCreate(string name, string elementNamespace)
		{
			// The registry key is the namespace, a slash, then the name, so each name and
			// namespace pair maps to one shared instance.
			DistinguishedFolderIdNameType type = TypeRegistry.Find<DistinguishedFolderIdNameType>(elementNamespace + "/" + name);
			if (type == null)
			{
				type = new DistinguishedFolderIdNameType(name, elementNamespace);
				TypeRegistry.Register(type);
			}
			return type;
		}

		public DistinguishedFolderIdNameType(string name, string elementNamespace) : base(name, elementNamespace)
		{
		}

		/// <summary>
		/// Writes <c>DistinguishedFolderIdNameType</c> element to the given <see cref="XmlWriter"/>.
		/// </summary>
		/// <param name="writer"><see cref="XmlWriter"/> to write element to.</param>
		/// <param name="context">Serialization context.</param>
		public void WriteXml(
			XmlWriter writer,
			SerializationContext context)
		{
			
			// When TypedName is null, nothing is written at all.
			if (TypedName != null)
			{
				writer.WriteStartElement(EwsNamespace.GetPrefix(ElementNamespace), TypedName, ElementNamespace);
			}
			// Nothing is written between the start and end calls, so the element comes out as an
			// empty tag.
			if (TypedName != null)
			{
				writer.WriteEndElement();
			}
		}

	}
}
