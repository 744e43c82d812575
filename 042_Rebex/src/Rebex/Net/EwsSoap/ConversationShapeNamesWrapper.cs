namespace Rebex.Net.EwsSoap
{
	using System.Xml;
	using Rebex;
	using Rebex.Net;

	/// <summary>
	/// Wrapper for the ConversationShapeNames SOAP element.
	/// </summary>
	internal class ConversationShapeNamesWrapper : SoapElementWrapper
	{
		/// <summary>
		/// Gets a cached or new <see cref="ConversationShapeNamesWrapper"/> instance.
		/// This method is intended for internal purposes only (e.g. request deserialization).
		/// </summary>
		public static ConversationShapeNamesWrapper GetInstance(string xmlNamespace, string xmlNamespacePrefix)
		{
			// Keyed by prefix and namespace together, so one namespace under different prefixes
			// gets separate instances.
			var obj = WrapperCache.Get<ConversationShapeNamesWrapper>(xmlNamespacePrefix + "/" + xmlNamespace);
			if (obj == null)
			{
				obj = new ConversationShapeNamesWrapper(xmlNamespace, xmlNamespacePrefix);
				WrapperCache.Add(obj);
			}
			
			return obj;
		}
		
		/// <summary>
		/// Creates a new <see cref="ConversationShapeNamesWrapper"/> instance.
		/// This constructor is intended for internal purposes only (e.g. request deserialization).
		/// </summary>
		public ConversationShapeNamesWrapper(string xmlNamespace, string xmlNamespacePrefix) : base(xmlNamespace, xmlNamespacePrefix)
		{
			
		}

		/// <summary>
		/// Writes this instance to the given writer.
		/// This method is intended for internal purposes only (e.g. request serialization).
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="shapeNames">Conversation shape names.</param>
		public void Write(XmlWriter writer, ConversationShapeNames shapeNames)
		{
            // With a null element name nothing is written, so the caller's element receives no
            // child.
            if (ElementName != null)
                writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
 
		    // Mirrors the start check; unpaired, WriteEndElement would close an element opened by
		    // the caller.
		    if (ElementName != null)
                writer.WriteEndElement();

        }
	}
}
