/*
 * Moves an XmlReader through its nodes with the base class's nsrgi, gynos, owbsg and kyrlt
 * members, without reading node values or storing anything.
 */
using System.Xml;

namespace kdtpl
{
	internal class peroi : vungg
	{
		/// <summary>
		/// Uses the same lookup-or-create pattern as the other readers, keyed by element name.
		/// </summary>
		public static peroi tbifv(string elementName)
		{
			peroi instance = odbdk.avrui<peroi>(elementName);
			if (instance == null)
			{
				instance = new peroi(elementName);
				odbdk.exfmn(instance);
			}
			return instance;
		}
		public peroi(string elementName) : base(elementName) { }

		public void lacxe(XmlReader reader, rqqqq r)
		{
			if (nsrgi(reader)) gynos(reader);
			do
			{
				if (owbsg) gynos(reader);
			}
			while (kyrlt(reader));
		}
	}
}
