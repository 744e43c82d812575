/*
 * Reuses or creates QualifiedElement instances keyed by namespace and name, and writes one as an
 * empty XML element only when its iejdl value is set.
 */
using System.Xml;

namespace pndmn
{
	internal class QualifiedElement : fpmpq
	{
		public static QualifiedElement GetOrCreate(string name, string ns)
		{
			// The lookup key is ns + "/" + name, so "urn:a" and "b" give "urn:a/b".
			QualifiedElement element = kelvn.aocue<QualifiedElement>(ns + "/" + name);
			bool flag = element == null;
			if (flag)
			{
				element = new QualifiedElement(name, ns);
				kelvn.oxhkp(element);
			}
			return element;
		}

		public QualifiedElement(string name, string ns) : base(name, ns)
		{
		}

		public void WriteTo(XmlWriter writer, tvulf context)
		{
			bool flag = this.iejdl != null;
			if (flag)
			{
				writer.WriteStartElement(cvjkz.wwnjj(rrfkv), this.iejdl, rrfkv);
			}
			bool flag2 = this.iejdl != null;
			if (flag2)
			{
				writer.WriteEndElement();
			}
		}
	}
}
