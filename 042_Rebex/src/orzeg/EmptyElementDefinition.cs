/*
 * Looks up or creates one element definition per namespace and name pair, and writes it to an
 * XmlWriter as a start tag closed at once, with no content in between.
 */
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace orzeg
{
	internal class EmptyElementDefinition : fquqz
	{
		public static EmptyElementDefinition GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, so "urn:a" and "item" give
			// "urn:a/item".
			EmptyElementDefinition element = cxmnr.mwvgw<EmptyElementDefinition>(ns + "/" + name);
			if (element == null)
			{
				element = new EmptyElementDefinition(name, ns);
				cxmnr.bcqtk(element);
			}
			return element;
		}

		public EmptyElementDefinition(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, vypve context)
		{
			// When ipicf is null, nothing is written; both tags share this check, so output stays
			// balanced.
			if (this.ipicf != null)
			{
				writer.WriteStartElement(mgayq.jcrvp(this.dfmtu), this.ipicf, this.dfmtu);
			}
			if (this.ipicf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
