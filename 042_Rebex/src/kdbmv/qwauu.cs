/*
 * Fills a loxxt from XML by delegating every element and attribute to the rppgk parser created in
 * the constructor. nsytz returns the parser kyvmi holds for an element name, or builds and
 * registers one.
 */
using System.Xml;

namespace kdbmv
{
	internal class qwauu : wmkpm<loxxt>
	{
		#region Meta

		/// <summary>
		/// Creates and registers a qwauu with kyvmi only when the lookup returns null.
		/// </summary>
		public static qwauu nsytz (string elementName)
		{
			qwauu b = kyvmi.pzgoh<qwauu> (elementName);
			if (b == null) {
				b = new qwauu (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public qwauu (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, loxxt target)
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
