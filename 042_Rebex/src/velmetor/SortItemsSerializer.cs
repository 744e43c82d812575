/*
 * Writes a sort item's field reference as XML. When ofnbb is set, the output is wrapped in an
 * element with that name in namespace ymwqn. The field is written by one of three serializers,
 * picked by the exact runtime type of jjsuf. Instances are cached under "parentKey/name" and
 * reused through GetInstance.
 */
using System.Xml;

namespace velmetor {
  class SortItemsSerializer : dlwxu {
    qidtl indexedFieldSerializer;
    nqsud extendedFieldSerializer;
    czqxg fieldSerializer;

    /// <summary>
    /// Returns the cached instance, creating and registering it if it doesn't exist yet.
    /// </summary>
    public static SortItemsSerializer GetInstance(string name, string parentKey) {
      // The cache key joins the two arguments with a slash, so name "SortOrder" under parentKey
      // "Find" is looked up as "Find/SortOrder".
      SortItemsSerializer result = hergk.lholb<SortItemsSerializer>(parentKey + "/" + name);

      if (result == null) {
        result = new SortItemsSerializer(name, parentKey);
        hergk.sxqhc(result);
      }

      return result;
    }
    /// <summary>
    /// Constructs the serializer for the given element name and parent key.
    /// </summary>
    public SortItemsSerializer(string name, string parentKey)
      : base(name, parentKey) {
    }

    public void Write(XmlWriter writer, bqaoi value) {
      if (ofnbb != null) {
        writer.WriteStartElement(cddju.spjdj(ymwqn), ofnbb, ymwqn);
      }
      if (value.jjsuf != null) {
        // These are exact type checks, so a subclass matches none of them; if jjsuf has another
        // type, only the wrapper element is written.
        if (value.jjsuf.GetType() == typeof(fkylf)) {
          indexedFieldSerializer = qidtl.sovau("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
          indexedFieldSerializer.nssgq(writer, (fkylf)(object)value.jjsuf);
        }
        if (value.jjsuf.GetType() == typeof(ylsjm)) {
          extendedFieldSerializer = nqsud.bnxxn("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
          extendedFieldSerializer.nssgq(writer, (ylsjm)(object)value.jjsuf);
        }
        if (value.jjsuf.GetType() == typeof(csdoq)) {
          fieldSerializer = czqxg.mxpxi("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
          fieldSerializer.nssgq(writer, (csdoq)(object)value.jjsuf);
        }
      }

      // This closes the wrapper only when one was opened above, so the start and end tags stay
      // balanced.
      if (ofnbb != null) {
        writer.WriteEndElement();
      }
    }
  }
}
