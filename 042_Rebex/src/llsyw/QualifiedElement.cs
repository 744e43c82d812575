/*
 * Reuses namespace-qualified elements by looking them up before creating one, and writes each as
 * an empty XML element.
 */
using System.Xml;
using Rebex.Mail;

namespace llsyw
{
	internal class QualifiedElement : hjpof
	{
		public static QualifiedElement GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, so namespace "urn:x" and name
			// "a" give "urn:x/a".
			QualifiedElement element = vfmpa.lbpcw<QualifiedElement>(ns + "/" + name);
			if (element == null)
			{
				element = new QualifiedElement(name, ns);
				vfmpa.dguth<QualifiedElement>(element);
			}
			return element;
		}

		public QualifiedElement(string name, string ns) : base(name, ns)
		{
		}

		public void Write(System.Xml.XmlWriter writer, suirn options)
		{
			if (this.dtbui != null)
			{
				writer.WriteStartElement(zyzef.npqgo(jlafs), this.dtbui, jlafs);
			}
			// The end tag directly follows the start tag, so the output is an empty element;
			// nothing is written when dtbui is null.
			if (this.dtbui != null)
			{
				writer.WriteEndElement();
			}
		}

	}

}
