namespace elsario
{
	/// <summary>
	/// Represents an Exchange User Configuration (UserConfiguration) object identified by its name and parent folder.
	/// </summary>
	/// <remarks>
	/// Use this object to specify UserConfiguration object in a folder to retrieve its data or delete it.
	/// </remarks>
	internal class UserConfigurationName : NamedFolderObject
	{
		/// <summary>
		/// Returns the cached instance for this folder and name, creating and caching one on the
		/// first request, so later calls get the same object.
		/// </summary>
		public static UserConfigurationName GetInstance(string name, string parentFolder)
		{
			// The key joins folder and name with "/", e.g. "Inbox" and "Prefs" give "Inbox/Prefs".
			UserConfigurationName configurationName = NameCache.Find<UserConfigurationName>(parentFolder + "/" + name);

			if (configurationName == null)
			{
				configurationName = new UserConfigurationName(name, parentFolder);
				NameCache.Add(configurationName);
			}

			return configurationName;
		}

		/// <summary>
		/// Creates a UserConfiguration name for the specified parent folder.
		/// </summary>
		/// <param name="name">The name of this UserConfiguration.</param>
		/// <param name="parentFolder">Parent folder of this UserConfiguration.</param>
		public UserConfigurationName(string name, string parentFolder)
			: base(name, parentFolder)
		{
		}

		public void Write(System.Xml.XmlWriter writer, XmlWriteContext context)
		{
			// Writes nothing when ElementName is null; otherwise an empty element with no content.
			if (ElementName != null)
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			if (ElementName != null)
				writer.WriteEndElement();
		}
	}
}
