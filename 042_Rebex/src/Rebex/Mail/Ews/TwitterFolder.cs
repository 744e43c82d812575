using System.Xml;


#pragma warning disable 1591 // disable "Missing XML comment for publicly visible type or member" warning
// ReSharper disable InheritdocConsiderUsage

namespace Rebex.Mail.Ews
{
	/// <summary>
	/// TwitterFolder class.
	/// </summary>
	internal class TwitterFolder : 
		ExchangeFolder
	{
		/// <summary>
		/// Looks up the key class, then '/', then name, so class "a" with name "b" gives "a/b".
		/// </summary>
		public static TwitterFolder GetFolder(string name, string folderClass)
		{
		    // fetching
            var item = VirtualFolder.GetFolder<TwitterFolder>(folderClass + '/' + name);
		    if (item != null)
		        return item;

		    // creating new
		    item = new TwitterFolder(name, folderClass);
		    // Registering makes later calls with the same class and name return this instance.
		    VirtualFolder.Add(item);
		    return item;
		}

		/// <summary>
		/// Creates a new instance of <see cref="TwitterFolder"/> class.
		/// </summary>
		public TwitterFolder(string name, string folderClass):
			base(name, folderClass)
		{

		}

		public void WriteTo(XmlWriter writer, ExchangeVersion exchangeVersion)
		{
			// Writes an empty element named _attr in Namespace; writes nothing when _attr is null.
			if (_attr != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(Namespace), _attr, Namespace);
            if (_attr != null)
                writer.WriteEndElement();
        }

	}
	// class TwitterFolder
	
}
// namespace Rebex.Mail.Ews
