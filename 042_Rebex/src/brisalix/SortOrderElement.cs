using System.Xml;
using Rebex;

namespace brisalix
{
	/// <summary>
	///Represents the &lt;Order&gt;, &lt;SearchSortOrder&gt; and &lt;SortOrder&gt; XML elements. 
	/// </summary>
	internal class SortOrderElement : hwxsq
	{
		/// <summary>
		/// Returns the cached SortOrderElement instance, creating and registering it when needed.
		/// </summary>
		/// <param name="_name">The name of the new SortOrderElement value, as a string.</param>
		/// <param name="_namespacePrefix">The namespace prefix of the new SortOrderElement value, as a string.</param>
		/// <returns>Returns a SortOrderElement value.</returns>
		public static SortOrderElement GetInstance(string _name, string _namespacePrefix)
		{
			SortOrderElement o;

			// Instances are cached under the key prefix + "/" + name, so every caller asking for
			// the same pair gets one shared object.
			o = taooa.wploa<SortOrderElement>(_namespacePrefix + "/" + _name);
			if (o == null)
			{
				o = new SortOrderElement(_name, _namespacePrefix);
				taooa.ipcex(o);
			}
			return o;
		}

		/// <summary>
		/// Creates a new instance of the SortOrderElement class with the specified name
		/// and namespace prefix.
		/// </summary>
		/// <param name="name">The name of the element.</param>
		/// <param name="namespacePrefix">The namespace prefix of the element.</param>
		public SortOrderElement(string name, string namespacePrefix) : base (name, namespacePrefix)
		{
		}


		/// <summary>
		/// Adds the element represented by this SortOrderElement instance to the XML document that
		/// is being written by the specified <see cref="System.Xml.XmlWriter"/>.
		/// </summary>
		/// <param name="_writer">The writer to which you want to save.</param>
		/// <param name="_sortOrder">The <see cref="llxrg"/> instance that contains
		/// values used to populate the element that is being written.</param>
		public void Write(XmlWriter _writer, llxrg _sortOrder)
		{
			// With ncfjp null no wrapper is written, and Order goes straight into whatever element
			// the writer has open.
			if (ncfjp != null)
			{
				_writer.WriteStartElement(eiqvt.mtaps(faczi), ncfjp, faczi);
			}

			okkjw.gvqjj(_writer, _sortOrder.ymarz, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", pdexb.dayea);

			// This must test the same condition as the start, or it would close an element the
			// caller opened.
			if (ncfjp != null)
			{
				_writer.WriteEndElement();
			}

		}

	}
}
