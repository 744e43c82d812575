/*
 * Reads an nkmyr object by passing every element or attribute node to the yeaqg method of a zejen
 * serializer, which does all the parsing. This class only drives the loop over the nodes.
 */
using Rebex.IO.Compression;
using System;
using System.Xml;

namespace kpnfc
{
	internal class SetFolderPermissionsOrConstantSerializer :nsmec<nkmyr>
	 {
		private zejen permissionsSerializer;


		public static SetFolderPermissionsOrConstantSerializer GetSerializer(string elementName)
		{
			SetFolderPermissionsOrConstantSerializer instance = uncxx.nswpx<SetFolderPermissionsOrConstantSerializer>(elementName);
			if (instance == null)
			{
				instance = new SetFolderPermissionsOrConstantSerializer(elementName);
				uncxx.zqdne(instance);
			}
			return instance;
		}
		public SetFolderPermissionsOrConstantSerializer(string elementName) : base(elementName)
		{
			// The zejen reader is fetched once with a null name and used for all later reads on
			// this instance.
			permissionsSerializer = zejen.irspz(null);
		}

		public override void gnaiz(System.Xml.XmlReader reader, nkmyr target)
		{
			if (kktvj(reader)) iirtp(reader);
			do
			{
				if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
				{
					this.permissionsSerializer.yeaqg(reader, target);
				}
				if (dokxl) iirtp(reader);
			}
			while (jrejo(reader));
		}
	}

}
