/*
 * Reads a txgiu object from XML by handing every element or attribute node to the
 * FieldPathSerializer fetched in the constructor, which fills the target's field-path members.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class CreateFolderSerializer :nsmec<txgiu>
	 {
		private FieldPathSerializer pathSerializer;


		public static CreateFolderSerializer GetSerializer(string elementName)
		{
			// The serializer is looked up by element name. When uncxx.nswpx returns null, a new
			// one is built and passed to uncxx.zqdne before being returned.
			CreateFolderSerializer instance = uncxx.nswpx<CreateFolderSerializer>(elementName);
			if (instance == null)
			{
				instance = new CreateFolderSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public CreateFolderSerializer(string elementName) : base(elementName)
		{
			pathSerializer = FieldPathSerializer.GetSerializer(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, txgiu target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					// The target is passed as randg, so txgiu must convert to that type. All
					// matching of element names happens inside ReadContent.
					this.pathSerializer.ReadContent(reader, target);
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

}
