using System.Xml;

namespace Rebex.Exchange.Notification.Internal
{
	internal class ObservableUserConfigurationNames : UserConfigurationName
	{
		/// <summary>
		/// Gets the shared instance for the given configuration name and dictionary name, creating and registering it when none exists yet.
		/// </summary>
		/// <returns>The instance registered for the given configuration name and dictionary name.</returns>
		public static ObservableUserConfigurationNames GetInstance(string configurationName, string dictionaryName)
		{
			// The lookup key joins dictionary and configuration names with a slash, so dictionary
			// "D" and configuration "C" are found under "D/C".
			var instance = ObservableUserConfigurationNameCollection.GetInstance<ObservableUserConfigurationNames>(dictionaryName + "/" + configurationName);
			if (instance == null)
			{
				// Registering the new instance lets later calls with the same names receive it.
				instance = new ObservableUserConfigurationNames(configurationName, dictionaryName);
				ObservableUserConfigurationNameCollection.AddToObservableCollection(instance);
			}
			return instance;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ObservableUserConfigurationNames"/> class with the given configuration name and dictionary name.
		/// </summary>
		/// <param name="configurationName">The configuration name.</param>
		/// <param name="dictionaryName">The dictionary name.</param>
		public ObservableUserConfigurationNames(string configurationName, string dictionaryName) : base(configurationName, dictionaryName)
		{
		}

		/// <summary>
		/// Writes this element to XML as an empty element.
		/// </summary>
		/// <param name="w">The writer the element is written to.</param>
		/// <param name="value">The value; it is not written.</param>
		public void _SerializeToXml(XmlWriter w, EW_Version value)
		{
			// With a null ElementName nothing is written; the end tag shares this condition, so no
			// element is left open.
			if (ElementName != null)
			{
				w.WriteStartElement(XmlPrefixes.GetPrefix(NamespaceUri), ElementName, NamespaceUri);
			}
			if (ElementName != null)
			{
				w.WriteEndElement();
			}
		}
	}
}
