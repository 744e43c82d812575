/*
 * Keeps one shared element per namespace and name, made on first request; WriteTo emits it around
 * an optional MaxEntriesReturned child.
 */
using System.Xml;
using Rebex;
using fenronix;

namespace fenronix
{
	internal class SearchViewElement : ghkpu
	{
		public static SearchViewElement GetOrCreate(string name, string ns)
		{
			SearchViewElement element = teujk.vpmue<SearchViewElement> (ns + "/" + name);
			if (element == null)
			{
				element = new SearchViewElement (name, ns);
				teujk.zuivc (element);
			}
			return element;
		}

		public SearchViewElement (string name, string ns) : base (name, ns)
		{
		}

		public void WriteTo(XmlWriter writer, klqpa options)
		{
			if (xkqll != null)
			{
				writer.WriteStartElement (oawsf.iqlmn (dupuu), xkqll, dupuu);
			}

			// The child depends only on pcyfw, with its value from ujzcq, so it is written even
			// when xkqll is null and no parent element is open.
			if (options.pcyfw)
			{
				zqxxl.zcwcb (writer,options.ujzcq,"MaxEntriesReturned","http://schemas.microsoft.com/exchange/services/2006/types",ojral.rjgbi);
			}

			if (xkqll != null)
			{
				writer.WriteEndElement ();
			}
		}
	}
}
