/*
 * Serializes a djebs value into XML, wrapping it in a root element only when cfskf is set.
 * MaxEntriesReturned is emitted only when gsguw is true. GetInstance reuses the writer wvawi
 * returns, or otherwise builds one and hands it to wvawi.vfkva.
 */
namespace Rebex.Ews.Serialization
{
	using System.Xml;

	using aeoyc;
	using efdil;
	using glkio;

	internal class CalendarViewWriter
		: tfhxp
	{
		public static CalendarViewWriter GetInstance(string name, string? namespaceUri)
		{
			// The key joins namespaceUri and name with a slash; a null namespaceUri interpolates
			// as empty, giving "/name".
			CalendarViewWriter? writer = wvawi.twxcz<CalendarViewWriter>($"{namespaceUri}/{name}");
			if (writer == null)
			{
				writer = new CalendarViewWriter(name, namespaceUri);
				wvawi.vfkva(writer);
			}
			return writer;
		}

		public CalendarViewWriter(string name, string? namespaceUri)
			: base(name, namespaceUri)
		{
		}


		public void Write(XmlWriter writer, djebs value)
		{
			if (this.cfskf != null)
			{
				// output root element
				writer.WriteStartElement(this.xloty.nfcdl(this.djgxr), this.cfskf, this.djgxr);
			}

			// t:MaxEntriesReturned
			if (value.gsguw)
				eykxm.boiew(writer, value.spgcs, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", umrqw.fdgvd);

			if (this.cfskf != null)
			{
				// finish root element
				writer.WriteEndElement();
			}
		}
	}
}
