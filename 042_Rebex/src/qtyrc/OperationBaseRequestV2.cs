using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace qtyrc
{
	internal class OperationBaseRequestV2 : vxjaw
	{
		/// <summary>
		/// Returns the cached serializer for the given element, creating it when needed.
		/// </summary>
		/// <param name="name">The element name.</param>
		/// <param name="ns">The element namespace.</param>
		public static OperationBaseRequestV2 GetOrCreate(string name, string ns)
		{
			// The cache key is the namespace, a slash, then the name, so each name and namespace
			// pair maps to one shared instance.
			OperationBaseRequestV2 serializer = bdsin.czmyb<OperationBaseRequestV2>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new OperationBaseRequestV2(name, ns);
				bdsin.xqlqt(serializer);
			}
			return serializer;
		}

		public OperationBaseRequestV2(string name, string ns) : base(name, ns)
		{
		}

		/// <summary>
		/// Serializes the request to XML.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		/// <param name="request">The request data.</param>
		public void Serialize(XmlWriter writer, ngnaz request)
		{
			// write the header
			if (tcmqm != null)
				writer.WriteStartElement(dilpg.ntkfq(qckuw), tcmqm, qckuw);

			// The limit is written only when ljein is set, and it goes in the types namespace
			// rather than the wrapper's.
			if (request.ljein)
				sskdm.lkglk(writer, request.smszt, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", qwrlf.vcovg);

			if (tcmqm != null)
				writer.WriteEndElement();
		}
	}
}
