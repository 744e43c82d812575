namespace EwsDataObjects
{
	/// <summary>
	/// Represents the StartDate element within the NonResidentAccessGetUserOofSettingsRequest structure
	/// </summary>
	internal class NonResidentAccessGetUserOofSettingsRequestStartDate
		: ewElementOfComplexType
	{
		/// <summary>
		/// Returns shared instance of the NonResidentAccessGetUserOofSettingsRequestStartDate object for operations with internal objects instances
		/// </summary>
		/// <param name="elementName">The name of this element</param>
		/// <param name="elementNamespace">The namespace of this element</param>
		static public NonResidentAccessGetUserOofSettingsRequestStartDate Create(string elementName, string elementNamespace)
		{
			// The key joins namespace and name, so equal pairs share one instance.
			NonResidentAccessGetUserOofSettingsRequestStartDate element = cache.Get<NonResidentAccessGetUserOofSettingsRequestStartDate>(elementNamespace + "/" + elementName);
			if (element == null)
			{
				element = new NonResidentAccessGetUserOofSettingsRequestStartDate(elementName, elementNamespace);
				cache.Put(element);
			}
			return element;
		}

		/// <summary>
		/// Constructor initializes class with the needed values.
		/// </summary>
		/// <param name="elementName">The name of this element</param>
		/// <param name="elementNamespace">The namespace of this element</param>
		public NonResidentAccessGetUserOofSettingsRequestStartDate(string elementName, string elementNamespace)
			: base(elementName, elementNamespace)
		{
		}

		/// <summary>
		/// Writes the StartDate element of the ewBodyNonResidentAccessGetUserOofSettingsRequest class object to the Xml writer
		/// </summary>
		/// <param name="writer">Writer to write in</param>
		/// <param name="type">Object instance for which xml representation will be written</param>
		public void WriteXmlContent(System.Xml.XmlWriter writer, ewBodyNonResidentAccessGetUserOofSettingsRequest type)
		{
			// When name is null no wrapper is written, and the StartDate element goes straight
			// into whatever element the writer has open.
			if (name != null)
				writer.WriteStartElement(helper.GetXmlPrefix(namespaceUri), name, namespaceUri);
			// The inner element always uses the types namespace, whatever namespace the wrapper
			// has.
			CoreMethods.WriteElementString(writer, type.startDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeFormat.XmlDateTime);
			// This check must match the one above, so that an end element is written only when a
			// start element was.
			if (name != null)
				writer.WriteEndElement();
		}
	}
}
