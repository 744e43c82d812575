namespace evzpv
{
	using System.Xml;

	/// <summary>
	/// Represents an empty XML element identified by its name and namespace.
	/// </summary>
	internal class piccv : avhgl
	{
		public static piccv cpixz(string nameSpace, string name)
		{
			// Key is name, slash, namespace, giving one shared instance per pair.
			piccv item = egbnz.viroq<piccv>(name + "/" + nameSpace);

			// create if doesn't exist
			if (item == null)
			{
				item = new piccv(nameSpace, name);
				egbnz.vlypd(item);
			}

			return item;
		}

		public piccv(string nameSpace, string name) : base (nameSpace, name)
		{
		}

		/// <summary>
		/// Writes an empty tag, or nothing when ykhgb is null.
		/// </summary>
		public void qfvxu(XmlWriter wtr, egcol cmd)
		{
			// don't write null element
			if (ykhgb != null)
			{
				// write start element
				wtr.WriteStartElement(aiopk.acuwn(sgerm), ykhgb, sgerm);
			}

			// don't write null element
			if (ykhgb != null)
			{
				// write end element
				wtr.WriteEndElement();
			}
		}
	}
}
