/*
 * Writes a recurrence's start date as a StartDate element, reusing one instance per namespace and
 * name.
 */
using System.Xml;

namespace kqsdr
{
	internal class RecurrenceStartDateProperty : yqtuf
	{
		public static RecurrenceStartDateProperty GetOrCreate(string name, string ns)
		{
			// Key is namespace, slash, name; a miss creates and registers an instance for later
			// calls.
			RecurrenceStartDateProperty property = ouohj.yicxi<RecurrenceStartDateProperty>(ns + "/" + name);
			if (property == null)
			{
				property = new RecurrenceStartDateProperty(name, ns);
				ouohj.xplzc(property);
			}
			return property;
		}

		public RecurrenceStartDateProperty(string name, string ns) : base(name, ns)
		{
		}

		public void WriteValue(XmlWriter writer, qlkvk recurrence)
		{
			// Wrapper element only when bpuqr is set; the end element below repeats this check.
			if (bpuqr != null)
			{
				writer.WriteStartElement(gqdwy.cvqhv(spwzy), bpuqr, spwzy);
			}
			bpjid.yilxw(writer, recurrence.movdf, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", djbiu.ezwmj);
			if (bpuqr != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
