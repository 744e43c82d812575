namespace ccwsx
{
	/// <summary>
	/// Represents an extended property as returned by the Web service.
	/// </summary>
	internal class ExtendedProperty : ugydj
	{
		/// <summary>
		/// One shared instance per data type and name, keyed as "dataType/name"; created and
		/// registered only when the lookup misses.
		/// </summary>
		static public ExtendedProperty GetOrCreate(string name, string dataType)
		{
			// look it up
			ExtendedProperty prop = igtto.afuul<ExtendedProperty>(dataType + "/" + name);
			if (prop == null)
			{
				// not found: create a new entry
				prop = new ExtendedProperty(name, dataType);
				igtto.fzwoy(prop);
			}

			return prop;
		}

		public ExtendedProperty(string name, string dataType)
			: base(name, dataType)
		{
		}

		public void WriteFieldUri(System.Xml.XmlWriter w, hvosn params_)
		{
			if (udodl != null)
			{
				w.WriteStartElement(ywwfn.wtylz(azrfd), udodl, azrfd);
			}

			uuqxi.ymadl(w, params_.ytltb,
				"Format", "http://schemas.microsoft.com/exchange/services/2006/types", ifqnb.xlvfi);

			// Mirrors the opening check so the start and end elements stay paired.
			if (udodl != null)
			{
				w.WriteEndElement(); // ExtendedFieldURI
			}
		}

	}
}
