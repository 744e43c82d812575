using System.Xml;
using Rebex;

namespace brisalix
{
	/// <summary>
	///Represents the &lt;IndexedPageItemView&gt; XML element. 
	/// </summary>
	internal class IndexedPageItemViewElement : hwxsq
	{
		/// <summary>
		/// Returns the cached IndexedPageItemViewElement instance, creating and registering it when needed.
		/// </summary>
		/// <param name="_name">The name of the new IndexedPageItemViewElement value, as a string.</param>
		/// <param name="_namespacePrefix">The namespace prefix of the new IndexedPageItemViewElement value, as a string.</param>
		/// <returns>Returns a IndexedPageItemViewElement value.</returns>
		public static IndexedPageItemViewElement GetInstance(string _name, string _namespacePrefix)
		{
			IndexedPageItemViewElement o;

			// Lookup is by prefix + "/" + name. A miss creates the element and registers it so
			// later calls reuse it.
			o = taooa.wploa<IndexedPageItemViewElement>(_namespacePrefix + "/" + _name);
			if (o == null)
			{
				o = new IndexedPageItemViewElement(_name, _namespacePrefix);
				taooa.ipcex(o);
			}
			return o;
		}

		/// <summary>
		/// Creates a new instance of the IndexedPageItemViewElement class with the specified name
		/// and namespace prefix.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="namespacePrefix">The namespace prefix of the element.</param>
		public IndexedPageItemViewElement(string name, string namespacePrefix) : base (name, namespacePrefix)
		{
		}

		/// <summary>
		/// Adds the element represented by this IndexedPageItemViewElement instance to the XML document that
		/// is being written by the specified <see cref="System.Xml.XmlWriter"/>.
		/// </summary>
		/// <param name="_writer">The writer to which you want to save.</param>
		/// <param name="_pageView">The <see cref="nubam"/> instance that contains
		/// values used to populate the element that is being written.</param>
		public void Write(XmlWriter _writer, nubam _pageView)
		{
			if (ncfjp != null)
			{
				_writer.WriteStartElement(eiqvt.mtaps(faczi), ncfjp, faczi);
			}

			// nvptf is written only when cnbiy is set. Otherwise the wrapper is empty, or nothing
			// at all is written when ncfjp is null.
			if (_pageView.cnbiy)
			{
				okkjw.wmpyb(_writer, _pageView.nvptf, "MaxEntriesReturned", "http://schemas.microsoft.com/exchange/services/2006/types", pdexb.dayea);
			}

			// This closes only what the matching null test opened, which keeps the caller's
			// element open.
			if (ncfjp != null)
			{
				_writer.WriteEndElement();
			}

		}

	}
}
