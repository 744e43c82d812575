namespace kdbmv {
	using System;
	using System.Xml;

	/// <summary>
	/// Serializes and deserializes <see cref="ekgeu"/> objects.
	/// </summary>
	internal class qyveq : wmkpm<ekgeu> {
		/// <summary>
		/// Receives every element with no case below.
		/// </summary>
		private rppgk baseSerializer;

		/// <summary>
		/// Gets a serializer storing the data under the specified element name.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public static qyveq maehz(string elementName) {
			// The instance is registered on first use and then returned from the cache.
			qyveq serializer = kyvmi.pzgoh<qyveq>(elementName);
			if (serializer == null) {
				serializer = new qyveq(elementName);
				kyvmi.dzxae(serializer);
			}

			return serializer;
		}

		/// <summary>
		/// Creates <see cref="qyveq"/>.
		/// </summary>
		/// <param name="elementName">Element name to be used.</param>
		public qyveq(string elementName)
			: base(elementName) {
			this.baseSerializer = rppgk.gsdkd(null);
		}

		/// <summary>
		/// Reads the object.
		/// </summary>
		/// <param name="reader"><see cref="XmlReader"/> to read from.</param>
		/// <param name="o">Object to deserialize.</param>
		public override void acrsd(System.Xml.XmlReader reader, ekgeu o) {
			// start at the beginning
			if (this.jxunj(reader)) {
				this.yvdwq(reader);
			}

			do {
				if ((reader.NodeType == System.Xml.XmlNodeType.Element
					|| reader.NodeType == System.Xml.XmlNodeType.Attribute)) {
					switch (reader.LocalName) {
						case "SearchId":
						// An empty SearchId element leaves the field untouched.
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.gruaj = value;
						}

							break;
						case "ExpandGroupMembership":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								// Only textual booleans parse; "1" or "0" throws FormatException.
								o.wivuj = System.Convert.ToBoolean(value);
							// The paired flag is set only after a successful parse, so a failed
							// parse never marks the value as present.
							o.zudmc = true;
						}

							break;
						case "InPlaceHoldConfigurationOnly":
						if (!reader.IsEmptyElement) {
								reader.Read();
								string value = reader.Value;
								o.zhhcf = System.Convert.ToBoolean(value);
							// The flag distinguishes an explicit false from an element that is
							// absent.
							o.lpyal = true;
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
