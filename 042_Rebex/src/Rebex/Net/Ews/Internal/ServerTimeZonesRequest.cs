using System.Xml;

namespace Rebex.Net.Ews.Internal
{
	/// <summary>
	/// Request for server time zones.
	/// </summary>
	internal class ServerTimeZonesRequest : EwsRequest
	{
		/// <summary>
		/// Gets the cached instance of ServerTimeZonesRequest object for given identifier and service.
		/// </summary>
		static public ServerTimeZonesRequest GetInstance(string id, string service)
		{
			// The key joins service and id with a slash, so service "a" and id "b" give "a/b".
			string key = service + '/' + id;
			ServerTimeZonesRequest obj = ScopedObjectCache.GetInstance<ServerTimeZonesRequest>(key);
			if (obj == null)
			{
				obj = new ServerTimeZonesRequest(id, service);
				ScopedObjectCache.AddInstance(obj);
			}
			return obj;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public ServerTimeZonesRequest(string id, string service)
			: base(id, service)
		{
		}

		/// <summary>
		/// Constructs inner XML of the request.
		/// </summary>
		public void BuildInnerXml(XmlWriter writer, EwsContext ctx)
		{
			if (ServerTimeZoneIds != null)
			{
				writer.WriteStartElement(XmlUtil.GetPrefix(MessagesNamespace), ServerTimeZoneIds, MessagesNamespace);
			}

			// Must match the check above, so an end element is written only when a start element
			// was opened.
			if (ServerTimeZoneIds != null)
				writer.WriteEndElement();
		}
	}
}
