/*
 * Builds request messages whose body has no content. Instances are looked up by sub-namespace and
 * action, created and registered when absent, and write at most an empty wrapper element.
 */
using System.Xml;

namespace pghaz
{
	internal class EmptyRequestMessage : revbh
	{
		public static EmptyRequestMessage GetOrCreate(string action, string subNamespace)
		{
			// The lookup string joins sub-namespace and action with a slash, so action "Get" under
			// "a" uses "a/Get".
			EmptyRequestMessage message = eqcxy.chjjr<EmptyRequestMessage>(subNamespace + "/" + action);
			if (message == null)
			{
				message = new EmptyRequestMessage(action, subNamespace);
				eqcxy.mylhb(message);
			}
			return message;
		}

		public EmptyRequestMessage(string action, string subNamespace)
			: base(action, subNamespace)
		{
		}


		public void WriteBody (XmlWriter writer, phaxz request) 
		{
			// Without a wrapper name nothing is written; otherwise the element's prefix comes from
			// its namespace.
			if (qdfsi != null) {
				writer.WriteStartElement(dfvjb.rtdul(ejesk), qdfsi, ejesk); 
			}
			if (qdfsi != null) {
				writer.WriteEndElement(); 
			}
		}
	}
}
