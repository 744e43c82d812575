/*
 * Looks up a cached instance by namespace and name before building one; Write emits an empty
 * element only when the inherited nwttp is set.
 */
namespace gjgit
{
	using System.Xml;
	using Rebex;

	internal class CreateAccountResponseElement : ugjjk
	{
		public static CreateAccountResponseElement GetOrCreate(string elementName, string xmlNamespace)
		{
			// The key joins namespace and name with a slash, so "urn:a" and "Foo" give
			// "urn:a/Foo".
			CreateAccountResponseElement a = nafjn.toyzo<CreateAccountResponseElement>(xmlNamespace + "/" + elementName);
			if (a != null) {
				return a;
			}
			a = new CreateAccountResponseElement(elementName, xmlNamespace);
			nafjn.jovnk(a);
			return a;
		}

		public CreateAccountResponseElement(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public void Write(XmlWriter writer, nqfcd value)
		{
			if (nwttp != null) {
				writer.WriteStartElement(gujos.jihxz(ukhkj), nwttp, ukhkj);
				writer.WriteEndElement();
			}
		}
	}
}
