/*
 * Keeps one shared element per namespace and name, made on first request; WriteTo emits that
 * element with no content when xkqll is set.
 */
using System.Xml;
using Rebex;
using fenronix;

namespace fenronix
{
	internal class EmptyOptionsElement : ghkpu
	{
		public static EmptyOptionsElement GetOrCreate(string name, string ns)
		{
			// The lookup key joins namespace and name with a slash, e.g. ns "t" and name "View"
			// give "t/View".
			EmptyOptionsElement element = teujk.vpmue<EmptyOptionsElement> (ns + "/" + name);
			if (element == null)
			{
				element = new EmptyOptionsElement (name, ns);
				teujk.zuivc (element);
			}
			return element;
		}

		public EmptyOptionsElement (string name, string ns) : base (name, ns)
		{
		}

		public void WriteTo(XmlWriter writer, tzeiz options)
		{
			if (xkqll != null)
			{
				writer.WriteStartElement (oawsf.iqlmn(dupuu), xkqll, dupuu);
			}

			if (xkqll != null)
			{
				writer.WriteEndElement ();
			}
		}
	}
}
