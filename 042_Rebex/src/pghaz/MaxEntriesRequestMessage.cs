/*
 * Builds request messages that carry an optional MaxEntriesReturned limit, reusing one registered
 * instance per sub-namespace and action. WriteBody writes an optional wrapper element and, when
 * the request flag is set, the limit value in the Exchange types namespace.
 */
using System.Xml;

namespace pghaz
{
	internal class MaxEntriesRequestMessage : revbh
	{
		public static MaxEntriesRequestMessage GetOrCreate(string action, string subNamespace)
		{
			MaxEntriesRequestMessage message = eqcxy.chjjr<MaxEntriesRequestMessage>(subNamespace + "/" + action);
			if (message == null)
			{
				message = new MaxEntriesRequestMessage(action, subNamespace);
				// Registering lets later GetOrCreate calls with the same pair find this instance
				// instead of building another.
				eqcxy.mylhb(message);
			}
			return message;
		}

		public MaxEntriesRequestMessage(string action, string subNamespace)
			: base(action, subNamespace)
		{
		}


		public void WriteBody (XmlWriter writer, ycybo request) 
		{
			if (qdfsi != null) {
				writer.WriteStartElement(dfvjb.rtdul(ejesk), qdfsi, ejesk); 
			}
			// When the flag is false the limit element is left out, so the body is empty or
			// absent.
			if (request.opnvk) {
				nrxgl.zahzt(writer, request.wccbd, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", msqch.gdjhf); 
			}
			// The same null test as the opening step keeps the start and end elements paired.
			if (qdfsi != null) {
				writer.WriteEndElement(); 
			}
		}
	}
}
