/*
 * Gathers the text of each Value element into the string array msnue of a cpwwn, appending to any
 * strings already there, in document order.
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
	internal class ExtendedPropertyValuesParser : dlzjm<cpwwn>
	{
		#region constructors and factories

		public static ExtendedPropertyValuesParser GetInstance(string elementName)
		{
			var instance = tjugs.dcvcu<ExtendedPropertyValuesParser>(elementName);
			if (instance == null)
			{
				instance = new ExtendedPropertyValuesParser(elementName);
				tjugs.bxkbt(instance);
			}
			return instance;
		}


		public ExtendedPropertyValuesParser(string elementName) : base(elementName)
		{
		}

		#endregion

		#region methods

		public override void pnnag(XmlReader reader, cpwwn value)
		{
			if (lbfyj(reader)) kauyc(reader);

			List<string> items;
			// Copying the old array keeps earlier values. For example, if msnue is ["a"] and the
			// input holds Value elements "b" and an empty one, the result is ["a", "b", ""].
			// Duplicates are kept.
			if (value.msnue == null) items = new List<string>();
			else items = new List<string>(value.msnue);
			do
			{
				if (reader.NodeType == XmlNodeType.Element ||
					reader.NodeType == XmlNodeType.Attribute)
				{
					String text, localName;
					if ((localName = (reader.LocalName as String)) != null)
					{
						if (localName == "Value") {
							// An empty Value element adds an empty string; Read moves onto the
							// text node only of a non-empty element.
							text = string.Empty;
							if (!reader.IsEmptyElement) {
								reader.Read();
								text = reader.Value;
							}
							items.Add(text);
							}
					}
				}
				if (tmjpg) kauyc(reader);
			} while (xjgse(reader));
			// With no Value elements, msnue becomes an empty array or an unchanged copy, never
			// null.
			value.msnue = items.ToArray();
		}
		#endregion
	}
}
