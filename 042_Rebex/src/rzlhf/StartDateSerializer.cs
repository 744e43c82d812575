/*
 * Writes a value's aybay member as a StartDate element in the Exchange types namespace, wrapped in
 * an outer element only when wmuap is set. Instances are looked up by namespace and element name
 * and reused.
 */
namespace rzlhf
{
	internal class StartDateSerializer : onbmr
	{
		public static StartDateSerializer GetInstance(string elementName, string ns)
		{
			// The key joins namespace and name with a slash, so "x" and "y" give "x/y".
			StartDateSerializer instance = nuzqb.tdwhs<StartDateSerializer>(ns + "/" + elementName);
			if (instance == null)
			{
				instance = new StartDateSerializer(elementName, ns);
				nuzqb.xvwvo(instance);
			}
			return instance;
		}

		public StartDateSerializer(string elementName, string ns) : base(elementName, ns)
		{
		}

		public void Write(System.Xml.XmlWriter writer, xhxuw value)
		{
			// The wrapper is written only when wmuap is non-null.
			if ((this.wmuap != null))
			{
				writer.WriteStartElement(nmxhm.cmbnm(this.kkxnr), this.wmuap, this.kkxnr);
			}
			krhdt.rfupr(writer, value.aybay, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", rzfyd.ippax);
			// This repeats the check from the start tag, so an end tag is written only if a start
			// tag was.
			if ((this.wmuap != null))
			{
				writer.WriteEndElement();
			}
		}
	}
}
