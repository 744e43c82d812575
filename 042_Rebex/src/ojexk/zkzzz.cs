using System.Xml;
namespace ojexk
{
    /// <summary>
    /// Represents a cached identifier made of a value and a scope.
    /// </summary>
    internal class zkzzz : ejeuo
    {
		/// <summary>
		/// Gets the cached identifier for the supplied value and scope, creating and caching it if not found.
		/// </summary>
		/// <param name="id">The identifier value.</param>
		/// <param name="scope">The scope of the identifier.</param>
		/// <returns>
		/// The cached or newly created identifier.
		/// </returns>
		public static zkzzz bngtf(string id, string scope)
		{
			// The lookup key joins scope and id with a slash, so scope "s" and id "42" give
			// "s/42".
			zkzzz userId = mluwk.sivpe<zkzzz>(scope + "/" + id);
			if (userId == null)
			{
				userId = new zkzzz(id, scope);
				// Later calls with the same id and scope get this instance back from the cache.
				mluwk.ipeum(userId);
			}
			return userId;
		}

		public zkzzz(string id, string scope) : base(id, scope)
		{
		}

		/// <summary>
		/// Serializes the identifier to the supplied XML destination.
        /// </summary>
        /// <param name="destination">The <see cref="XmlWriter"/> to be updated.</param>
        /// <param name="context">The context for the operation.</param>
        /// <remarks>
        /// <para>Nothing is written when the identifier has no value.</para>
        /// </remarks>
        public void jltme(XmlWriter destination, ljxjc context)
        {
			if (mfkyg != null)
				destination.WriteStartElement(aqygr.bisub(ycsbe), mfkyg, ycsbe);

			// This uses the same check as the start element, so the start and end elements always
			// come in pairs.
			if (mfkyg != null)
				destination.WriteEndElement();
		}
    }
}
