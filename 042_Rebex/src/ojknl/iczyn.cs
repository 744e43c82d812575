namespace ojknl {
	///<summary>
	/// StartDate implementation for Exchange Web Services.
	///</summary>
	internal class iczyn : vbfwm {
		///<summary>
		/// Used to create instance of <see cref="iczyn"/> with the specified name.
		///</summary>
		///<param name="localName">The local name of the instance.</param>
		///<param name="parentUri">The EWS schema uri this object belongs to.</param>
		///<returns>The instance of <see cref="iczyn"/> with the specified name.</returns>
		public static iczyn bjqbe(string localName, string parentUri) {
			// Instances are shared per key parentUri + "/" + localName, so "uri" and "StartDate"
			// give "uri/StartDate".
			iczyn property = gwqmp.iwrve<iczyn>(parentUri + "/" + localName);
			if (property == null) {
				property = new iczyn(localName, parentUri);
				// Registering lets later calls with the same name and uri return this instance.
				gwqmp.awksk(property);
			}
			return property;
		}

		///<summary>
		/// Creates new instance of <see cref="iczyn"/>.
		///</summary>
		///<param name="localName">The local name of the instance.</param>
		///<param name="parentUri">The EWS schema uri this object belongs to.</param>
		public iczyn(string localName, string parentUri): base(localName, parentUri) {
		}

		///<summary>
		/// Used to serialize start date instance into <paramref name="writer"/>.
		///</summary>
		///<param name="writer">The writer to serialize into.</param>
		///<param name="value">The value to be serialized.</param>
		public void hawhm(System.Xml.XmlWriter writer, xqzyg value) {
			// When kzayj is set, the date is wrapped in an element named by it in the veqot
			// namespace.
			if (kzayj != null) {
				writer.WriteStartElement(sijpv.gksiz(veqot), kzayj, veqot);
			}
			rvvks.fszpx(writer, value.yzlnh, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", cnbem.hvgmb);
			// Must match the check above so the end tag is written only when a start tag was.
			if (kzayj != null) {
				writer.WriteEndElement();
			}
		}
	}
}
