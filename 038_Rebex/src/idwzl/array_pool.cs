/*
 * Rents arrays of each element type from the shared ArrayPool, either bare or wrapped in ynkee,
 * and returns them to it.
 */
namespace idwzl {
	static class ypeop<T> {
		public static System.Buffers.ArrayPool<T> nzlwx {
			get {
				return _pool;
			}
		}

		static readonly System.Buffers.ArrayPool<T> _pool = System.Buffers.ArrayPool<T>.Shared;
	}

	internal struct aymno<T> : zxgwa<T> {
		public ynkee<T> myhcb(int size) {
			var b = ypeop<T>.nzlwx.Rent(size);
			return new ynkee<T>((supgy<T>)b, b);
		}

		public void canya(ynkee<T> stack) {
			// Passing true clears the array before it goes back, so old contents never reach the
			// next renter.
			ypeop<T>.nzlwx.Return(stack.vfwtt, true);
		}

		public T[] gnwml(int size) {
			var b = ypeop<T>.nzlwx.Rent(size);
			return b;
		}

		public void jtltr(T[] array) {
			ypeop<T>.nzlwx.Return(array, true);
		}
	}
}
