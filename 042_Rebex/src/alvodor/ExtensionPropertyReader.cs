/*
 * Reads a vdibq target from XML. BaseShape text is converted through jlmml.qfjkd into mfesr.
 * AdditionalProperties is walked through a subtree reader that collects one xfunq per
 * ExtendedFieldURI child into the pjmgj array. Other names are ignored.
 */
using System;
namespace alvodor {
	internal class ExtensionPropertyReader : loqhh<vdibq> {
		private tvqub extendedFieldUriReader;

		public static ExtensionPropertyReader GetInstance(string name) {
			ExtensionPropertyReader instance = nddso.peips<ExtensionPropertyReader>(name);
			if (instance == null) {
				instance = new ExtensionPropertyReader(name);
				nddso.qovip(instance);
			}
			return instance;
		}

		public ExtensionPropertyReader(string name) : base(name) {
		}

		public override void uyzam(System.Xml.XmlReader reader, vdibq target) {
			if (qqgqu(reader)) {
				uzcoh(reader);
			}
			do {
				if (reader.NodeType == System.Xml.XmlNodeType.Element ||
				    reader.NodeType == System.Xml.XmlNodeType.Attribute) {
					string baseShape;
					System.Xml.XmlReader propertiesReader;
					System.Collections.Generic.List<xfunq> properties;
					switch (reader.LocalName) {
						case "BaseShape":
							// An empty BaseShape element is skipped, which leaves mfesr unchanged.
							if (reader.IsEmptyElement) {break;}
							reader.Read();
							baseShape = reader.Value;
							target.mfesr = jlmml.qfjkd(baseShape);
							break;
						case "AdditionalProperties":
							// ReadSubtree gives a reader scoped to this element and its
							// descendants, so the inner loop cannot run past the closing
							// AdditionalProperties tag.
							propertiesReader = reader.ReadSubtree();
							properties = new System.Collections.Generic.List<xfunq>();
							// stmtu drives the inner loop over the subtree reader, and uzcoh is
							// applied to that same reader after each node.
							while (stmtu(propertiesReader))
							{
								if (reader.NodeType == System.Xml.XmlNodeType.Element)
								{
								switch (propertiesReader.LocalName)
								{
									case "ExtendedFieldURI":
										extendedFieldUriReader = tvqub.rzlps("ExtendedFieldURI");
										// Each ExtendedFieldURI child adds exactly one entry, in
										// document order; for example, three such children give a
										// three-element array.
										properties.Add(extendedFieldUriReader.vccpr(propertiesReader.ReadSubtree()));
										uugem(reader, "ExtendedFieldURI");
										break;
									default:
										break;
								}
								}
								uzcoh(propertiesReader);
							}
							// When no ExtendedFieldURI child is found, pjmgj becomes an empty
							// array rather than null.
							target.pjmgj = properties.ToArray();
							break;
						default:
							break;
					}
				}
				if (ibdvv) {
					uzcoh(reader);
				}
			} while (ovvrv(reader));
		}
	}
}
