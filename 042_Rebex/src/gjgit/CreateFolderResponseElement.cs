/*
 * Writes a value's StartDate as XML, wrapped in an element named by the inherited nwttp when set;
 * instances are cached per namespace and name.
 */
namespace gjgit
{
	using System.Xml;
	using Rebex;

	internal class CreateFolderResponseElement : ugjjk
	{
		public static CreateFolderResponseElement GetOrCreate(string elementName, string xmlNamespace)
		{
			CreateFolderResponseElement a = nafjn.toyzo<CreateFolderResponseElement>(xmlNamespace + "/" + elementName);
			if (a != null) {
				return a;
			}
			// This runs only when the lookup misses, and the new instance goes to nafjn.jovnk
			// before it is returned.
			a = new CreateFolderResponseElement(elementName, xmlNamespace);
			nafjn.jovnk(a);
			return a;
		}

		public CreateFolderResponseElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, jcfcq value)
		{
			if (nwttp != null) {
				writer.WriteStartElement(gujos.jihxz(ukhkj), nwttp, ukhkj);
			}
			// This runs either way, so with nwttp null StartDate lands in the writer's current
			// element.
			bwubr.pdwhf(writer, value.uxzkx, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", xhueg.aeizm);
			if (nwttp != null) {
				writer.WriteEndElement();
			}
		}
	}
}
