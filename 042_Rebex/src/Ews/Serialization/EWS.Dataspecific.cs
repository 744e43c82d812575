using System;
using System.Xml;

namespace Ews.Serialization
{
	/// <summary>
	/// Acts as a converter for the <c>RequestServerVersion</c> data structure (converts it from and to XML).
	/// </summary>
	internal class RequestServerVersionSerializer : XmlObjectSerializer<RequestServerVersion>
	{
		/// <summary>
		/// Returns serializer for the <c>RequestServerVersion</c> data structure.
		/// </summary>
		/// <param name="tagName">The root XML element name to be used for serialized data.</param>
		/// <param name="tagNamespace">The root XML element namespace to be used for serialized data.</param>

		public static RequestServerVersionSerializer GetSerializer(string tagName, string tagNamespace)
		{
			// The cache key is namespace, slash, name; for name "A" and namespace "urn:x" the key
			// is "urn:x/A". A null name gives "urn:x/", so each distinct pair shares one instance.
			RequestServerVersionSerializer value = SerializerCache.Get<RequestServerVersionSerializer>(tagNamespace + "/" + tagName);
			if (value == null)
			{
				value = new RequestServerVersionSerializer(tagName, tagNamespace);
				// The lookup and the add are separate calls, so two callers that miss at once may
				// both build and add an instance.
				SerializerCache.Add(value);
			}

			return value;
		} // GetSerializer()

		/// <summary>
		/// Initializes serializer for the <c>RequestServerVersion</c> data structure.
		/// </summary>
		/// <param name="tagName">The root XML element name to be used for serialized data.</param>
		/// <param name="tagNamespace">The root XML element namespace to be used for serialized data.</param>
		public RequestServerVersionSerializer(string tagName, string tagNamespace) : base(tagName, tagNamespace)
		{

		} // constructor

		/// <summary>
		/// Serializes specified <c>RequestServerVersion</c> object to an XML stream.
		/// </summary>
		/// <param name="writer">The XML writer where serialized data are written to.</param>
		/// <param name="obj">The object to serialize.</param>
		public override void WriteObjectElement(System.Xml.XmlWriter writer, RequestServerVersion obj)
		{
			// A null TagName skips the wrapper element, so the children are written straight into
			// whatever element the caller has open; the closing check below must stay in step with
			// this one.
			if (TagName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(TagNamespace), TagName, TagNamespace);

			// Version is an attribute of the wrapper, or of the caller's open element when
			// TagName is null.
			writer.WriteAttributeString("Version", obj.Version.ToString());
			
			// Same test as the opening one, so an end tag is written only when a start tag was.
			if (TagName != null)
				writer.WriteEndElement();
		} // WriteObjectElement()

	} // RequestServerVersionSerializer

	/// <summary>
	/// Acts as a converter for the <c>ManagementRole</c> data structure (converts it from and to XML).
	/// </summary>
	internal class ManagementRoleSerializer : XmlObjectSerializer<ManagementRole>
	{
		/// <summary>
		/// Returns serializer for the <c>ManagementRole</c> data structure.
		/// </summary>
		/// <param name="tagName">The root XML element name to be used for serialized data.</param>
		/// <param name="tagNamespace">The root XML element namespace to be used for serialized data.</param>

		public static ManagementRoleSerializer GetSerializer(string tagName, string tagNamespace)
		{
			// Keyed by namespace and name the same way as the other serializers; a null name
			// yields a key ending in "/".
			ManagementRoleSerializer value = SerializerCache.Get<ManagementRoleSerializer>(tagNamespace + "/" + tagName);
			if (value == null)
			{
				value = new ManagementRoleSerializer(tagName, tagNamespace);
				SerializerCache.Add(value);
			}

			return value;
		} // GetSerializer()

		/// <summary>
		/// Initializes serializer for the <c>ManagementRole</c> data structure.
		/// </summary>
		/// <param name="tagName">The root XML element name to be used for serialized data.</param>
		/// <param name="tagNamespace">The root XML element namespace to be used for serialized data.</param>
		public ManagementRoleSerializer(string tagName, string tagNamespace) : base(tagName, tagNamespace)
		{

		} // constructor

		/// <summary>
		/// Serializes specified <c>ManagementRole</c> object to an XML stream.
		/// </summary>
		/// <param name="writer">The XML writer where serialized data are written to.</param>
		/// <param name="obj">The object to serialize.</param>
		public override void WriteObjectElement(System.Xml.XmlWriter writer, ManagementRole obj)
		{
			if (TagName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(TagNamespace), TagName, TagNamespace);

			// A null list writes no UserRoles element at all, while an empty list writes an empty
			// UserRoles element, so null and empty reach the server differently.
			if (obj.UserRoles != null)
			{
				// write array
				writer.WriteStartElement("t", "UserRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
				// Each role goes out as its own Role child in the order the list enumerates;
				// duplicates are written as many times as they occur.
				foreach (string str in obj.UserRoles)
					XmlValueWriter.WriteStringElement(writer, str, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementUsage.Optional);
				writer.WriteEndElement();
			} // if

			// ApplicationRoles must follow UserRoles; moving this block changes the element order
			// in the output.
			if (obj.ApplicationRoles != null)
			{
				// write array
				writer.WriteStartElement("t", "ApplicationRoles", "http://schemas.microsoft.com/exchange/services/2006/types");
				foreach (string str in obj.ApplicationRoles)
					XmlValueWriter.WriteStringElement(writer, str, "Role", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementUsage.Optional);
				writer.WriteEndElement();
			} // if

			// Same test as the opening one, so an end tag is written only when a start tag was.
			if (TagName != null)
				writer.WriteEndElement();
		} // WriteObjectElement()

	} // ManagementRoleSerializer

	/// <summary>
	/// Acts as a converter for the <c>ArrayOfStrings</c> data structure (converts it from and to XML).
	/// </summary>
	internal class ArrayOfStringsSerializer : XmlObjectSerializer<ArrayOfStrings>
	{
		/// <summary>
		/// Returns serializer for the <c>ArrayOfStrings</c> data structure.
		/// </summary>
		/// <param name="tagName">The root XML element name to be used for serialized data.</param>
		/// <param name="tagNamespace">The root XML element namespace to be used for serialized data.</param>

		public static ArrayOfStringsSerializer GetSerializer(string tagName, string tagNamespace)
		{
			// Keyed by namespace and name the same way as the other serializers; a null name
			// yields a key ending in "/".
			ArrayOfStringsSerializer value = SerializerCache.Get<ArrayOfStringsSerializer>(tagNamespace + "/" + tagName);
			if (value == null)
			{
				value = new ArrayOfStringsSerializer(tagName, tagNamespace);
				SerializerCache.Add(value);
			}

			return value;
		} // GetSerializer()

		/// <summary>
		/// Initializes serializer for the <c>ArrayOfStrings</c> data structure.
		/// </summary>
		/// <param name="tagName">The root XML element name to be used for serialized data.</param>
		/// <param name="tagNamespace">The root XML element namespace to be used for serialized data.</param>
		public ArrayOfStringsSerializer(string tagName, string tagNamespace) : base(tagName, tagNamespace)
		{

		} // constructor

		/// <summary>
		/// Serializes specified <c>ArrayOfStrings</c> object to an XML stream.
		/// </summary>
		/// <param name="writer">The XML writer where serialized data are written to.</param>
		/// <param name="obj">The object to serialize.</param>
		public override void WriteObjectElement(System.Xml.XmlWriter writer, ArrayOfStrings obj)
		{
			if (TagName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(TagNamespace), TagName, TagNamespace);

			// With Strings null nothing is written between the start and end tags, so null and an
			// empty list give the same XML; unlike ManagementRole, the items sit directly under
			// the root with no wrapper element.
			if (obj.Strings != null)
			{
				foreach (string str in obj.Strings)
					XmlValueWriter.WriteStringElement(writer, str, "String", "http://schemas.microsoft.com/exchange/services/2006/types", XmlElementUsage.Optional);
			} // if

			// Same test as the opening one, so an end tag is written only when a start tag was.
			if (TagName != null)
				writer.WriteEndElement();
		} // WriteObjectElement()

	} // ArrayOfStringsSerializer
}
