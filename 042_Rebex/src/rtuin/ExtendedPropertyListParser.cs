/*
 * Collects ExtendedProperty elements into the jraxh array cvsdz of a woruy, parsing each one's
 * subtree with an ExtendedPropertyParser. Items already in cvsdz are kept and new ones follow them
 * in document order; other nodes are passed over.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using Rebex;
using Rebex.Net.Ews;

namespace rtuin
{
	internal class ExtendedPropertyListParser : dlzjm<woruy>
	{
		#region constructors and factories

		public static ExtendedPropertyListParser GetInstance(string elementName)
		{
			var instance = tjugs.dcvcu<ExtendedPropertyListParser>(elementName);
			if (instance == null)
			{
				instance = new ExtendedPropertyListParser(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}


		public ExtendedPropertyListParser(string elementName) : base(elementName)
		{
		}

		#endregion

		#region methods

		private ExtendedPropertyParser propertyParser;
		public override void pnnag(XmlReader reader, woruy value)
		{
			if (lbfyj(reader)) kauyc(reader);
			
			List<jraxh> items;
			// The existing array is copied into a list so that a second call appends instead of
			// replacing. With no ExtendedProperty elements, cvsdz ends up as an empty array or an
			// unchanged copy.
			if (value.cvsdz == null) items = new List<jraxh>();
			else items = new List<jraxh>(value.cvsdz);
			do
			{
				if (reader.NodeType == XmlNodeType.Element ||
					reader.NodeType == XmlNodeType.Attribute)
				{
					String localName;
					if ((localName = (reader.LocalName as String)) != null)
					{
						if (localName == "ExtendedProperty")
						{
							propertyParser = ExtendedPropertyParser.GetInstance("ExtendedProperty");
							items.Add(propertyParser.wfwje(reader.ReadSubtree()));
							bhzob(reader, "ExtendedProperty");
						}
					}
				}
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
			value.cvsdz = items.ToArray();
		}
		#endregion
	}
}
