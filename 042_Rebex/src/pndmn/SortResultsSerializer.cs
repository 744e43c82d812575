/*
 * Writes a wmifu's sort field as one of three field-URI elements, chosen by the runtime type of
 * ulltj, optionally inside a wrapper element. Instances are shared per ns + "/" + name key through
 * GetInstance.
 */
using System.Xml;

namespace pndmn
{
	/// <summary>
	/// ews.SortResults
	/// </summary>
	internal class SortResultsSerializer : fpmpq
	{
		private ktupl indexedFieldUriSerializer;

		private ntzfe extendedFieldUriSerializer;

		private rttwe fieldUriSerializer;

		public static SortResultsSerializer GetInstance(string name, string ns)
		{
			SortResultsSerializer serializer = kelvn.aocue<SortResultsSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new SortResultsSerializer(name, ns);
				kelvn.oxhkp(serializer);
			}
			return serializer;
		}

		public SortResultsSerializer(string name, string ns) : base(name, ns)
		{
		}

		public void Write(XmlWriter writer, wmifu value)
		{
			if (iejdl != null)
			{
				writer.WriteStartElement(cvjkz.wwnjj(rrfkv), iejdl, rrfkv);
			}
			// A null ulltj produces only the wrapper element, or nothing at all when iejdl is
			// null.
			if (value.ulltj != null)
			{
				// The check compares exact types, so a subclass of these three types, or any other
				// type, writes no field element.
				if (value.ulltj.GetType() == typeof(ngyas))
				{
					// The helper serializer is fetched again on each call and stored in the field,
					// replacing the previous one.
					indexedFieldUriSerializer = ktupl.roiax("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					indexedFieldUriSerializer.ucmdp(writer, (ngyas)(object)value.ulltj);
				}
				if (value.ulltj.GetType() == typeof(wltvm))
				{
					extendedFieldUriSerializer = ntzfe.zpxdk("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					extendedFieldUriSerializer.ucmdp(writer, (wltvm)(object)value.ulltj);
				}
				if (value.ulltj.GetType() == typeof(lkvvo))
				{
					fieldUriSerializer = rttwe.xdcoo("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					fieldUriSerializer.ucmdp(writer, (lkvvo)(object)value.ulltj);
				}
			}
			if (iejdl != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
