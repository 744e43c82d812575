namespace idwzl {
	/// <summary>
	/// Caches the shared pool once per item type.
	/// </summary>
	static class ypeop<T> {
		public static tzrsa<T> nzlwx {
			get {
				return _pool;
			}
		}

		static readonly tzrsa<T> _pool = tzrsa<T>.plnbd;
	}

	internal struct aymno<T> : zxgwa<T> {
		public ynkee<T> myhcb(int size) {
			var b = ypeop<T>.nzlwx.vabsu(size);
			return new ynkee<T>((supgy<T>)b, b);
		}

		public void canya(ynkee<T> stack) {
			ypeop<T>.nzlwx.ufrfn(stack.vfwtt, true);
		}

		public T[] gnwml(int size) {
			var b = ypeop<T>.nzlwx.vabsu(size);
			return b;
		}

		/// <summary>
		/// Arrays go back here with the flag true, while the other release paths pass false.
		/// </summary>
		public void jtltr(T[] array) {
			ypeop<T>.nzlwx.ufrfn(array, true);
		}
	}
}
