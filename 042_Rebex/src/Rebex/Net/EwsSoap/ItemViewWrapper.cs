namespace Rebex.Net.EwsSoap
{
	using System.Xml;
	using Rebex;
	using Rebex.Net;

	/// <summary>
	/// Wrapper for the ItemView SOAP element.
	/// </summary>
	internal class ItemViewWrapper : SoapElementWrapper
	{
		/// <summary>
		/// Gets a cached or new <see cref="ItemViewWrapper"/> instance.
		/// This method is intended for internal purposes only (e.g. request deserialization).
		/// </summary>
		public static ItemViewWrapper GetInstance(string xmlNamespace, string xmlNamespacePrefix)
		{
			// The key joins prefix and namespace, so the same namespace under two prefixes yields
			// two separate cached wrappers.
			var obj = WrapperCache.Get<ItemViewWrapper>(xmlNamespacePrefix + "/" + xmlNamespace);
			if (obj == null)
			{
				obj = new ItemViewWrapper(xmlNamespace, xmlNamespacePrefix);
				WrapperCache.Add(obj);
			}
			
			return obj;
		}
		
		/// <summary>
		/// Creates a new <see cref="ItemViewWrapper"/> instance.
		/// This constructor is intended for internal purposes only (e.g. request deserialization).
		/// </summary>
		public ItemViewWrapper(string xmlNamespace, string xmlNamespacePrefix) : base(xmlNamespace, xmlNamespacePrefix)
		{
			
		}

		/// <summary>
		/// Writes this instance to the given writer.
		/// This method is intended for internal purposes only (e.g. request serialization).
		/// </summary>
		/// <param name="writer">XML writer.</param>
		/// <param name="itemView">Item view.</param>
		public void Write(XmlWriter writer, ItemView itemView)
		{
            if (ElementName != null)
				writer.WriteStartElement(XmlPrefixes.GetPrefix(XmlNamespace), ElementName, XmlNamespace);
            
            // MaxEntriesReturned
            if (itemView.HasMaxEntriesReturned)
            {
                // This child always uses the types namespace, whatever namespace this wrapper was
                // built with, and is left out entirely when no maximum is set.
                XmlValueWriter.WriteElement(writer, itemView.MaxEntriesReturned, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", ValueFormat.Invariant);
            }

		    // Must match the start condition above; otherwise the end tag closes the caller's
		    // element.
		    if (ElementName != null)
				writer.WriteEndElement();
		}
	}
}
