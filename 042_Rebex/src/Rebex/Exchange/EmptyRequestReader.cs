/*
 * Reads a QLX request that has no elements of its own. Every element or attribute met goes
 * straight to the CKA base reader, so only the fields that reader knows are set.
 */
namespace Rebex.Exchange {
	using System.Xml;

	internal class EmptyRequestReader : CZ<QLX> {
		readonly CKA baseReader;

		public EmptyRequestReader(string name)
			: base(name) {
			baseReader = CKA.EV(null);
		}

		public static EmptyRequestReader GetInstance(string name) {
			EmptyRequestReader instance = QZ.Z<EmptyRequestReader>(name);
			if (instance == null) {
				instance = new EmptyRequestReader(name);
				QZ.B(instance);
			}

			return instance;
		}

		public override void OV(XmlReader reader, QLX request) {
			if (NV(reader))
				XV(reader);

			do {

				if ((reader.NodeType == XmlNodeType.Element) ||
					(reader.NodeType == XmlNodeType.Attribute)) {

					// The switch has only a default branch, so the element name is never examined
					// here.
					switch (reader.LocalName) {
					default:
						baseReader.OV(reader, request);
						break;
					}
				}

				if (this.AV)
					XV(reader);
			}
			while (FV(reader));
		}
	}
}
