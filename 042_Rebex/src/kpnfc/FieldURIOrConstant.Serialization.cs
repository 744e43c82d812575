/*
 * Reads a calyi value whose content is one of four alternatives: a Constant or one of three
 * field-URI forms. Whichever is found is stored in the single cdwcn member. Each case fetches the
 * matching serializer by element name, lets it read the child subtree, then calls rntqx with that
 * name.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class FieldUriOrConstantSerializer :nsmec<calyi>
	 {
		private cpybu constantSerializer;
		private urtxb extendedFieldUriSerializer;
		private yppmj indexedFieldUriSerializer;
		private hdlgh otherSerializer;
		private lhvvt fieldUriSerializer;


		public static FieldUriOrConstantSerializer GetSerializer(string elementName)
		{
			FieldUriOrConstantSerializer instance = uncxx.nswpx<FieldUriOrConstantSerializer>(elementName);
			if (instance == null)
			{
				instance = new FieldUriOrConstantSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public FieldUriOrConstantSerializer(string elementName) : base(elementName)
		{
		}

		public override void gnaiz(System.Xml.XmlReader reader, calyi target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// There is no default branch, so names other than the four below are skipped
					// without error. If several alternatives appear, cdwcn keeps the last; for
					// example, Constant followed by FieldURI leaves the FieldURI result.
					switch (reader.LocalName)
					{
						case "Constant":
							constantSerializer = cpybu.yyarr("Constant");
							target.cdwcn = constantSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "Constant");
							break;
						case "ExtendedFieldURI":
							extendedFieldUriSerializer = urtxb.vioja("ExtendedFieldURI");
							target.cdwcn = extendedFieldUriSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "ExtendedFieldURI");
							break;
						case "IndexedFieldURI":
							indexedFieldUriSerializer = yppmj.lbjyt("IndexedFieldURI");
							target.cdwcn = indexedFieldUriSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "IndexedFieldURI");
							break;
						case "FieldURI":
							fieldUriSerializer = lhvvt.zlgsn("FieldURI");
							target.cdwcn = fieldUriSerializer.ylvsb(reader.ReadSubtree());
							rntqx(reader, "FieldURI");
							break;
					}
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

}
