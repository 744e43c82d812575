using System.Xml;

namespace Rebex.Ews.Emulation
{
	/// <summary>
	/// Emulated inbox instance.
	/// </summary>
	internal class InboxInstance : EmulationInstance
	{
		/// <summary>
		/// Gets the registered instance for the given name and namespace, or creates and registers a new one.
		/// </summary>
		public static InboxInstance GetOrCreate(string localName, string namespaceUri)
		{
			// The store key joins namespace and name with a slash, so "urn:a" and "Inbox" give
			// "urn:a/Inbox".
			InboxInstance instance = InstanceRepository.Find<InboxInstance>(namespaceUri + "/" + localName);if(instance == null){
			instance = new InboxInstance(localName, namespaceUri);
			// Later calls with this key return this object.
			InstanceRepository.Register(instance);
}			return  instance;
		}
		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public InboxInstance(string localName, string namespaceUri) : base(localName, namespaceUri)
		{
		}
		/// <summary>
		/// Serializes the current instance into the provided xml writer.
		/// </summary>
		public void Serialize(XmlWriter writer, SerializationContext context)
		{
			if (this.LocalName != null)
			{
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.LocalName, this.NamespaceUri);
			}
			// Same test as the start element keeps the tags paired; a null name writes nothing.
			if (this.LocalName != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
