namespace ojdnq {
	class yqezz<TMessage> : ccwca where TMessage : rdbqj {
		public yqezz(tpfyg source, int capacity = 200) : base(source, capacity) { }
		internal override ccwca.inogi ocgtf(oojdm<byte> data) {
			// Hands the data to phyub, binding its type argument to TMessage.
			return phyub<TMessage>(data, flfnp, qdgtj);
		}
	}
}
