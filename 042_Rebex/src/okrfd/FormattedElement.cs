/*
 * Returns one shared instance per namespace and name, and writes a Format value in the Exchange
 * types namespace to XML, wrapped in its own start and end tags only when rrlbp is set.
 */
using System.Xml;

namespace okrfd
{
	internal class FormattedElement : emoqb
	{
		public static FormattedElement GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash: ns "t" and name "x" give
			// "t/x".
			FormattedElement element = yuljx.dvwrb<FormattedElement>(ns + "/" + name);
			if (element == null)
			{
				element = new FormattedElement(name, ns);
				// Registering the new instance lets later calls with the same key return it.
				yuljx.ltaqs(element);
			}
			return element;
		}

		public FormattedElement(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, nqdrz options)
		{
			if (this.rrlbp != null)
			{
				writer.WriteStartElement(lnfqu.eequo(this.fkzlt), this.rrlbp, this.fkzlt);
			}
			zaral.ysezg(writer, options.xnxkm, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", qyoqj.oanfu);
			// This check must match the earlier one so the end tag pairs with the start tag.
			if (this.rrlbp != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
