/*
 * Writes a field path as XML, choosing one child element (IndexedFieldURI, ExtendedFieldURI or
 * FieldURI in the Exchange types namespace) by the exact runtime type of the element's wmfjw
 * value. The child is optionally placed inside a wrapper element. GetOrCreate returns a cached
 * instance from nmyjr, keyed by name + "/" + type, and creates and registers one only on a miss.
 */
using System.Xml;

namespace bbxbl
{
	internal class FieldPathSerializer : kiewt
	{
		private rbcgx indexedFieldSerializer;

		private ypmeh extendedFieldSerializer;

		private rgekm fieldSerializer;

		public static FieldPathSerializer GetOrCreate(string type, string name)
		{
			var serializer = nmyjr.mkpmo<FieldPathSerializer>(name + "/" + type);
			if (serializer == null)
			{
				// The arguments are passed in the order they were received, with type first.
				serializer = new FieldPathSerializer(type, name);
				nmyjr.gzikk(serializer);
			}
			return serializer;
		}
		
		public FieldPathSerializer(string name, string defNs) : base(name, defNs) { }

		public void Write(XmlWriter writer, qtyti element)
		{
			// The wrapper is written only when audfx is set; otherwise the child goes straight
			// into the writer's current element.
			if (this.audfx != null)
			{
				writer.WriteStartElement(qzghv.zawau(this.xblkb), this.audfx, this.xblkb);
			}

			// When wmfjw is null, only the wrapper (if any) is written, and it is empty.
			if (element.wmfjw != null)
			{
				// The comparison is an exact type match, so a subclass of these types matches no
				// branch and writes nothing.
				if (element.wmfjw.GetType() == typeof(nhadl))
				{
					// The serializer is fetched again on each call, and the field keeps only the
					// latest one.
					this.indexedFieldSerializer = rbcgx.yfxgu("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldSerializer.tikax(writer, (nhadl)(object) element.wmfjw);
				}
				if (element.wmfjw.GetType() == typeof(gvuwy))
				{
					this.extendedFieldSerializer = ypmeh.okeqy("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldSerializer.tikax(writer, (gvuwy)(object) element.wmfjw);
				}
				if (element.wmfjw.GetType() == typeof(ubogz))
				{
					this.fieldSerializer = rgekm.hqwzv("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldSerializer.tikax(writer, (ubogz)(object) element.wmfjw);
				}
			}

			// This repeats the start check, so the end tag always pairs with the wrapper.
			if (this.audfx != null)
			{
				writer.WriteEndElement();
			}
		}
	}
}
