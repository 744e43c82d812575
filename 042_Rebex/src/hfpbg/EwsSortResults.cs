/*
 * Serializes a sort specification to XML as an optional wrapper element around a field reference,
 * with the exact runtime type of that reference choosing the serializer. GetInstance reuses an
 * instance found by schema and element name, or creates one and passes it to hnyek.oowzj.
 */
using System.Xml;

namespace hfpbg
{
	/// <summary>
	/// Specifies sort by property and sort order
	/// </summary>
	internal class EwsSortResults : brpds
	{
		/// <summary>
		/// These three fields are reassigned on each Write whose field type matches, so they hold
		/// the last serializer used.
		/// </summary>
		private kbxts indexedFieldUri;

		private uxgqy extendedFieldUri;

		private jhldh fieldUri;

		public static EwsSortResults GetInstance(string elementName, string schema)
		{
			EwsSortResults ewsSortResults = hnyek.wtspy<EwsSortResults>(schema + "/" + elementName);
			if (ewsSortResults == null)
			{
				ewsSortResults = new EwsSortResults(elementName, schema);
				hnyek.oowzj(ewsSortResults);
			}
			return ewsSortResults;
		}

		/// <summary>
		/// Specifies sortby property and sort order
		/// </summary>
		public EwsSortResults(string elementName, string schema)
			: base(elementName, schema)
		{
		}

		/// <summary>
		/// Writes <see cref="EwsSortResults" /> instance
		/// </summary>
		public void Write(XmlWriter wr, sclty p)
		{
			if (null != hjojw)
			{
				wr.WriteStartElement(ymrjy.ytyfg(xtbzo), hjojw, xtbzo);
			}
			if (p.mbwtt != null)
			{
				// The checks use exact type equality, so a subclass of these types matches none of
				// them and nothing is written between the wrapper tags.
				if (p.mbwtt.GetType() == typeof(byxov))
				{
					indexedFieldUri = kbxts.ykcml("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					// Casting through object lets this compile whatever the static type of mbwtt
					// is.
					indexedFieldUri.wtgzv(wr, (byxov)(object)p.mbwtt);
				}
				if (p.mbwtt.GetType() == typeof(ygwzj))
				{
					extendedFieldUri = uxgqy.wxkcj("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUri.wtgzv(wr, (ygwzj)(object)p.mbwtt);
				}
				if (object.ReferenceEquals(p.mbwtt.GetType(), typeof(yetdr)))
				{
					fieldUri = jhldh.uljez("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUri.wtgzv(wr, (yetdr)(object)p.mbwtt);
				}
			}
			if (null != hjojw)
			{
				wr.WriteEndElement();
			}
		}
	}
}
