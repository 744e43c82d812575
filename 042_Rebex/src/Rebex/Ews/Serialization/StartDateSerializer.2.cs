/*
 * Writes a calendar view's start date as a StartDate element in the Exchange types namespace,
 * optionally wrapped in an outer element, and hands out one cached instance per request URI and ID
 * pair.
 */
using System;
using System.Net.Http;
using System.Net.Security;
using System.Net.Mail;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System.Xml.XPath;

using Rebex;
using Rebex.Mail;
using Rebex.Net;

#pragma warning disable 1591

namespace Rebex.Ews.Serialization
{
	internal class StartDateSerializer : GetItemsResponseItem
	{
		public static StartDateSerializer ttpvj(string requestId, string requestUri)
		{
			// The cache key joins URI and ID with a slash, so "u" and "7" give "u/7"; on a miss a
			// new instance is registered for later calls.
			StartDateSerializer response = SerializerCache.Find<StartDateSerializer>(requestUri + "/" + requestId);
			if (response == null)
			{
				response = new StartDateSerializer(requestId, requestUri);
				SerializerCache.Register(response);
			}
			return response;
		}

		public StartDateSerializer(string requestId, string requestUri) : base(requestId, requestUri)
		{
		}

		public void awytu(XmlWriter wri, CalendarViewData data)
		{
			// The wrapper is written only when serializeInXmlEnvelope is non-null; it supplies the
			// local name, and getItemName the namespace.
			if (serializeInXmlEnvelope != null)
			{
				wri.WriteStartElement(NamespacePrefixes.GetPrefix(getItemName), serializeInXmlEnvelope, getItemName);
			}
			XmlValueWriter.WriteDateTime(wri, data.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", XmlDateFormat.DateTime);
			// This repeats the null check at the start so the end tag is written exactly when the
			// start tag was.
			if (serializeInXmlEnvelope != null)
			{
				wri.WriteEndElement();
			}
		}
	}
}
