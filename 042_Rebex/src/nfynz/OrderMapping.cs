// C# - класс, который сопоставляет член с именем Order и пространством имен типов.
using System.Xml;

namespace nfynz;

// Класс, сопоставляющий член Order
internal class OrderMapping : onomh
{
    public OrderMapping(string elementName, string namespaceUri) : base(elementName, namespaceUri)
    {
    }

    // Головная функция для этого класса. Возвращает объект из кэша или создает новый.
    public static OrderMapping GetInstance(string elementName, string namespaceUri)
	{
	    // Идентификатор сопоставления класса.
	    var key = $"{namespaceUri}/{elementName}";
	    // Попробуйте поиска в кэше какого-либо существующего объекта для этого класса.
        var mapping = ttmob.tflfg<OrderMapping>(key);
        // Объект не найден. Создайте новый объект - экземпляр этого класса.
        if (mapping == null)
		{
            mapping= new OrderMapping(elementName, namespaceUri);
            // Поместите в кэш.
            ttmob.xaxxz(mapping);
        }
        // Вернуть экземпляр этого класса сопоставления.
        return mapping;
	}

	// Функция сериализации.
	public void Serialize(XmlWriter writer, dropu value)
	{
		if (icqhm != null)
		{
			// The enclosing element is written only when icqhm is set: local name icqhm, namespace
			// bryac.
			writer.WriteStartElement(avfvd.foffb(bryac), icqhm, bryac);
		}

		// Order always goes out in the EWS types namespace, whatever namespace this mapping was
		// created with.
		lblrn.qrrcl(writer, value.lhjvk, "Order", "http://schemas.microsoft.com/exchange/services/2006/types", jqyus.nojpm);

		// Same test as the opening check, so the end tag is written only when a start tag was.
		if (icqhm != null)
		{
			writer.WriteEndElement();
		}
	}
}
