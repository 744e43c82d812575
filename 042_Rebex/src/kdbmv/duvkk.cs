namespace kdbmv {
	using System;
	using System.Xml;

	/// <summary>
	/// Serializes and deserializes <see cref="dqkpb"/> objects.
	/// </summary>
	internal class duvkk : wmkpm<dqkpb> {
		/// <summary>
		/// Fallback for any element other than HoldId.
		/// </summary>
		private rppgk baseSerializer;

		/// <summary>
		/// Gets a serializer storing the data under the specified element name.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public static duvkk ytmco(string elementName) {
			// Cached per element name, so every caller asking for the same name shares one
			// instance.
			duvkk serializer = kyvmi.pzgoh<duvkk>(elementName);
			if (serializer == null) {
				serializer = new duvkk(elementName);
				kyvmi.dzxae(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Creates <see cref="duvkk"/>.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public duvkk(string elementName)
			: base(elementName) {
			this.baseSerializer = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Reads the object.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> to read from.</param>
		/// <param name="o">Object to deserialize.</param>
		public override void acrsd(System.Xml.XmlReader reader, dqkpb o) {
			// start at the beginning
			if (this.jxunj(reader)) {
				this.yvdwq(reader);
			}

			do {
				if ((reader.NodeType == System.Xml.XmlNodeType.Element
					|| reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
					switch (reader.LocalName) {
						case "HoldId":
							// A self-closing HoldId leaves the field unset instead of setting it
							// to an empty string.
							if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.yzcbu = value;
							}

							break;
						default:
							// Unknown elements are passed on, not dropped here.
							this.baseSerializer.wxkqc(reader, o);
							break;
					}
				}

				if (this.yqwke) {
					this.yvdwq(reader);
				}

				// read next element
			} while (this.mnarx(reader));
		}
	}
}
