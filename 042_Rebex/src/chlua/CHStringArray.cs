using System;
using System.Xml;


namespace chlua
{
	/// <summary>
	/// <para>Represents a field whose value is a list of strings.</para>
	/// </summary>
	internal class CHStringArray : CHField<CHItem>
	{

		/// <summary>
		/// Returns a CHStringArray instance using a given serializable name.
		/// </summary>
		/// <param name="uri">The field URI.</param>
		/// <param name="serializableName">The serializable name.</param>
		public static CHStringArray CreateField(string uri, string serializableName)
		{
			// The registry key joins the serializable name and URI with a slash, so one name under
			// two URIs yields two distinct shared fields.
			CHStringArray field = FieldRegistry.Find<CHStringArray>(serializableName + "/" + uri);
			if (field == null)
			{
				field = new CHStringArray(uri, serializableName);
				FieldRegistry.Register(field);
			}
			return field;
		} /* CreateField */

		/// <summary>
		/// Initializes a new instance of the CHStringArray class.
		/// </summary>
		/// <param name="uri">The field URI.</param>
		/// <param name="serializableName">The serializable name.</param>
		public CHStringArray(string uri, string serializableName) :
			base(uri, serializableName)
		{
		} /* CHStringArray */

		/// <summary>
		/// Serializes the value of the given CHStringArray item into XML.
		/// </summary>
		/// <param name="writer">The XmlWriter that will receive the XML.</param>
		/// <param name="item">The item whose value is to be serialized.</param>
		public override void Serialize(XmlWriter writer, CHItem item)
		{
			if (SerializableName != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(NamespaceUri), SerializableName, NamespaceUri);

			// A null list writes no String elements, leaving an empty wrapper element.
			if (item.StringValues != null)
			{
				foreach (string s in item.StringValues)
				{
					// Each value becomes its own String element in the types namespace, in list
					// order.
					CHStringHelper.SerializeStringValue(writer, s, "String", "http://schemas.microsoft.com/exchange/services/2006/types", StringSerializationMode.Default);
				}
			}

			// The end tag is written under the same null check as the start tag, so the element
			// stays balanced; when SerializableName is null the strings are written straight into
			// whatever element the caller has open.
			if (SerializableName != null)
				writer.WriteEndElement();

		} /* Serialize */
	} /* CHStringArray */
}
