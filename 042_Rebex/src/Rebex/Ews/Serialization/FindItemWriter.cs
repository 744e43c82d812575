/*
 * Writes an mdxkd value as a root element, with no child content. GetInstance reuses the writer
 * wvawi returns under namespaceUri/name, or otherwise builds one and registers it with
 * wvawi.vfkva.
 */
namespace Rebex.Ews.Serialization
{
	using System.Xml;

	using aeoyc;
	using efdil;
	using glkio;

	internal class FindItemWriter
		: tfhxp
	{
		public static FindItemWriter GetInstance(string name, string? namespaceUri)
		{
			FindItemWriter? writer = wvawi.twxcz<FindItemWriter>($"{namespaceUri}/{name}");
			if (writer == null)
			{
				writer = new FindItemWriter(name, namespaceUri);
				wvawi.vfkva(writer);
			}
			return writer;
		}

		public FindItemWriter(string name, string? namespaceUri)
			: base(name, namespaceUri)
		{
		}


		public void Write(XmlWriter writer, mdxkd value)
		{
			// With cfskf null, both start and end are skipped together, so nothing is written.
			if (this.cfskf != null)
			{
				// output root element
				writer.WriteStartElement(this.xloty.nfcdl(this.djgxr), this.cfskf, this.djgxr);
			}


			if (this.cfskf != null)
			{
				// finish root element
				writer.WriteEndElement();
			}
		}
	}
}
