using System.Xml;

namespace dkywv {
	/// <summary>
	///	Represents an 'RemoveItem' attribute of an 'IndexedFieldURI' element.
	/// </summary>
	internal class EwsRemoveItem : lyawt {

		/// <summary>
		/// Creates a new instance (or obtains an instance from cache).
		/// </summary>
		/// <param name="item">'RemoveItem' value.</param>
		/// <param name="propertyName">Parent property name.</param>
		public static EwsRemoveItem GetInstance(string item, string propertyName) {

			// The key joins propertyName and item with "/", so "Categories" and "Red" give
			// "Categories/Red".
			EwsRemoveItem instance = akrzm.anxlf<EwsRemoveItem>(propertyName + "/" + item);
			if (instance == null) {
				instance = new EwsRemoveItem(item, propertyName);
				akrzm.hibxv(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new instance of EwsRemoveItem.
		/// </summary>
		/// <param name="item">EwsRemoveItem value.</param>
		/// <param name="propertyName">Parent property name.</param>
		public EwsRemoveItem(string item, string propertyName) : base(item, propertyName) { }

		/// <summary>
		/// Serializes the action to XML.
		/// </summary>
		/// <param name="xw">XmlWriter.</param>
		/// <param name="version">EWS version.</param>
		public void Serialize(XmlWriter xw, jqgem version) {
			
			// Start and end share one null test, so the element is written as an empty pair or
			// skipped entirely; testing them separately could leave the writer unbalanced.
			if (rarcx != null) { xw.WriteStartElement(yuyiy.cyjca(qyuod), rarcx, qyuod); }
			if (rarcx != null) { xw.WriteEndElement(); }

		}
	}
}
