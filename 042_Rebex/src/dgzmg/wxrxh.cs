using System.Xml;

namespace dgzmg
{
	/// <summary>
	/// Singleton which represents a casing for symbol being written.
	/// </summary>
	internal class wxrxh : bhfpd
	{
		/// <summary>
		/// Gets or creates a singleton for symbol with a given local name and namespace URI.
		/// </summary>
		public static wxrxh ephgt(string name, string ns)
		{
			// create a unique string as key
			string key = ns + "/" + name;

			// create a new symble if it does not already exist
			wxrxh symbol = vkteg.djsig<wxrxh>(key);
			// Null means no instance exists yet for this key, so one is created and passed to
			// vkteg.
			if (symbol == null)
			{
				symbol = new wxrxh(name, ns);
				vkteg.sptxd(symbol);
			}

			return symbol;
		}

		/// <summary>
		/// Constructor for symbol instance.
		/// </summary>
		public wxrxh(string name, string ns)
			: base(name, ns)
		{
		}

		/// <summary>
		/// Writes this symbol to the passed XmlWriter.
		/// </summary>
		public void qchdr(XmlWriter wtr, woupg ctx)
		{
			if (this.nechu != null)
				wtr.WriteStartElement(rgybc.riyet(this.deuaw), this.nechu, this.deuaw);
			// Same check as the start, so tags stay balanced: a null nechu writes nothing,
			// otherwise an empty element.
			if (this.nechu != null) wtr.WriteEndElement();
		}
	}
}
