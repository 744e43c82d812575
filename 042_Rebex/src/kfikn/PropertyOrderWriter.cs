/*
 * Writes the dlcem member of an nuwlt value as one of three field URI elements, picked by its
 * runtime type, inside an optional wrapper named by kuzhv.
 */
namespace kfikn;

internal class PropertyOrderWriter : jijhb
{
	private pindw indexedFieldWriter;

	private igszc extendedFieldWriter;

	private pjmmm fieldWriter;

	public static PropertyOrderWriter GetOrCreate(string localName, string namespaceUri)
	{
		// The lookup key joins namespace and local name, so ("FieldOrder", "urn:x") looks up
		// "urn:x/FieldOrder".
		PropertyOrderWriter instance = pdlki.ackyd<PropertyOrderWriter>(namespaceUri + "/" + localName);
		if (instance == null)
		{
			instance = new PropertyOrderWriter(localName, namespaceUri);
			pdlki.khlbe(instance);
		}
		return instance;
	}

	public PropertyOrderWriter(string localName, string namespaceUri)
		: base(localName, namespaceUri)
	{
	}

	public void Write(System.Xml.XmlWriter writer, nuwlt value)
	{
		if (kuzhv != null)
		{
			writer.WriteStartElement(rhoog.lmsqn(qfryj), kuzhv, qfryj);
		}
		if (value.dlcem != null)
		{
			// Types are compared exactly, so a subclass matches no branch, and a null or unmatched
			// dlcem leaves the wrapper, if any, empty.
			if (value.dlcem.GetType() == typeof(ngouq))
			{
				indexedFieldWriter = pindw.tcolh("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
				indexedFieldWriter.wxrmv(writer, (ngouq)(object)value.dlcem);
			}
			if (value.dlcem.GetType() == typeof(lkkjg))
			{
				extendedFieldWriter = igszc.uosyc("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
				extendedFieldWriter.wxrmv(writer, (lkkjg)(object)value.dlcem);
			}
			if (value.dlcem.GetType() == typeof(kkcdm))
			{
				fieldWriter = pjmmm.bdulv("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
				fieldWriter.wxrmv(writer, (kkcdm)(object)value.dlcem);
			}
		}
		if (kuzhv != null)
		{
			writer.WriteEndElement();
		}
	}
}
