/*
 * Reads the field-path part that several request objects share. ReadContent looks at each element
 * or attribute node and parses the four path forms with their own serializers. Any other name goes
 * to the zruaz serializer built in the constructor. This class has no gnaiz override; the folder
 * and name serializers call ReadContent directly with their own targets.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class FieldPathSerializer :viayl
	 {
		private zruaz baseSerializer;
		private lhvvt fieldUriSerializer;
		private yppmj indexedFieldUriSerializer;
		private urtxb extendedFieldUriSerializer;
		private FieldUriOrConstantSerializer fieldUriOrConstantSerializer;


		public static FieldPathSerializer GetSerializer(string elementName)
		{
			FieldPathSerializer instance = uncxx.nswpx<FieldPathSerializer>(elementName);
			if (instance == null)
			{
				instance = new FieldPathSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public FieldPathSerializer(string elementName) : base(elementName)
		{
			// Fetched once through zruaz.xfnuu with a null name and reused for every node the
			// switch below does not match.
			baseSerializer = zruaz.xfnuu(null);
		}

		public void ReadContent(System.Xml.XmlReader reader, randg target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					switch (reader.LocalName)
					{
						case "FieldURI":
							fieldUriSerializer = lhvvt.zlgsn("FieldURI");
							// FieldURI, IndexedFieldURI and ExtendedFieldURI all write bqmea, so
							// if more than one appears, the last one read wins. FieldURIOrConstant
							// goes to the separate hybee member instead.
							target.bqmea = fieldUriSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "FieldURI");
							break;
						case "IndexedFieldURI":
							indexedFieldUriSerializer = yppmj.lbjyt("IndexedFieldURI");
							target.bqmea = indexedFieldUriSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "IndexedFieldURI");
							break;
						case "ExtendedFieldURI":
							extendedFieldUriSerializer = urtxb.vioja("ExtendedFieldURI");
							target.bqmea = extendedFieldUriSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "ExtendedFieldURI");
							break;
						case "FieldURIOrConstant":
							fieldUriOrConstantSerializer = FieldUriOrConstantSerializer.GetSerializer("FieldURIOrConstant");
							target.hybee = fieldUriOrConstantSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "FieldURIOrConstant");
							break;
						default:
							this.baseSerializer.yxdrj(reader, target);
							break;
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

}
