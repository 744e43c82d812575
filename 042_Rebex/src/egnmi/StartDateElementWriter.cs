/*
 * Writes a StartDate XML value, optionally wrapped in an outer element, and reuses one cached
 * writer per version and type name.
 */
namespace egnmi
{
	class StartDateElementWriter : jmdco
	{
		public static StartDateElementWriter GetOrCreate(string typeName, string version)
		{
			// The cache key joins version and type name, so "2" and "T" give "2/T".
			var result = hjmdz.rpvya<StartDateElementWriter>(version + "/" + typeName);
			if (result == null)
			{
				result = new StartDateElementWriter(typeName, version);
				hjmdz.vejmt(result);
			}

			return result;
		}

		public StartDateElementWriter(string typeName, string version)
			: base(typeName, version)
		{
		}

		public void Write(System.Xml.XmlWriter writer, dngse witem)
		{
			// The wrapper opens only when qxrnk is set, and the matching check below closes it.
			if (qxrnk != null)
				writer.WriteStartElement(pbqyj.cezvz(mrlut), qxrnk, mrlut);
			swkab.mwsin(writer, witem.gcpdy, "StartDate", "http://schemas.microsoft.com/exchange/services/2006/types", eeunf.elmxc);
			if (qxrnk != null)
				writer.WriteEndElement();
		}
	}
}
