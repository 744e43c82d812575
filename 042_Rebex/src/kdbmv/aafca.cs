namespace kdbmv {
	using System;
	using System.Xml;

	/// <summary>
	/// Serializes and deserializes <see cref="chsdg"/> objects.
	/// </summary>
	internal class aafca : wmkpm<chsdg> {
		/// <summary>
		/// Fallback for any element other than SearchFilter and ExpandGroupMembership.
		/// </summary>
		private rppgk baseSerializer;

		/// <summary>
		/// Gets a serializer storing the data under the specified element name.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public static aafca ljrtq(string elementName) {
			// Returns the shared instance for this element name, creating and registering it once.
			aafca serializer = kyvmi.pzgoh<aafca>(elementName);
			if (serializer == null) {
				serializer = new aafca(elementName);
				kyvmi.dzxae(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Creates <see cref="aafca"/>.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public aafca(string elementName)
			: base(elementName) {
			this.baseSerializer = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Reads the object.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> to read from.</param>
		/// <param name="o">Object to deserialize.</param>
		public override void acrsd(System.Xml.XmlReader reader, chsdg o) {
			// start at the beginning
			if (this.jxunj(reader)) {
				this.yvdwq(reader);
			}

			do {
				if ((reader.NodeType == System.Xml.XmlNodeType.Element
					|| reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
					switch (reader.LocalName) {
						case "SearchFilter":
						// An empty SearchFilter leaves the field unset.
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.doquv = value;
						}

							break;
						case "ExpandGroupMembership":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Only "true" or "false" in any case are accepted here.
								o.vshsb = System.Convert.ToBoolean(value);
							// The flag records that the value was present in the input.
							o.osnmx = true;
						}

							break;
						default:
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
