using System.Xml;

namespace EwsSerialization
{
	internal class StringArrayScheme : SoapTypeScheme<ArrayOfStringsType>
	{
		/// <summary>
		/// Gets a soap serialization schema for the specified type and remote name.
		/// </summary>
		/// <param name="remoteName">Remote name (null means local name).</param>
		/// <param name="remoteNamespace">Remote namespace (null means local namespace).</param>
		/// <returns>Serialization scheme.</returns>
		public static StringArrayScheme GetScheme(string remoteName, string remoteNamespace)
		{
			// The key joins namespace and name with "/", so a null part contributes an empty
			// string; a null namespace with name "X" and an empty namespace with name "X" share
			// the key "/X".
			string key = remoteNamespace + "/" + remoteName;
			StringArrayScheme soapTypeScheme = SoapSchemeCache.Find<StringArrayScheme>(key);
			if (soapTypeScheme == null)
			{
				// Two callers missing the cache together may each build and register a scheme.
				soapTypeScheme = new StringArrayScheme(remoteName, remoteNamespace);
				SoapSchemeCache.Register(soapTypeScheme);
			}
			return soapTypeScheme;
		}

		public StringArrayScheme(string remoteName, string remoteNamespace) : base(remoteName, remoteNamespace) { }

		/// <summary>
		/// Serializes an instance of the specified type to a text string.
		/// </summary>
		/// <param name="writer">Xml writer.</param>
		/// <param name="context">Instance of the serialized class.</param>
		public override void Serialize(XmlWriter writer, ArrayOfStringsType context)
		{
			// elements
			if (ElementName != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);
			// A null Strings list writes no items, leaving just the wrapper element when a name is
			// set.
			if (context.Strings != null)
			{
				foreach (string item in context.Strings)
				{
					SoapWriter.WriteElement(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", SoapElementOptions.Default);
				}
			}
			// Closes only the wrapper opened above; both checks read ElementName, so start and end
			// stay paired.
			if (ElementName != null) writer.WriteEndElement();
		}
	}
}
