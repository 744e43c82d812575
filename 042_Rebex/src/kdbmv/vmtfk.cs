/*
 * Fills an mevjy from XML by handing every element and attribute node to the rppgk parser built in
 * the constructor. snmdu returns the parser kyvmi stores for an element name, or creates and
 * registers one.
 */
using System.Xml;

namespace kdbmv
{
	internal class vmtfk : wmkpm<mevjy>
	{
		#region Meta

		/// <summary>
		/// Creates and registers a vmtfk with kyvmi only when no parser is found under elementName.
		/// </summary>
		public static vmtfk snmdu (string elementName)
		{
			vmtfk b = kyvmi.pzgoh<vmtfk> (elementName);
			if (b == null) {
				b = new vmtfk (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public vmtfk (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, mevjy target)
		{
			if (jxunj (reader))
				yvdwq (reader);

			// itteration
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					// abstract type
					baseTypeParser.wxkqc (reader, target);
				}

				if (yqwke) {
					yvdwq (reader);
				}
			} while (mnarx (reader));
		}
		#endregion Virtual Methods

		#endregion V-Methods

		#region Fields

		private rppgk baseTypeParser;
		#endregion Fields
	}
}
