/*
 * Looks up a definition under the key "namespaceUri/name", creating and registering one on a miss,
 * and writes a value's tdbdb as a StartDate element.
 */
using System.Xml;

namespace jalviza
{
	internal class StartDatePropertyDefinition : xisvx
	{
		public static StartDatePropertyDefinition GetOrCreate(string name, string namespaceUri)
		{
			// For example, name "Start" and namespace "urn:x" give the key "urn:x/Start".
			StartDatePropertyDefinition definition = bydoy.mjwmy<StartDatePropertyDefinition>(namespaceUri + "/" + name);
			if (definition == null)
			{
				definition = new StartDatePropertyDefinition(name, namespaceUri);
				bydoy.algre(definition);
			}
			return definition;
		}

		public StartDatePropertyDefinition(string name, string namespaceUri) : base(name, namespaceUri)
		{
		}

		public void WriteValue(XmlWriter writer, miatl value)
		{
			// Both start and end are gated on honhq, keeping the wrapper balanced.
			if (honhq != null)
			{
				writer.WriteStartElement(ydsyt.xcizu(xraqi), honhq, xraqi);
			}
			qfxnh.jjxmv(writer, value.tdbdb, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", ilvgg.zgqwo);
			if (honhq != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
