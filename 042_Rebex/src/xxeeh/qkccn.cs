/*
 * Reads an XML element into a cnutn target. The String children of Properties are collected as
 * text into uxiyy, Identity text goes to viliv, and other elements or attributes fall through to
 * the szlxy serializer. gdlih returns the instance ishkr holds for the element name, creating and
 * registering one if none is found.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace xxeeh
{
	internal class qkccn : qcrqy<cnutn>
	{
		#region Variables

		private szlxy baseSerializer;
		#endregion



		#region Constructors

		public static qkccn gdlih(string elementName)
		{
			qkccn serializer = ishkr.iscur<qkccn>(elementName);
			if (serializer == null)
			{
				serializer = new qkccn(elementName);
				ishkr.tznpd(serializer);
			}
			return serializer;
		}

		public qkccn(string elementName) : base(elementName)
		{
			baseSerializer = szlxy.lyuhc(null);
		}

		#endregion
		#region Serialization

		public override void mtkvd(XmlReader r, cnutn target)
		{
			bool advance = gzoxv(r);
			if (advance)
				mpjoc(r);

			do
			{
				if (r.NodeType == XmlNodeType.Element || r.NodeType == XmlNodeType.Attribute)
					switch (r.LocalName)
					{
						case "Properties":
							XmlReader subtree = r.ReadSubtree();
							List<string> stringBuffer = new List<string>();
							while (qrwkp(subtree))
							{
								if (r.NodeType == XmlNodeType.Element)
									switch (subtree.LocalName)
									{
										case "String":
											// Read moves onto the String element's child node, so
											// <String>Subject</String> adds Subject to the list.
											subtree.Read();
											var text = subtree.Value;
											stringBuffer.Add(text);
											break;
									}

								mpjoc(subtree);
							}
							// Strings keep document order. A Properties element with no String
							// children gives uxiyy an empty array.
							target.uxiyy = stringBuffer.ToArray();
							break;

						case "Identity":
							// An empty Identity leaves viliv unassigned; otherwise the next node's
							// Value is stored.
							if (r.IsEmptyElement)
								break;

							r.Read();
							string identity = r.Value;
							target.viliv = identity;

							break;

						default:
							baseSerializer.frfzl(r, target);
							break;
					}

				if (nkzhl)
					mpjoc(r);
			}
			while (tlkha(r));
		}

		#endregion
	}
}
