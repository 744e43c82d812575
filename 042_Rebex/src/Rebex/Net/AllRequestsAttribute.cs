namespace Rebex.Net
{
	/// <summary>
	/// An instance of the attribute object used by AllRequests request class 
	/// with encode capabilities.
	/// </summary>
	internal partial class AllRequestsAttribute : Attribute
	{
		/// <summary>
		/// Returns a cached attribute for the specified name and namespace, creating and registering it when not found.
		/// </summary>
		/// <param name="name">The element name.</param>
		/// <param name="namespaceUri">The element namespace.</param>
		public static AllRequestsAttribute GetAttribute(string name, string namespaceUri)
		{
			// The cache key joins namespace and name with a slash, so the same element name under
			// two namespaces gives two separate cached attributes.
			AllRequestsAttribute attribute = EwsAttributeCache.Find<AllRequestsAttribute>(namespaceUri + "/" + name);
			if (attribute == null)
			{
				attribute = new AllRequestsAttribute(name, namespaceUri);
				// Registered so later lookups with this key return this instance.
				EwsAttributeCache.Add(attribute);
			}
			return attribute;
		}

		public AllRequestsAttribute(string name, string namespaceUri)
			: base(name, namespaceUri)
		{
		}
	}
}
