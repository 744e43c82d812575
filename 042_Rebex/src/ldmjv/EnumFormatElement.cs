using System;
using System.Xml;
using kybmq;
using ldmjv;
using opnfp;
using ryxbz;

namespace ldmjv {
	/// <summary>
	/// Writes an element that carries a "Format" attribute.
	/// </summary>
	internal class EnumFormatElement : kibgk {

		/// <summary>
		/// Returns the cached instance of <see cref="EnumFormatElement"/> for the given name and namespace, creating and caching it if needed.
		/// </summary>
		public static EnumFormatElement GetInstance(string name, string ns) {
			// The cache key joins ns and name with "/", so ns "a/b" with name "c" and ns "a" with
			// name "b/c" both map to "a/b/c" and share one instance.
			EnumFormatElement instance = pkmgg.gkecb<EnumFormatElement>(ns + "/" + name);
			if (instance == null) {
				instance = new EnumFormatElement(name, ns);
				pkmgg.oestg(instance);
			}
			return instance;
		}

		/// <summary>
		/// Creates a new instance of <see cref="EnumFormatElement"/> with the specified name.
		/// </summary>
		public EnumFormatElement(string name, string ns) : base(name, ns) {
		}

		/// <summary>
		/// Serializes the given item to the given <see cref="XmlWriter"/>.
		/// </summary>
		/// <param name="writer">The writer.</param>
		/// <param name="item">The item.</param>
		public void Serialize(XmlWriter writer, gsnng item) {

			if (this.bfqcs != null) {
				writer.WriteStartElement(zpcqj.pnthv(this.etshi), this.bfqcs, this.etshi);
			}

			// This runs whether or not an element was started above, so with bfqcs null the
			// attribute goes to whatever element the caller has open.
			jkufc.kpkvb(writer, (Enum)item.vatny, "Format", "http://schemas.microsoft.com/exchange/services/2006/types", zboiw.frbbv);

			// Closes only the element opened above, keeping start and end writes paired.
			if (this.bfqcs != null) {
				writer.WriteEndElement();
			}
		}
	}
}
