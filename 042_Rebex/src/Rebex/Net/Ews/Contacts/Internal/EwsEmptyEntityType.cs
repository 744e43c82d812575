using System.Xml;
using Rebex.IO;

namespace Rebex.Net.Ews.Contacts.Internal
{
	/// <summary>
	/// This class is part of the Rebex EWS implementation, do not use directly.
	/// </summary>
#if REBEX
	public
#endif
	class EwsEmptyEntityType : EwsEntityType
	{
		/// <summary>This class is part of the Rebex EWS implementation, do not use directly.</summary>
		public static EwsEmptyEntityType Get(string name, string typeKindOfAssemblyTypeName)
		{
			EwsEmptyEntityType schemaFor = EwsNamedTypeBase.GetKnownNamedType<EwsEmptyEntityType>(typeKindOfAssemblyTypeName + "/" + name);
			if (schemaFor == null)
			{
				schemaFor = new EwsEmptyEntityType(name, typeKindOfAssemblyTypeName);
				EwsNamedTypeBase.AddKnownNamedType(schemaFor);
			}
			return schemaFor;
		}
		/// <summary>This class is part of the Rebex EWS implementation, do not use directly.</summary>
		public EwsEmptyEntityType(string name, string typeKindOfAssemblyTypeName) : base(name, typeKindOfAssemblyTypeName) {  }

		/// <summary>This class is part of the Rebex EWS implementation, do not use directly.</summary>
		public void WriteTo(XmlWriter writer, EwsSerializationContext context)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(EwsNamespaces.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
