namespace isowr
{
	/// <summary>
	/// Represents direction of 'SortOrder' property.
	/// </summary>
	internal class SortDirection :muxni
	{
		/// <summary>
		/// Returns cached instance of SortDirection class.
		/// </summary>
		/// <param name="name">Value name.</param>
		/// <param name="inverseValue">Name of opposite value.</param>
		public static SortDirection GetInstance(string name, string inverseValue)
		{
			// The cache key joins the opposite name and this name with a slash, so the same name
			// paired with a different opposite yields a separate instance.
			SortDirection value = yfhnt.gxscx<SortDirection>(inverseValue + "/" + name);

			if (value == null)
			{
				value = new SortDirection(name, inverseValue);
				// Later calls with the same pair return this instance.
				yfhnt.vaoey(value);
			}

			return value;
		}


		public SortDirection(string name, string inverseValue) : base(name, inverseValue)
		{
		}

		/// <summary>
		/// Writes XML representation of this value using specified XmlWriter.
		/// </summary>
		/// <param name="writer">XmlWriter.</param>
		/// <param name="version">EWS schema version.</param>
		public void WriteXml(System.Xml.XmlWriter writer, mltck version)
		{
			// Nothing is written while bmjeo is null; both lines must test it alike so the end
			// element always matches a start.
			if (bmjeo != null) writer.WriteStartElement(rftrk.xdadz(bsotp), bmjeo, bsotp); 
			if (bmjeo != null) writer.WriteEndElement(); 
		}
	}

}
