/*
 * Writes a permission set: a Permissions list whose entries go through mtffs under the element
 * name Permission, then an UnknownEntries list of plain strings. Each list is skipped entirely
 * when its array is null.
 */
using System.Xml;
namespace rtuin
{
	internal class rxwem : fsdzc<ggqie>
	{
		private mtffs permissionSerializer;

		public static rxwem qnonm(string elementName, string xmlNamespace)
		{
			rxwem cached = wdrjs.pbdvx<rxwem>(xmlNamespace + "/" + elementName);
			rxwem result;
			if (cached != null)
			{
				result = cached;
			}
			else
			{
				result = new rxwem(elementName, xmlNamespace);
				wdrjs.qcusm(result);
			}
			return result;
		}

		public rxwem(string elementName, string xmlNamespace) : base(elementName, xmlNamespace)
		{
		}

		public override void yybsn(XmlWriter writer, ggqie value)
		{
			string localName = roqst;
			if (localName != null)
			{
				writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
			}
			if (value.ztddi != null)
			{
				// A non-null but empty array still produces an empty Permissions element; the
				// prefix t is hard-coded rather than taken from fkuaa.qwztb.
				writer.WriteStartElement("t", "Permissions", "http://schemas.microsoft.com/exchange/services/2006/types");
				xxfld[] array = value.ztddi;
				foreach (xxfld permission in array)
				{
					// Fetched once per entry through the factory, which only constructs a new
					// instance when pbdvx returns null.
					permissionSerializer = mtffs.blqsd("Permission", "http://schemas.microsoft.com/exchange/services/2006/types");
					permissionSerializer.yybsn(writer, permission);
				}
				writer.WriteEndElement();
			}
			if (value.kirtq != null)
			{
				writer.WriteStartElement("t", "UnknownEntries", "http://schemas.microsoft.com/exchange/services/2006/types");
				string[] array2 = value.kirtq;
				foreach (string entry in array2)
				{
					vjliv.vlxbk(writer, entry, "UnknownEntry", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
				}
				writer.WriteEndElement();
			}
			if (roqst != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
