using System;
using System.Threading;

namespace idwzl {
	/// <summary>
	/// Buffer optimized for typical network programming tasks
	/// </summary>
	/// <typeparam name="T">Array item type</typeparam>
	/// <remarks>
	/// <para>
	/// Memory layout: Trash - Offset(Populated) - Offset(Free) - Free
	/// </para>
	/// </remarks>
	internal class fbjmj<T> : IDisposable {
		T[] _array;
		/// <summary>
		/// Items before _offset are consumed. Populated items are at _offset to _offset + tinmg,
		/// and the rest is free.
		/// </summary>
		int _offset;

		/// <summary>
		/// Constructs the buffer
		/// </summary>
		/// <param name="length">Buffer size</param>
		public fbjmj(int length) {
			_array = System.Buffers.ArrayPool<T>.Shared.Rent(length);
		}

		/// <summary>
		/// Gets the number of populated elements
		/// </summary>
		public int tinmg { get; private set; }

		/// <summary>
		/// Buffer size
		/// </summary>
		public int pkkzf {
			get {
				return _array.Length;
			}
		}

		/// <summary>
		/// Zero or negative counts are ignored. The count must fit after the populated range;
		/// consumed space before _offset does not count.
		/// </summary>
		public void siufi(int count) {
			if (count > 0) {
				if (count > pkkzf - tinmg - _offset) {
					throw new ArgumentOutOfRangeException();
				}
				tinmg += count;
			}
		}

		public void pnedd() {
			tinmg = 0;
		}

		public void ftyab(int count) {
			_offset += count;
			tinmg -= count;
		}

		public void Dispose() {
			// Exchange makes repeated or concurrent Dispose calls return the array only once.
			var array = Interlocked.Exchange(ref _array, null);
			if (array != null) {
				System.Buffers.ArrayPool<T>.Shared.Return(array, false);
			}
		}

		/// <summary>
		/// Hands the array to the returned holder and detaches it here, so later Dispose does
		/// nothing.
		/// </summary>
		public ikvly<ArraySegment<T>> owrgk() {
			var array = Interlocked.Exchange(ref _array, null);
			if (array == null)
				throw new System.ObjectDisposedException("array");
			return qzsqb.qcaez(array, _offset, tinmg, System.Buffers.ArrayPool<T>.Shared);
		}

		/// <summary>
		/// Only grows the buffer. Populated items move to the start of the new array.
		/// </summary>
		public void omgub(int size) {
			if (size <= pkkzf) {
				return;
			}
			var newBuffer = System.Buffers.ArrayPool<T>.Shared.Rent(size);
			Array.Copy(_array, _offset, newBuffer, 0, tinmg);
			System.Buffers.ArrayPool<T>.Shared.Return(_array, false);
			_offset = 0;
			_array = newBuffer;
		}

		/// <summary>
		/// returns reference to the buffer and its currently populated range
		/// </summary>
		/// <returns>populated range</returns>
		public ArraySegment<T> pqxuf() {
			return new ArraySegment<T>(_array, _offset, tinmg);
		}

		/// <summary>
		/// returns reference to the buffer and its currently populated range
		/// </summary>
		/// <param name="length">populated range</param>
		/// <returns>array segment</returns>
		/// <exception cref="System.ArgumentOutOfRangeException">Not enough elements in the buffer</exception>
		public ArraySegment<T> zbeta(int length) {
			if (length > tinmg)
				throw new ArgumentOutOfRangeException("length", "Not enough items in the buffer");

			return new ArraySegment<T>(_array, _offset, length);
		}

		/// <summary>
		/// returns reference to array stack
		/// </summary>
		/// <param name="length">populated length</param>
		/// <returns>segment stack</returns>
		public supgy<T> pgztr(int length) {
			if (length > tinmg)
				throw new ArgumentOutOfRangeException("length", "Not enough items in the buffer");

			return new supgy<T>(_array, _offset, length);
		}

		/// <summary>
		/// returns reference to the buffer and its currently unpopulated range
		/// </summary>
		/// <returns>unpopulated range</returns>
		public ArraySegment<T> fybxn() {
			// Compacting first frees the consumed space. For example, with length 8, offset 3 and
			// 2 populated items, the items move to 0..1 and the free range becomes 2..7, count 6.
			tqbid();

			var mod = _offset + tinmg;
			return new ArraySegment<T>(_array, mod, _array.Length - mod);
		}

		public int yjqfx(gohzj<T> consume) {
			var segment = pqxuf();
			var result = consume(segment);
			ftyab(result);
			return result;
		}

		public async void aqtmm(mvqfw<T> consume) {
			var segment = pqxuf();
			var result = await consume(segment).ConfigureAwait(false);
			ftyab(result);
		}

		public int rrtdq(tuesu<T> fill) {
			var segment = fybxn();
			var result = fill(segment);
			siufi(result);
			return result;
		}

		public async System.Threading.Tasks.Task<int> brodh(ktiqx<T> fill) {
			var segment = fybxn();
			var result = await fill(segment).ConfigureAwait(false);
			siufi(result);
			return result;
		}

		void tqbid() {
			if (_offset > 0) {
				if (tinmg > 0) {
					// Array.Copy handles overlapping source and target ranges correctly.
					Array.Copy(_array, _offset, _array, 0, tinmg);
				}
				_offset = 0;
			}
		}
	}
}
