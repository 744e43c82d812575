/*
 * Fills a pwnak from XML by passing every element and attribute to the rppgk parser made in the
 * constructor. saieo returns a parser per element name, reused through kyvmi.
 */
using System.Xml;

namespace kdbmv
{
	internal class rqakk : wmkpm<pwnak>
	{
		#region Meta

		/// <summary>
		/// Builds and registers an rqakk only when kyvmi returns null for elementName.
		/// </summary>
		public static rqakk saieo (string elementName)
		{
			rqakk b = kyvmi.pzgoh<rqakk> (elementName);
			if (b == null) {
				b = new rqakk (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public rqakk (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, pwnak target)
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
