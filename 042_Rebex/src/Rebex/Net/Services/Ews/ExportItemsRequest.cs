/*
 * Builds a pooled EWS request that writes one required Format enum, taken from the message writer
 * proxy, optionally wrapped in its own element.
 */
using System.Xml;
using Rebex.Net.Services;

namespace Rebex.Net.Services.Ews
{
	// =========================================================================
	// ExportItemsRequest
	// =========================================================================

	internal class ExportItemsRequest : Rebex.Net.Services.Ews.BaseRequest
	{
		public new static ExportItemsRequest Create (string name, string ns)
		{
			// Instances are cached under the key "ns/name", so repeated calls with the same pair
			// return one shared object.
			ExportItemsRequest result = Pool.Find<ExportItemsRequest> (ns + "/" + name);
			if (result == null)
			{
				result = new ExportItemsRequest (name, ns);
				Pool.Add (result);
			}
			return result;
		}

		public ExportItemsRequest (string name, string ns) 
			: base (name, ns)
		{
		}

		public new void Serialize (System.Xml.XmlWriter writer, MsgWriterProxy msgOut)
		{
			// With a null element name, Format is written straight into the caller's open element,
			// without a wrapper.
			if (__elementName != null)
			    writer.WriteStartElement (XmlPrefixes.Get (__namespace), __elementName, __namespace);

			// Format comes from msgOut, not from this request.
			XmlSerializationHelper.WriteEnum (writer, msgOut.Format, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", ElementOccurrence.Required);

			if (__elementName != null)
			    writer.WriteEndElement ();
		}
	}
}
