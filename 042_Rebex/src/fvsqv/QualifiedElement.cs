/*
 * Looks up an element by a namespace-slash-name key, creating one when the lookup returns null,
 * and writes it as an empty XML element when quclf is set.
 */
using System.Xml;

namespace fvsqv
{
	internal class QualifiedElement : rmesq
	{
		public static QualifiedElement GetOrCreate(string name, string ns)
		{
			// The key joins namespace and name with a slash; for example, ns "a" and name "b" give
			// "a/b".
			QualifiedElement element = gqesh.krvcw<QualifiedElement>(ns + "/" + name);
			if (element == null)
			{
				element = new QualifiedElement(name, ns);
				gqesh.ruimz(element);
			}
			return element;
		}

		public QualifiedElement(string name, string ns)
			: base(name, ns)
		{
		}

		public void Write(XmlWriter writer, qtpvp context)
		{
			if (quclf != null)
			{
				writer.WriteStartElement(ubpoj.jakud(nqeqc), quclf, nqeqc);
			}
			// Nothing is written between start and end, so the element is empty; with quclf null
			// nothing is written.
			if (quclf != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
