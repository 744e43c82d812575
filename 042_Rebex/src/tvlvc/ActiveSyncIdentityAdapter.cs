using System.Xml;

namespace tvlvc {
	internal class ActiveSyncIdentityAdapter : nisbn {
		/// <summary>
		/// Returns the registered instance for the given name and address,
		/// creating and registering a new one if none exists yet.
		/// </summary>
		public static ActiveSyncIdentityAdapter GetOrCreate(string name, string address)
		{
			var identity = oahkn.mawja<ActiveSyncIdentityAdapter>(address + "/" + name);
			// A miss registers the new instance, so later calls with the same pair return it.
			if (identity == null) {
				identity = new ActiveSyncIdentityAdapter(name, address);
				oahkn.zwxaw(identity);
			}
			return identity;
		}

		public ActiveSyncIdentityAdapter(string name, string address) : base(name, address)
		{
		}

		/// <summary>
		/// Writes the identity in the XML form.
		/// </summary>
		public void WriteXml(XmlWriter writer, qzbkl context)
		{
			// Both writes test the same field, so an unset value emits nothing and the start and
			// end elements stay paired.
			if (hefii != null)
				writer.WriteStartElement(vgqtm.lccim(woyob), hefii, woyob);
			if (hefii != null)
				writer.WriteEndElement();
		}
	}
}
