using System;

namespace grcdc {
	/// <summary>
	/// Represents a container holding virtual file system processing result.
	/// </summary>
	internal struct kyhld {
		[zpbsa] private string itemType;

		[zpbsa] private tjpjp[] items;

		/// <summary>
		/// Creates a new instance of the <see cref="kyhld"/> structure.
		/// </summary>
		/// <param name="type">Type of the file object</param>
		/// <param name="entries">File entries</param>
		public kyhld(string type, tjpjp[] entries) {
			// Neither value is checked or copied; a null type or a null entry array is kept as
			// given.
			itemType = type;
			items = entries;
		}

		/// <summary>
		/// Gets items in this container.
		/// </summary>
		public tjpjp[] emnlj() {
			// The array is returned as stored, so changes made by a caller show up in this
			// container.
			return items;
		}

		/// <summary>
		/// Gets file object type.
		/// </summary>
		public string xjshl {
			get { return itemType; }
		}
	}
}
