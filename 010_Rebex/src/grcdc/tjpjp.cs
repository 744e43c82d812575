namespace grcdc {
	/// <summary>
	/// Represents a virtual file system item found in virtual folder.
	/// </summary>
	internal struct tjpjp {
		private string itemName;


		/// <summary>
		/// Creates a new instance of the <see cref="tjpjp"/> structure.
		/// </summary>
		/// <param name="name">Name of the file or folder</param>
		public tjpjp(string name) {
			// The name is stored unchanged, with no null or empty check.
			itemName = name;
		}

		/// <summary>
		/// Gets the name of the item found in the folder.
		/// </summary>
		public string Name {
			get { return itemName; }
		}

		/// <summary>
		/// Casts a string to an instance of <see cref="tjpjp"/>.
		/// </summary>
		/// <param name="name">Name of the file or folder</param>
		/// <returns>Creates a new instance from the given name.</returns>
		public static implicit operator tjpjp(string name) {
			// Lets string arrays or single names be used where items are expected; a null name
			// gives an item whose name is null.
			return new tjpjp(name);
		}
	}
}
