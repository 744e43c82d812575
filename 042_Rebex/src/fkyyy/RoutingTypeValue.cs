namespace fkyyy
{
	/// <summary>
	/// EWS RoutingType.
	/// </summary>
	internal class RoutingTypeValue : uyiuc
	{
		/// <summary>
		/// Creates and caches objects representing predefined RoutingTypeValues based
		/// on their Name.
		/// </summary>
		/// <param name="schemaVersion">The EWS schema version.</param>
		public static RoutingTypeValue FromName(string text, string schemaVersion)
		{
			// The key joins schema version and name, so one name under two schema versions gives
			// separate objects.
			RoutingTypeValue routingType = cqupn.wzbad<RoutingTypeValue>(schemaVersion + "/" + text);
			if (routingType == null)
			{
				// Registered on a miss so later calls with this key reuse it.
				routingType = new RoutingTypeValue(text, schemaVersion);
				cqupn.eboan(routingType);
			}
			return routingType;
		}

		/// <summary>
		/// Creates an EWS RoutingTypeValue object.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="schemaVersion">The EWS schema version.</param>
		public RoutingTypeValue(string name, string schemaVersion) : base(name, schemaVersion)
		{
		}

		/// <summary>
		/// Serializes RoutingTypeValue.
		/// </summary>
		public void WriteTo(System.Xml.XmlWriter w, wnpgx context)
		{
			if (frvwx != null)
			{
				w.WriteStartElement(gnmnk.wcjdf(tiyxf), frvwx, tiyxf);
			}

			// Same test as the start tag keeps start and end elements paired.
			if (frvwx != null)
			{
				w.WriteEndElement();
			}
		}
	}
}
