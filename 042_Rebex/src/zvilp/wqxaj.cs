namespace zvilp {
	internal class wqxaj : bqhrd
	{

		#region Static methods (used to create new instances)

		/// <summary>
		/// Returns a cached instance of <see cref="wqxaj"/> type or creates a new one.
		/// </summary>
		/// <param name="name">The element name.</param>
		/// <param name="namespaceUri">The element namespace.</param>
		/// <returns>
		/// <para>An instance of <see cref="wqxaj"/> type.</para>
		/// </returns>
		public static wqxaj dgeiw(string name, string namespaceUri)
		{
			// The cache key joins namespace and name with a slash, so namespace "urn:a" and name
			// "Item" look up "urn:a/Item".
			wqxaj convMemberInfo = ehrrm.sicpl<wqxaj>(namespaceUri + "/" + name);

			// when the instance is not found in the cache, call constructor to create a new one
			if (convMemberInfo == null)
			{
				convMemberInfo = new wqxaj(name, namespaceUri);
				ehrrm.nrifj(convMemberInfo);
			}

			return convMemberInfo;
		}

		#endregion

		#region Constructors

		public wqxaj(string name, string namespaceUri) : base(name, namespaceUri)
		{
			// NOOP
		}		
		
		#endregion

		#region Private/internal utility methods

		public void wicmz(System.Xml.XmlWriter writer, irelw version)
		{
			if (this.qpsll != null)
			{
				writer.WriteStartElement(zvilp.wnqgs.adjtw(this.fslmq),
					this.qpsll, this.fslmq);
			}

			// This repeats the start-element check so start and end tags stay paired; with a null
			// qpsll nothing is written.
			if (this.qpsll != null)
			{
				writer.WriteEndElement();
			}
		}

		#endregion
	}
}
