/*
 * Writes the context's start date as an XML date value, optionally wrapped in this element, and
 * reuses one instance per namespace-and-name key held in a shared registry.
 */
namespace Rebex.Ews
{
	internal class StartDateElement : ElementInfo
	{
		public static StartDateElement GetOrCreate(string name, string ns)
		{
			StartDateElement val = ElementRegistry.Find<StartDateElement>(ns + "/" + name);
			if (val == null)
			{
				val = new StartDateElement(name, ns);
				ElementRegistry.Register(val);
			}
			return val;
		}

		public StartDateElement(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(global::System.Xml.XmlWriter writer, WriteContext context)
		{
			// A null Name writes the date bare, with no wrapper; this check and the one after it
			// must match so that start and end tags stay balanced.
			if (Name != null)
			{
				writer.WriteStartElement(NamespacePrefixes.GetPrefix(Namespace), Name, Namespace);
			}
			XmlValueWriter.WriteDateTime(writer, context.StartDate, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", DateTimeXmlFormat.Date);
			if (Name != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
