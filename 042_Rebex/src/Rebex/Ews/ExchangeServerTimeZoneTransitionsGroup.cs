using System.Xml;
using System.Security;

using Rebex;
using Rebex.Security.Certificates;
using Rebex.Net;

namespace Rebex.Ews
{
	/// <summary>
	/// ExchangeServerTimeZoneTransitionsGroup
	/// </summary>
	class ExchangeServerTimeZoneTransitionsGroup : BaseServerObject
	{
		/// <summary>
		/// Gets an instance of the server object.
		/// </summary>
		/// <param name="id">Id</param>
		/// <param name="changeKey">Change key</param>
		/// <returns>Instance of the server object</returns>
		public static ExchangeServerTimeZoneTransitionsGroup Ensure(string id, string changeKey)
		{
			// Cache key is change key, a slash, then id, so id "a" with change key "b" gives
			// "b/a".
			ExchangeServerTimeZoneTransitionsGroup item = ServerBus.Find<ExchangeServerTimeZoneTransitionsGroup>(changeKey + "/" + id);
			if (item == null)
			{
				// Only created and registered on a miss, so later calls with the same pair return
				// this instance.
				item = new ExchangeServerTimeZoneTransitionsGroup(id, changeKey);
				ServerBus.Add(item);
			}
			return item;
		}

		public ExchangeServerTimeZoneTransitionsGroup(string id, string changeKey)
			: base(id, changeKey)
		{
		}

        /// <summary>
        /// Writes the TimeZoneTransitionsGroup element.
        /// </summary>
        /// <param name="writer">Output writer.</param>
        /// <param name="ewsRequest">EWS request.</param>
		/// <exclude />
        public void Write(XmlWriter writer, ExchangeServerRequest ewsRequest)
        {
			// This check must match the one before WriteEndElement, or the tags go unbalanced.
			if (this.ElementName != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(this.NamespaceUri), this.ElementName, this.NamespaceUri);

			if (this.ElementName != null)
				writer.WriteEndElement();

		}
	}
}
