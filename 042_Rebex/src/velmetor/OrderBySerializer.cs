using System.Xml;

namespace velmetor {
  class OrderBySerializer : dlwxu {
    /// <summary>
    /// Returns the cached instance, creating and registering it if it doesn't exist yet.
    /// </summary>
    public static OrderBySerializer GetInstance(string name, string parentKey) {
      // The lookup key joins parent key and name with a slash, so the same name under different
      // parents gets its own instance.
      OrderBySerializer result = hergk.lholb<OrderBySerializer>(parentKey + "/" + name);

      if (result == null) {
        result = new OrderBySerializer(name, parentKey);
        hergk.sxqhc(result);
      }

      return result;
    }

    /// <summary>
    /// Constructs the serializer for the given element name and parent key.
    /// </summary>
    public OrderBySerializer(string name, string parentKey)
      : base(name, parentKey) {
    }

    public void Write(XmlWriter writer, sjehz value) {
      // The wrapper element is optional. Without it, the order is written straight into the
      // caller's open element, and the closing check below must mirror this one.
      if (ofnbb != null) {
        writer.WriteStartElement(cddju.spjdj(ymwqn), ofnbb, ymwqn);
      }
      fqxmv.iknpe(
        writer,
        value.tmauk,
        "Order",
        "http://schemas.microsoft.com/exchange/services/2006/types",
        cqwxd.afjsd
      );

      if (ofnbb != null) {
        writer.WriteEndElement();
      }
    }
  }
}
