/*
 * Writes a glojv as an optional wrapper holding one folder identifier from ligbk. The runtime type
 * of ligbk selects FolderId (objhy), AddressListId (etwrf) or DistinguishedFolderId (bniss).
 */
namespace alvodor
{
	using System.Xml;
	using System.Diagnostics.CodeAnalysis;

	internal class wpust : nchqh<glojv>
	{
		private objhy folderIdSerializer;
		private etwrf addressListIdSerializer;
		private bniss distinguishedFolderIdSerializer;

		static public wpust zxgep(string name, string ns)
		{
			wpust singleton = cilai.uohqr<wpust>(ns + "/" + name);
			if (singleton == null)
			{
				singleton = new wpust(name, ns);
				cilai.mmgtf(singleton);
			}
			return singleton;
		}

		public wpust(string name, string ns) : base(name, ns)
		{
		}

		public override void jsriw(XmlWriter writer, glojv value)
		{
			if (uhbjz != null)
				writer.WriteStartElement(ugqqb.kaynr(tjnea), uhbjz, tjnea);

			// A null ligbk writes only the wrapper, or nothing at all when uhbjz is also null.
			if (value.ligbk != null)
			{
				// These are exact GetType tests, and a runtime type equals at most one of jjddm,
				// dhtpw and ewkjg, so at most one identifier is written. A subclass or any other
				// type writes none.
				if(value.ligbk.GetType() == typeof(jjddm))
				{
					folderIdSerializer = objhy.vinwc("FolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					folderIdSerializer.jsriw(writer, (jjddm)value.ligbk);
				}
				if(value.ligbk.GetType() == typeof(dhtpw))
				{
					addressListIdSerializer = etwrf.gdyfo("AddressListId", "http://schemas.microsoft.com/exchange/services/2006/types");
					addressListIdSerializer.jsriw(writer, (dhtpw)value.ligbk);
				}
				if(value.ligbk.GetType() == typeof(ewkjg))
				{
					distinguishedFolderIdSerializer = bniss.pucrm("DistinguishedFolderId", "http://schemas.microsoft.com/exchange/services/2006/types");
					distinguishedFolderIdSerializer.jsriw(writer, (ewkjg)value.ligbk);
				}

			}

			if (uhbjz != null)
				writer.WriteEndElement();

		}
	}
}
