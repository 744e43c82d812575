namespace Rebex.Net.Ews.ServiceLayer
{
	using System.Xml;

	/// <summary>
	/// XML serializer for the <b>GetDiscoverySearchConfiguration</b> request.
	/// </summary>
	internal class GetDiscoverySearchConfigurationSerializer : XmlObjectSerializer<GetDiscoverySearchConfigurationType>
	{
		/// <summary>
		/// The request's members all live in the messages namespace.
		/// </summary>
		private const string MessagesNamespace = "http://schemas.microsoft.com/exchange/services/2006/messages";

		private BaseRequestSerializer baseSerializer;

		/// <summary>
		/// Gets the cached serializer for the given element or creates a new one.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		/// <returns>XML serializer.</returns>
		public static GetDiscoverySearchConfigurationSerializer Create(string elementName, string elementNamespace)
		{
			// One cached instance is kept per namespace and element name pair.
			GetDiscoverySearchConfigurationSerializer serializer = XmlSerializerCache.Get<GetDiscoverySearchConfigurationSerializer>(elementNamespace + "/" + elementName);
			if (serializer == null)
			{
				serializer = new GetDiscoverySearchConfigurationSerializer(elementName, elementNamespace);
				XmlSerializerCache.Add(serializer);
			}
			return serializer;
		}

		/// <summary>
		/// Initializes a new instance of the GetDiscoverySearchConfigurationSerializer class.
		/// </summary>
		/// <param name="elementName">Element name.</param>
		/// <param name="elementNamespace">Element namespace.</param>
		public GetDiscoverySearchConfigurationSerializer(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
			// A null element name makes the base serializer write only the shared members.
			baseSerializer = BaseRequestSerializer.Create(null, elementNamespace);
		}

		/// <summary>
		/// Writes the request to the given XML writer.
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="value">Request to write.</param>
		public override void Write(XmlWriter writer, GetDiscoverySearchConfigurationType value)
		{
			if (ElementName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			}

			baseSerializer.WriteMembers(writer, value);

			// SearchId has no Specified flag, so it is passed on every call.
			XmlValueWriter.WriteString(writer, value.SearchId, "SearchId", MessagesNamespace, XmlValueForm.Element);

			// Each boolean is sent only when its Specified flag is set, so false and absent stay
			// distinct.
			if (value.ExpandGroupMembershipSpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.ExpandGroupMembership, "ExpandGroupMembership", MessagesNamespace, XmlValueForm.Element);
			}

			if (value.InPlaceHoldConfigurationOnlySpecified)
			{
				XmlValueWriter.WriteBoolean(writer, value.InPlaceHoldConfigurationOnly, "InPlaceHoldConfigurationOnly", MessagesNamespace, XmlValueForm.Element);
			}

			// Closes the element only if this serializer opened it.
			if (ElementName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
