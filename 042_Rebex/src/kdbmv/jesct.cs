/*
 * Fills a cziwy from XML by collecting the Action children of Actions into a bvsav array. It
 * passes every other name to the rppgk parser made in the constructor. ixddl returns the parser
 * kyvmi holds for an element name, or creates and registers one.
 */
using System.Xml;
using System.Collections.Generic;

namespace kdbmv
{
	internal class jesct : wmkpm<cziwy>
	{
		#region Meta

		public static jesct ixddl (string elementName)
		{
			jesct b = kyvmi.pzgoh<jesct> (elementName);
			if (b == null) {
				b = new jesct (elementName);
				kyvmi.dzxae (b);
			}
			return b;
		}

		#endregion Meta

		#region Constructor

		public jesct (string elementName) : base (elementName)
		{
			baseTypeParser = rppgk.gsdkd (null);
		}
		#endregion Constructor

		#region V-Methods

		#region Virtual Methods

		public override void acrsd (System.Xml.XmlReader reader, cziwy target)
		{
			if (jxunj (reader))
				yvdwq (reader);

			// itteration
			do {
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) {
					if (reader.LocalName == "Actions") {
						System.Xml.XmlReader subReader = reader.ReadSubtree ();
						// Action children are parsed one by one through obxgh. Other child names
						// are skipped, and an Actions with no Action yields an empty array rather
						// than null.
						List<bvsav> elements = new List<bvsav> ();

						while (biwiw (subReader)) {
							if (reader.NodeType == XmlNodeType.Element) {
								if (subReader.LocalName == "Action") {
									actionParser = obxgh.rzbhd ("Action");
									elements.Add (actionParser.weocm (subReader.ReadSubtree ()));
									fwmup (reader, "Action");
								}
							}

							yvdwq (subReader);
						}

						target.sexkf = elements.ToArray ();

					} else {
						// Every name other than Actions, attributes included, is handled by the
						// rppgk parser.
						baseTypeParser.wxkqc (reader, target);
					}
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
		private obxgh actionParser;
		#endregion Fields
	}
}
