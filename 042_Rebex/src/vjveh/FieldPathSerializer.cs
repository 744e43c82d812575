/*
 * Writes a field path as XML by picking one of three nested serializers from the exact runtime
 * type of value.vvtga, optionally inside a wrapper element named by the inherited vbxzq and gfbnp.
 * GetOrCreate shares instances through the wlgps cache.
 */
using System.Xml;

namespace vjveh
{
	internal class FieldPathSerializer : ifhrs
	{
		public FieldPathSerializer(string name, string ns) : base(name, ns)
		{
		}

		public static FieldPathSerializer GetOrCreate(string name, string ns)
		{
			// The cache key joins namespace and name with a slash, so ns "urn:t" and name "Path"
			// give "urn:t/Path". On a miss, a new instance is created and registered under that
			// key.
			FieldPathSerializer serializer = wlgps.hlbvw<FieldPathSerializer>(ns + "/" + name);
			if (serializer == null)
			{
				serializer = new FieldPathSerializer(name, ns);
				wlgps.mmgoq(serializer);
			}
			return serializer;
		}

		public void Write(XmlWriter xmlWriter, djjcr value)
		{
			// The wrapper is written only when vbxzq is non-null. The end element below uses the
			// same test, so the start and end tags stay paired.
			if (this.vbxzq != null)
			{
				xmlWriter.WriteStartElement(scopt.vkhjc(this.gfbnp), this.vbxzq, this.gfbnp);
			}
			if (value.vvtga != null)
			{
				// GetType equality matches these exact types only, not subclasses. A value of any
				// other type writes nothing inside the wrapper.
				if (value.vvtga.GetType() == typeof(qbbkk))
				{
					this.indexedFieldSerializer = jqsns.turcm("IndexedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.indexedFieldSerializer.hucwz(xmlWriter, (qbbkk)(object)value.vvtga);
				}
				if (value.vvtga.GetType() == typeof(lmpih))
				{
					this.extendedFieldSerializer = fdgvx.rxqea("ExtendedFieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.extendedFieldSerializer.hucwz(xmlWriter, (lmpih)(object)value.vvtga);
				}
				if (value.vvtga.GetType() == typeof(uthdf))
				{
					this.fieldSerializer = zulww.xmzgp("FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types");
					this.fieldSerializer.hucwz(xmlWriter, (uthdf)(object)value.vvtga);
				}
			}
			if (this.vbxzq != null)
			{
				xmlWriter.WriteEndElement();
			}
		}

		private jqsns indexedFieldSerializer;

		private fdgvx extendedFieldSerializer;

		private zulww fieldSerializer;
	}
}
