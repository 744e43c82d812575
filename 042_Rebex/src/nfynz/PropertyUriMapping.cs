// C# - класс, который сопоставляет член с именем PropertyUri и пространством имен типов.
using System.Xml;

namespace nfynz;

// Класс, сопоставляющий член PropertyUri
internal class PropertyUriMapping : onomh
{
	/// <summary>
	/// These fields keep the helper last used by Serialize; each is assigned only when its branch
	/// runs.
	/// </summary>
	private ainhc indexedFieldMapping;
	private epzpy extendedFieldMapping;
	private oxvqm fieldMapping;

	public PropertyUriMapping(string elementName, string namespaceUri) : base(elementName, namespaceUri)
	{
	}

	// Головная функция для этого класса. Возвращает объект из кэша или создает новый.
	public static PropertyUriMapping GetInstance(string elementName, string namespaceUri)
	{
	    // Идентификатор сопоставления класса.
	    var key = $"{namespaceUri}/{elementName}";
	    // Попробуйте поиска в кэше какого-либо существующего объекта для этого класса.
        var mapping = ttmob.tflfg<PropertyUriMapping>(key);
        // Объект не найден. Создайте новый объект - экземпляр этого класса.
        if (mapping == null)
		{
            mapping= new PropertyUriMapping(elementName, namespaceUri);
            // Поместите в кэш.
            ttmob.xaxxz(mapping);
        }
        // Вернуть экземпляр этого класса сопоставления.
        return mapping;
	}

	// Функция сериализации.
	public void Serialize(XmlWriter writer, edxez value)
	{
		if (icqhm != null)
		{
			writer.WriteStartElement(avfvd.foffb(bryac), icqhm, bryac);
		}

		// A null iwyjr writes no field URI, leaving an empty enclosing element when icqhm is set.
		if (value.iwyjr != null)
		{
		    // Exact type match: a subclass of rrvoe, krxjs or nobex matches no branch and writes
		    // nothing.
		    if (value.iwyjr.GetType() == typeof(rrvoe))
		    {
		        indexedFieldMapping = ainhc.chxnl("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
		        indexedFieldMapping.ziqvn(writer, (rrvoe)(object)value.iwyjr);
			}

		    if (value.iwyjr.GetType() == typeof(krxjs))
		    {
		        extendedFieldMapping = epzpy.cbhnn("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
		        extendedFieldMapping.ziqvn(writer, (krxjs)(object)value.iwyjr);
			}

		    if (value.iwyjr.GetType() == typeof(nobex))
		    {
		        fieldMapping = oxvqm.npgff("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
		        fieldMapping.ziqvn(writer, (nobex)(object)value.iwyjr);
			}			
		}
		
		// Mirrors the opening check so start and end tags stay paired.
		if (icqhm != null)
		{
			writer.WriteEndElement();
		}
	}
}
