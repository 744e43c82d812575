/*
 * Gets request objects from a cache keyed by path and uri, and writes each as an empty XML element
 * when an element name is set.
 */
using System.Xml;

#nullable disable

namespace Rebex.Mail.Ews
{
	/// <summary>
	/// Represents the <see href="https://msdn.microsoft.com/en-us/library/office/dd633597.aspx">GetPhoneNumberAttributionInfo</see> request.
	/// </summary>
	internal class GetPhoneNumberAttributionInfoRequest : EwsRequest
	{
		public static GetPhoneNumberAttributionInfoRequest FromUri(string uri, string path)
		{
			// The lookup key joins path and uri with a slash, so path "a" and uri "b" give "a/b".
			var obj = EwsObjectCache.Get<GetPhoneNumberAttributionInfoRequest>(path + "/" + uri);

			if (obj == null)
			{
				obj = new GetPhoneNumberAttributionInfoRequest(uri, path);
				EwsObjectCache.Add(obj);
			}

			return obj;
		}

		public GetPhoneNumberAttributionInfoRequest(string uri, string path) : base(uri, path) { }

		public void WriteRequestXml(XmlWriter writer, ITracer tracer)
		{
			// The start and end writes share one condition so the element stays balanced; with no
			// name, nothing is written.
			if (ElementName != null)
				writer.WriteStartElement(XmlNamespaces.GetPrefix(ElementNamespace), ElementName, ElementNamespace);

			if (ElementName != null)
				writer.WriteEndElement();
		}
	}
}
