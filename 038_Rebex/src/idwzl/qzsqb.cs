/*
 * Rents arrays from an ArrayPool and pairs a segment or supgy view with a callback that returns
 * the array to the same pool. The join helpers first copy several arrays end to end into one
 * rented buffer. hluze instead pairs a gdgnp stream's bytes with a callback that puts the stream
 * back in its exkvi pool.
 */
using System;
using System.Linq;

namespace idwzl {
	static class qzsqb {
		public static ikvly<ArraySegment<T>> bkwyh<T>(params T[][] arrays) {
			var joined = join(arrays);
			return qcaez(joined.erhxd, 0, joined.vhdof, System.Buffers.ArrayPool<T>.Shared);
		}

		public static ikvly<supgy<T>> shwej<T>(params T[][] arrays) {
			var joined = join(arrays);
			return gspkk(joined.erhxd, 0, joined.vhdof, System.Buffers.ArrayPool<T>.Shared);
		}

		public static ikvly<ArraySegment<T>> wusjj<T>(int size) {
			return qoamj(System.Buffers.ArrayPool<T>.Shared, size);
		}

		public static ikvly<ArraySegment<T>> qoamj<T>(this System.Buffers.ArrayPool<T> pool, int size) {
			var buffer = pool.Rent(size);
			// The view covers exactly size items, although the rented array may be longer.
			return qcaez(buffer, 0, size, pool);
		}

		public static ikvly<supgy<T>> aqgui<T>(int size) {
			return eehxv(System.Buffers.ArrayPool<T>.Shared, size);
		}

		public static ikvly<supgy<T>> eehxv<T>(this System.Buffers.ArrayPool<T> pool, int size) {
			var buffer = pool.Rent(size);
			return gspkk(buffer, 0, size, pool);
		}

		public static ikvly<ArraySegment<T>> qcaez<T>(T[] array, int offset, int count, System.Buffers.ArrayPool<T> pool) {
			var segment = new ArraySegment<T>(array, offset, count);
			return new ikvly<ArraySegment<T>>(segment, s => pool.Return(s.Array, false));
		}

		public static ikvly<ArraySegment<byte>> hluze(gdgnp stream, exkvi<gdgnp> pool) {
			var segment = new ArraySegment<byte>(stream.GetBuffer(), 0, (int)stream.Length);
			// The callback ignores the segment and hands back the stream itself, not its buffer.
			return new ikvly<ArraySegment<byte>>(segment, s => pool.knipk(stream));
		}

		public static ikvly<supgy<T>> gspkk<T>(T[] array, int offset, int count, System.Buffers.ArrayPool<T> pool) {
			var stack = new supgy<T>(array, offset, count);
			return new ikvly<supgy<T>>(stack, s => pool.Return(s.ayntb, false));
		}

		static srsxy<T[], int> join<T>(params T[][] arrays) {
			// With lengths 3 and 5, total is 8 and the arrays land at positions 0 and 3; total,
			// not the rented length, is passed on as the count.
			var total = arrays.Sum(r => r.Length);
			var buffer = System.Buffers.ArrayPool<T>.Shared.Rent(total);
			int pos = 0;
			foreach (var a in arrays) {
				Array.Copy(a, 0, buffer, pos, a.Length);
				pos += a.Length;
			}
			return new srsxy<T[], int>(buffer, total);
		}
	}
}
