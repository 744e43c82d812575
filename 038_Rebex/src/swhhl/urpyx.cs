/*
 * A value-type view over items that is either contiguous (a backing array plus start and length)
 * or chained (a list of other views read as one concatenated sequence, with start and length
 * selecting a window of it). The private chaining constructor checks the window and turns the
 * result back into a contiguous view whenever every covered segment lies back to back in the same
 * array. Indexing, slicing and search on chained views rely on LocateChunk, which maps a view
 * index to a segment and an offset inside it, and on gopks, which yields each segment trimmed to
 * the window. Views keep references to the arrays they wrap, so writes through the indexer or
 * kfqae reach every view over the same array, while tkhxl and the explicit array conversion
 * allocate copies. On top of this sit LINQ-style queries that read items through the struct
 * enumerator or the indexer.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace swhhl
{
	/// <summary>
	/// Invariant: when segments is null, the items are buffer[start .. start+length). When segments
	/// is set, start is an offset into the concatenation of all segments and length counts items
	/// from there. The default value has a null buffer and length 0 and acts as the empty view.
	/// </summary>
	internal struct urpyx<T0> : IEquatable<urpyx<T0>>, IEnumerable<T0>, IEnumerable, wifov<T0>
	{
		/// <summary>
		/// Reads every item through the view's indexer, so on a chained view each step locates its
		/// segment again. position starts at -1 so the first MoveNext lands on index 0, and Dispose
		/// puts it back to -1.
		/// </summary>
		public struct kcbhf : IEnumerator<T0>, IDisposable, IEnumerator
		{
			private urpyx<T0> view;

			private int position;

			public kcbhf(urpyx<T0> source)
			{
				this = default(kcbhf);
				view = source;
				position = -1;
			}

			public void Dispose()
			{
				position = -1;
			}

			public bool MoveNext()
			{
				return ++position < view.caprc;
			}

			public void Reset()
			{
				throw new NotImplementedException();
			}

			public T0 Current
			{
				get
				{
					return view[position];
				}
			}

			object IEnumerator.Current
			{
				get
				{
					return Current;
				}
			}
		}

		private const int NotFound = -1;

		private const int NoIndex = -1;

		private const string ChainedCastMessage = "Cannot cast chained (non-contiguous) ArrayView to ArraySegment. Consider using Coalesce method before casting.";

		private const string NoContiguousBufferMessage = "Contiguous buffer is not available. Consider using Coalesce method.";

		private const string NoMatchMessage = "No matching item found in the collection.";

		private const string NoPredicateMatchMessage = "No items matched the predicate";

		private const string MoreThanOneMessage = "Sequence contains more than one matching element.";

		private const string NoLastItemMessage = "No last item, sequence was empty.";

		/// <summary>
		/// Default value with null buffer and segments and length 0; several constructors and
		/// conversions return it for empty input.
		/// </summary>
		[tzqds]
		private static urpyx<T0> emptyView;

		/// <summary>
		/// Filled on first use by GetIdentitySelector.
		/// </summary>
		private static kgbsq<T0, T0> identitySelector;

		/// <summary>
		/// Non-null marks the view as chained.
		/// </summary>
		[tzqds]
		private urpyx<T0>[] segments;

		[tzqds]
		private T0[] buffer;

		/// <summary>
		/// Array index of the first item when contiguous; offset into the concatenated segments
		/// when chained.
		/// </summary>
		[tzqds]
		private int start;

		[tzqds]
		private int length;

		public static urpyx<T0> esccl
		{
			get
			{
				return emptyView;
			}
		}

		/// <summary>
		/// Null for the default empty view. Throws for chained views, so callers test silkn first.
		/// </summary>
		public T0[] dcwdo
		{
			get
			{
				if (silkn)
				{
					ThrowNoContiguousBuffer();
				}
				return buffer;
			}
		}

		public int vhtrj
		{
			get
			{
				return start;
			}
		}

		public int caprc
		{
			get
			{
				return length;
			}
		}

		public int blcmy
		{
			get
			{
				return length;
			}
		}

		public bool silkn
		{
			get
			{
				return segments != null;
			}
		}

		public bool ileaz
		{
			get
			{
				return !silkn;
			}
		}

		/// <summary>
		/// Yields each segment cut to this view's window, in order, and nothing for empty or
		/// contiguous views. Example: segments of 4 and 6 items, start 2, length 5. Segment 0 is
		/// cut to its items 2..3 (2 items), leaving 3, then segment 1 is cut to its first 3 items.
		/// </summary>
		public IEnumerable<urpyx<T0>> gopks
		{
			get
			{
				if (yoipz || ileaz)
				{
					yield break;
				}
				int firstSegment;
				int firstOffset;
				LocateChunk(0, out firstSegment, out firstOffset);
				int remaining = caprc;
				for (int i = firstSegment; i < segments.Length && remaining > 0; i++)
				{
					urpyx<T0> segment = segments[i];
					if (i == firstSegment)
					{
						int segmentLength = Math.Min(segment.caprc - firstOffset, remaining);
						segment = segment.qqqbi(firstOffset, segmentLength);
					}
					else if (segment.caprc > remaining)
					{
						segment = segment.qqqbi(0, remaining);
					}
					yield return segment;
					remaining -= segment.caprc;
				}
			}
		}

		public urpyx<T0> blios
		{
			get
			{
				return this;
			}
		}

		public bool yoipz
		{
			get
			{
				return caprc == 0;
			}
		}

		/// <summary>
		/// On a non-empty contiguous view the index is added to start and is checked only by the
		/// array itself. Empty and chained views go through GetChained and SetChained, which throw
		/// IndexOutOfRangeException for any index outside 0..caprc-1.
		/// </summary>
		public T0 this[int index]
		{
			get
			{
				if (!yoipz && ileaz)
				{
					return buffer[vhtrj + index];
				}
				return GetChained(index);
			}
			set
			{
				if (!yoipz && ileaz)
				{
					buffer[vhtrj + index] = value;
					return;
				}
				SetChained(index, value);
			}
		}

		static urpyx()
		{
			emptyView = default(urpyx<T0>);
			identitySelector = null;
		}

		/// <summary>
		/// Wraps the whole array without copying it.
		/// </summary>
		public urpyx(T0[] array)
		{
			buffer = array;
			start = 0;
			length = array.Length;
			segments = null;
		}

		public urpyx(T0[] array, int offset)
			: this(array, offset, array.Length - offset)
		{
		}

		/// <summary>
		/// An offset equal to the array length with count 0 is accepted. Example: for a 10-item
		/// array, offset 4 with count 6 passes, while count 7 throws because 4+7 exceeds 10.
		/// </summary>
		public urpyx(T0[] array, int offset, int count)
		{
			this = default(urpyx<T0>);
			if (array == null)
			{
				throw new ArgumentNullException("array");
			}
			if (offset < 0 || offset > array.Length)
			{
				throw new ArgumentException("offset");
			}
			if (count < 0 || offset + count > array.Length)
			{
				throw new ArgumentException("count");
			}
			buffer = array;
			start = offset;
			length = count;
			segments = null;
		}

		/// <summary>
		/// Same checks as the three-argument constructor, but the caller supplies the parameter
		/// names used in the exceptions.
		/// </summary>
		public urpyx(T0[] array, string arrayName, int offset, string offsetName, int count, string countName)
		{
			this = default(urpyx<T0>);
			if (array == null)
			{
				throw new ArgumentNullException(arrayName);
			}
			if (offset < 0 || offset > array.Length)
			{
				throw new ArgumentException(offsetName);
			}
			if (count < 0 || offset + count > array.Length)
			{
				throw new ArgumentException(countName);
			}
			buffer = array;
			start = offset;
			length = count;
			segments = null;
		}

		/// <summary>
		/// Passes no count, so the window covers all chunks, and the single-chunk shortcut in the
		/// private constructor never applies from here.
		/// </summary>
		public urpyx(params urpyx<T0>[] chunks)
			: this(0, null, chunks)
		{
		}

		/// <summary>
		/// Builds a chained view over chunks, or yields esccl or a plain contiguous view when it
		/// can. The window is offset..offset+count over the concatenation; a null count means
		/// everything after offset. The chunks array reference is stored as given.
		/// </summary>
		private urpyx(int offset, int? count, params urpyx<T0>[] chunks)
		{
			this = default(urpyx<T0>);
			if (offset < 0)
			{
				throw new ArgumentOutOfRangeException("offset");
			}
			if (chunks == null || chunks.Length == 0)
			{
				this = esccl;
				return;
			}
			if (chunks.Length == 1 && offset == 0)
			{
				int? requested = count;
				int singleCount = chunks[0].caprc;
				// Returns the single chunk itself when it is requested whole, i.e. offset 0 and
				// count equal to its length.
				if (requested.GetValueOrDefault() == singleCount & requested.HasValue)
				{
					this = chunks[0];
					return;
				}
			}
			int? requestedCount = count;
			int zero = 0;
			if (requestedCount.GetValueOrDefault() == zero & requestedCount.HasValue)
			{
				this = esccl;
				return;
			}
			// total is the number of items available after offset. Example: chunks of 4 and 6 with
			// offset 3 give total 7, so count 8 throws and a null count gives length 7. An offset
			// past the end makes total negative, and the same check rejects it.
			int total = -offset;
			for (int i = 0; i < chunks.Length; i++)
			{
				total += chunks[i].caprc;
			}
			if (total == 0)
			{
				this = esccl;
				return;
			}
			length = count ?? total;
			if (length < 0 || length > total)
			{
				throw new ArgumentException("count");
			}
			start = offset;
			segments = chunks;
			T0[] contiguousArray;
			int? contiguousOffset;
			// If the covered items sit back to back in one array, the chained form is replaced by
			// a contiguous view. Example: views A[2..5) and A[5..9) chained together become A with
			// offset 2 and length 7.
			if (TryGetContiguous(out contiguousArray, out contiguousOffset))
			{
				this = new urpyx<T0>(contiguousArray, contiguousOffset.Value, length);
			}
		}

		/// <summary>
		/// Returns this when already contiguous. Otherwise copies all items into a new array and
		/// wraps it, so the result no longer uses the segments' storage.
		/// </summary>
		public urpyx<T0> ucasu()
		{
			if (!silkn)
			{
				return this;
			}
			return (urpyx<T0>)tkhxl();
		}

		/// <summary>
		/// Prepends other, so the result holds other's items followed by this view's items. Empty
		/// inputs return the other side unchanged. Two contiguous views are chained directly, which
		/// may turn back into a contiguous view. Otherwise the trimmed segments of both sides are
		/// gathered into one new chunk array instead of nesting a chained view inside another.
		/// </summary>
		public urpyx<T0> bdexv(urpyx<T0> other)
		{
			if (other.yoipz)
			{
				return this;
			}
			if (yoipz)
			{
				return other;
			}
			if (!silkn && !other.silkn)
			{
				return new urpyx<T0>(other, this);
			}
			// One slot per segment of a chained side and one for a contiguous side. gopks may
			// yield fewer items than segments.Length when the window covers only part of the
			// segments.
			urpyx<T0>[] array = new urpyx<T0>[(silkn ? segments.Length : 1) + (other.silkn ? other.segments.Length : 1)];
			aiijx<urpyx<T0>, tjque<urpyx<T0>>> builder = eszpg.macff<urpyx<T0>>(array);
			if (other.silkn)
			{
				builder.fuwew(other.gopks);
			}
			else
			{
				builder.mwiyb(other);
			}
			if (silkn)
			{
				builder.fuwew(gopks);
			}
			else
			{
				builder.mwiyb(this);
			}
			builder.efpro();
			return new urpyx<T0>(0, null, array);
		}

		/// <summary>
		/// Appends other after this view. The cases match bdexv with the order reversed.
		/// </summary>
		public urpyx<T0> mhdix(urpyx<T0> other)
		{
			if (other.yoipz)
			{
				return this;
			}
			if (yoipz)
			{
				return other;
			}
			if (!silkn && !other.silkn)
			{
				return new urpyx<T0>(this, other);
			}
			urpyx<T0>[] array = new urpyx<T0>[(silkn ? segments.Length : 1) + (other.silkn ? other.segments.Length : 1)];
			aiijx<urpyx<T0>, tjque<urpyx<T0>>> builder = eszpg.macff<urpyx<T0>>(array);
			if (silkn)
			{
				builder.fuwew(gopks);
			}
			else
			{
				builder.mwiyb(this);
			}
			if (other.silkn)
			{
				builder.fuwew(other.gopks);
			}
			else
			{
				builder.mwiyb(other);
			}
			builder.efpro();
			return new urpyx<T0>(0, null, array);
		}

		/// <summary>
		/// Suffix from offset to the end. An offset equal to caprc gives an empty view.
		/// </summary>
		public urpyx<T0> xborl(int offset)
		{
			if (offset < 0 || offset > caprc)
			{
				throw new ArgumentException("offset");
			}
			return qqqbi(offset, caprc - offset);
		}

		/// <summary>
		/// Slices in this view's own coordinates. Contiguous views are rebased onto the array. For
		/// a chained view, a range that fits inside one segment becomes a slice of that segment;
		/// otherwise it becomes a new chained view over the same segments with start shifted.
		/// Example with segments of 4 and 6 and start 0: (5,3) lies in segment 1 at offset 1 with 5
		/// items left, so segments[1].qqqbi(1,3) is returned, while (2,3) crosses into segment 1
		/// and becomes a chained view at start 2.
		/// </summary>
		public urpyx<T0> qqqbi(int offset, int count)
		{
			if (offset < 0 || offset > caprc)
			{
				throw new ArgumentException("offset");
			}
			if (count < 0 || offset + count > caprc)
			{
				throw new ArgumentException("count");
			}
			// Also keeps the default empty view, which has a null buffer, away from the array
			// constructor.
			if (offset == 0 && count == length)
			{
				return this;
			}
			if (!silkn)
			{
				return new urpyx<T0>(dcwdo, offset + vhtrj, count);
			}
			// An empty slice at the end needs no segment lookup.
			if (offset == length)
			{
				return esccl;
			}
			int segmentIndex;
			int segmentOffset;
			LocateChunk(offset, out segmentIndex, out segmentOffset);
			urpyx<T0> segment = segments[segmentIndex];
			if (segment.caprc - segmentOffset < count)
			{
				return new urpyx<T0>(offset + vhtrj, count, segments);
			}
			return segment.qqqbi(segmentOffset, count);
		}

		/// <summary>
		/// Returns the view-relative index of the first item equal to value, or -1. Chained
		/// example: trimmed segments [a,b] and [c,d], searching for d. The first segment gives -1
		/// and position becomes 2; the second gives 1, so 3 is returned.
		/// </summary>
		public int zpuwa(T0 value)
		{
			if (yoipz)
			{
				return -1;
			}
			if (ileaz)
			{
				int index = Array.IndexOf(buffer, value, start, length);
				if (index == -1)
				{
					return -1;
				}
				// Array.IndexOf returns an index into the whole array, so start is subtracted.
				return index - start;
			}
			int position = 0;
			foreach (urpyx<T0> segment in gopks)
			{
				int index = segment.zpuwa(value);
				if (index != -1)
				{
					return index + position;
				}
				position += segment.blcmy;
			}
			return -1;
		}

		/// <summary>
		/// A default ArraySegment, whose Array is null, becomes the empty view instead of throwing.
		/// </summary>
		public static implicit operator urpyx<T0>(ArraySegment<T0> arraySegment)
		{
			if (arraySegment.Array != null)
			{
				return new urpyx<T0>(arraySegment.Array, arraySegment.Offset, arraySegment.Count);
			}
			return esccl;
		}

		/// <summary>
		/// Chained views throw. The empty default view, whose buffer is null, becomes a segment
		/// over a new empty array. In all other cases the segment uses the view's array without
		/// copying.
		/// </summary>
		public static implicit operator ArraySegment<T0>(urpyx<T0> arrayView)
		{
			if (arrayView.silkn)
			{
				throw new InvalidOperationException(ChainedCastMessage);
			}
			return new ArraySegment<T0>(arrayView.dcwdo ?? new T0[0], arrayView.vhtrj, arrayView.caprc);
		}

		public static implicit operator urpyx<T0>(T0[] sourceArray)
		{
			if (sourceArray == null)
			{
				return esccl;
			}
			return new urpyx<T0>(sourceArray);
		}

		public static explicit operator T0[](urpyx<T0> arrayView)
		{
			return arrayView.tkhxl();
		}

		/// <summary>
		/// Always returns a new array holding the items in order, even when the view is empty. For
		/// a chained view, each trimmed segment is copied into target, and target is then advanced
		/// past the items just written.
		/// </summary>
		public T0[] tkhxl()
		{
			if (yoipz)
			{
				return new T0[0];
			}
			T0[] array = new T0[caprc];
			if (silkn)
			{
				urpyx<T0> target = vschb.qciay(array);
				foreach (urpyx<T0> segment in gopks)
				{
					segment.kfqae(target);
					target = target.xborl(segment.caprc);
				}
			}
			else
			{
				Array.Copy(buffer, start, array, 0, length);
			}
			return array;
		}

		/// <summary>
		/// Returns the backing array itself, uncopied, only when the view is contiguous and covers
		/// that array whole; otherwise returns a copy. A length equal to the array length implies
		/// start 0, because the constructors require start+length to fit. Writes to the returned
		/// array can therefore show through the view.
		/// </summary>
		public T0[] wyhns()
		{
			if (yoipz)
			{
				return new T0[0];
			}
			if (silkn || caprc != dcwdo.Length)
			{
				return tkhxl();
			}
			return dcwdo;
		}

		/// <summary>
		/// Copies this view's items to the start of other, which must hold at least caprc items;
		/// any further items in other are left as they are. If either side is chained, items are
		/// copied one at a time through the indexers; two contiguous views use a single Array.Copy.
		/// </summary>
		public void kfqae(urpyx<T0> other)
		{
			if (other.caprc < caprc)
			{
				throw new ArgumentException("other");
			}
			if (yoipz)
			{
				return;
			}
			if (silkn || other.silkn)
			{
				for (int i = 0; i < caprc; i++)
				{
					other[i] = this[i];
				}
			}
			else
			{
				Array.Copy(buffer, start, other.buffer, other.vhtrj, length);
			}
		}

		/// <summary>
		/// Identity comparison: the same buffer and segments references, the same start and the
		/// same length. Two views over different arrays with equal items are not equal.
		/// </summary>
		public bool Equals(urpyx<T0> other)
		{
			if (object.Equals(buffer, other.buffer) && object.Equals(segments, other.segments) && start == other.start)
			{
				return length == other.length;
			}
			return false;
		}

		public kcbhf paazz()
		{
			return new kcbhf(this);
		}

		IEnumerator<T0> IEnumerable<T0>.GetEnumerator()
		{
			return new kcbhf(this);
		}

		/// <summary>
		/// Uses the same four fields as Equals. Arrays hash by reference, so views that are equal
		/// get equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			return (((((((segments != null) ? segments.GetHashCode() : 0) * 397) ^ ((buffer != null) ? buffer.GetHashCode() : 0)) * 397) ^ start) * 397) ^ length;
		}

		public override string ToString()
		{
			if (silkn)
			{
				return uaoox.xvgle("ArrayView({0}[], {1}, {2}, 'Chained')", typeof(T0).Name, vhtrj, caprc);
			}
			return uaoox.nhiok("ArrayView({0}[{1}], {2}, {3}, 'Contiguous')", new object[4]
			{
				typeof(T0).Name,
				(dcwdo == null) ? 0 : dcwdo.Length,
				vhtrj,
				caprc
			});
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			return obj is urpyx<T0> && Equals((urpyx<T0>)obj);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return paazz();
		}

		public static bool operator ==(urpyx<T0> left, urpyx<T0> right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(urpyx<T0> left, urpyx<T0> right)
		{
			return !left.Equals(right);
		}

		public bool wrgxi()
		{
			return !yoipz;
		}

		/// <summary>
		/// A null predicate throws even for an empty view. An empty view otherwise returns false
		/// without calling the predicate.
		/// </summary>
		public bool miuxg(kgbsq<T0, bool> predicate)
		{
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}
			if (yoipz)
			{
				return false;
			}
			using (kcbhf enumerator = paazz())
			{
				while (enumerator.MoveNext())
				{
					T0 current = enumerator.Current;
					if (predicate(current))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// First item, or default(T0) when the view is empty.
		/// </summary>
		public T0 hcjqv()
		{
			if (yoipz)
			{
				return default(T0);
			}
			return this[0];
		}

		public T0 nwoxk()
		{
			if (yoipz)
			{
				throw new InvalidOperationException(NoMatchMessage);
			}
			return this[0];
		}

		public T0 xbxur(kgbsq<T0, bool> predicate)
		{
			return FindFirst(predicate, true);
		}

		public T0 buodl(kgbsq<T0, bool> predicate)
		{
			return FindFirst(predicate, false);
		}

		/// <summary>
		/// Returns the only item. Throws when the view is empty or holds more than one item; the
		/// empty case uses the predicate-failure message.
		/// </summary>
		public T0 ezowd()
		{
			if (yoipz)
			{
				throw new InvalidOperationException(NoPredicateMatchMessage);
			}
			if (caprc > 1)
			{
				throw new InvalidOperationException(MoreThanOneMessage);
			}
			return this[0];
		}

		public T0 fkhjm(kgbsq<T0, bool> predicate)
		{
			return FindSingle(predicate, true);
		}

		/// <summary>
		/// Returns default(T0) when empty, but still throws when there is more than one item.
		/// </summary>
		public T0 mvkxw()
		{
			if (yoipz)
			{
				return default(T0);
			}
			if (caprc > 1)
			{
				throw new InvalidOperationException(MoreThanOneMessage);
			}
			return this[0];
		}

		public T0 kwyjk(kgbsq<T0, bool> predicate)
		{
			return FindSingle(predicate, false);
		}

		public T0 wrlur()
		{
			if (yoipz)
			{
				throw new InvalidOperationException(NoLastItemMessage);
			}
			return this[caprc - 1];
		}

		public T0 qomcz()
		{
			if (yoipz)
			{
				return default(T0);
			}
			return this[caprc - 1];
		}

		public T0 kwnzx(kgbsq<T0, bool> predicate)
		{
			return FindLast(predicate, true);
		}

		public T0 zqaeu(kgbsq<T0, bool> predicate)
		{
			return FindLast(predicate, false);
		}

		public bool rgquj(T0 value)
		{
			return rbcee(value, EqualityComparer<T0>.Default);
		}

		/// <summary>
		/// A null comparer falls back to the default one. An empty view returns false before the
		/// comparer is used.
		/// </summary>
		public bool rbcee(T0 value, EqualityComparer<T0> comparer)
		{
			if (yoipz)
			{
				return false;
			}
			comparer = comparer ?? EqualityComparer<T0>.Default;
			using (kcbhf enumerator = paazz())
			{
				while (enumerator.MoveNext())
				{
					T0 current = enumerator.Current;
					if (comparer.Equals(current, value))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// An empty view returns true, since no item fails the predicate.
		/// </summary>
		public bool rhrhq(kgbsq<T0, bool> predicate)
		{
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}
			if (yoipz)
			{
				return true;
			}
			using (kcbhf enumerator = paazz())
			{
				while (enumerator.MoveNext())
				{
					T0 current = enumerator.Current;
					if (!predicate(current))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Folds the items left to right starting from seed, and returns seed unchanged when the
		/// view is empty. Example: seed 0 with (acc, x) =&gt; acc + x over 1, 2, 3 gives 6.
		/// </summary>
		public TReturn rnabe<TReturn>(TReturn seed, jfpio<TReturn, T0, TReturn> aggregator)
		{
			if (aggregator == null)
			{
				throw new ArgumentNullException("aggregator");
			}
			if (yoipz)
			{
				return seed;
			}
			TReturn val = seed;
			using (kcbhf enumerator = paazz())
			{
				while (enumerator.MoveNext())
				{
					T0 current = enumerator.Current;
					val = aggregator(val, current);
				}
			}
			return val;
		}

		/// <summary>
		/// resultSelector is checked here; the accumulator is checked inside rnabe.
		/// </summary>
		public TReturn tuhnz<TAccumulate, TReturn>(TAccumulate seed, jfpio<TAccumulate, T0, TAccumulate> accumulator, kgbsq<TAccumulate, TReturn> resultSelector)
		{
			if (resultSelector == null)
			{
				throw new ArgumentNullException("resultSelector");
			}
			return resultSelector(rnabe(seed, accumulator));
		}

		/// <summary>
		/// Scans backwards through the indexer. On a chained view, each step searches the segments
		/// again from the first one.
		/// </summary>
		private T0 FindLast(kgbsq<T0, bool> predicate, bool throwIfMissing)
		{
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}
			if (yoipz)
			{
				return NoMatch(throwIfMissing);
			}
			for (int num = caprc - 1; num >= 0; num--)
			{
				T0 val = this[num];
				if (predicate(val))
				{
					return val;
				}
			}
			return NoMatch(throwIfMissing);
		}

		/// <summary>
		/// All the dictionary variants route to qfdue. This one stores each item itself as the
		/// value.
		/// </summary>
		public Dictionary<TKey, T0> bmiga<TKey>(kgbsq<T0, TKey> keySelector)
		{
			return qfdue(keySelector, GetIdentitySelector(), EqualityComparer<TKey>.Default);
		}

		public Dictionary<TKey, TElement> wqskx<TKey, TElement>(kgbsq<T0, TKey> keySelector, kgbsq<T0, TElement> elementSelector)
		{
			return qfdue(keySelector, elementSelector, EqualityComparer<TKey>.Default);
		}

		public Dictionary<TKey, T0> uoeiv<TKey>(kgbsq<T0, TKey> keySelector, IEqualityComparer<TKey> comparer)
		{
			return qfdue(keySelector, GetIdentitySelector(), comparer);
		}

		/// <summary>
		/// Builds a dictionary in item order, presized to caprc. Dictionary.Add throws on a
		/// duplicate key, so two items that produce the same key make the whole call fail. A null
		/// comparer means the default one.
		/// </summary>
		public Dictionary<TKey, TElement> qfdue<TKey, TElement>(kgbsq<T0, TKey> keySelector, kgbsq<T0, TElement> elementSelector, IEqualityComparer<TKey> comparer)
		{
			if (keySelector == null)
			{
				throw new ArgumentNullException("keySelector");
			}
			if (elementSelector == null)
			{
				throw new ArgumentNullException("elementSelector");
			}
			comparer = comparer ?? EqualityComparer<TKey>.Default;
			Dictionary<TKey, TElement> dictionary = ((!yoipz) ? new Dictionary<TKey, TElement>(caprc, comparer) : new Dictionary<TKey, TElement>(comparer));
			if (yoipz)
			{
				return dictionary;
			}
			using (kcbhf enumerator = paazz())
			{
				while (enumerator.MoveNext())
				{
					T0 current = enumerator.Current;
					TKey key = keySelector(current);
					TElement value = elementSelector(current);
					dictionary.Add(key, value);
				}
			}
			return dictionary;
		}

		/// <summary>
		/// Appends one item by chaining this view with a new one-item array. The result stays
		/// chained unless this view is empty, in which case it turns into a contiguous view over
		/// the new array.
		/// </summary>
		public urpyx<T0> drbbs(T0 element)
		{
			return new urpyx<T0>(this, new T0[1]
			{
				element
			});
		}

		/// <summary>
		/// Prepends one item; otherwise the same as drbbs.
		/// </summary>
		public urpyx<T0> qfhfv(T0 element)
		{
			return new urpyx<T0>(new T0[1]
			{
				element
			}, this);
		}

		/// <summary>
		/// Gives the same result as mhdix.
		/// </summary>
		public urpyx<T0> abqhc(urpyx<T0> other)
		{
			return mhdix(other);
		}

		public void wxfaz(Action<T0> action)
		{
			if (yoipz)
			{
				return;
			}
			using (kcbhf enumerator = paazz())
			{
				while (enumerator.MoveNext())
				{
					T0 current = enumerator.Current;
					action(current);
				}
			}
		}

		/// <summary>
		/// checked makes an overflow throw OverflowException instead of wrapping. For example,
		/// items mapping to int.MaxValue and 1 fail.
		/// </summary>
		public int ozree(kgbsq<T0, int> selector)
		{
			if (selector == null)
			{
				throw new ArgumentNullException("selector");
			}
			int num = 0;
			for (int i = 0; i < caprc; i++)
			{
				num = checked(num + selector(this[i]));
			}
			return num;
		}

		public long edwnf(kgbsq<T0, long> selector)
		{
			if (selector == null)
			{
				throw new ArgumentNullException("selector");
			}
			long num = 0L;
			for (int i = 0; i < caprc; i++)
			{
				num = checked(num + selector(this[i]));
			}
			return num;
		}

		private T0 FindFirst(kgbsq<T0, bool> predicate, bool throwIfMissing)
		{
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}
			if (yoipz)
			{
				return NoMatch(throwIfMissing);
			}
			using (kcbhf enumerator = paazz())
			{
				while (enumerator.MoveNext())
				{
					T0 current = enumerator.Current;
					if (predicate(current))
					{
						return current;
					}
				}
			}
			return NoMatch(throwIfMissing);
		}

		/// <summary>
		/// Keeps scanning after a match so that a second match can throw. An empty view fails with
		/// the no-match message, while a non-empty view with no match fails with the predicate
		/// message.
		/// </summary>
		private T0 FindSingle(kgbsq<T0, bool> predicate, bool throwIfMissing)
		{
			if (predicate == null)
			{
				throw new ArgumentNullException("predicate");
			}
			if (yoipz)
			{
				return NoMatch(throwIfMissing);
			}
			T0 result = default(T0);
			bool found = false;
			using (kcbhf enumerator = paazz())
			{
				while (enumerator.MoveNext())
				{
					T0 current = enumerator.Current;
					if (predicate(current))
					{
						if (found)
						{
							throw new InvalidOperationException(MoreThanOneMessage);
						}
						found = true;
						result = current;
					}
				}
			}
			if (!found && throwIfMissing)
			{
				throw new InvalidOperationException(NoPredicateMatchMessage);
			}
			return result;
		}

		/// <summary>
		/// Shared ending for the first, last and single lookups: throws or returns default(T0).
		/// </summary>
		private T0 NoMatch(bool throwIfMissing)
		{
			if (throwIfMissing)
			{
				throw new InvalidOperationException(NoMatchMessage);
			}
			return default(T0);
		}

		/// <summary>
		/// Creates the identity delegate on first use and caches it in the static field, one per
		/// T0. Concurrent first calls may each create a delegate, and whichever one is stored is
		/// equivalent.
		/// </summary>
		private static kgbsq<T0, T0> GetIdentitySelector()
		{
			kgbsq<T0, T0> selector = identitySelector;
			if (selector == null)
			{
				selector = item => item;
				identitySelector = selector;
			}
			return selector;
		}

		private void CheckIndex(int index)
		{
			if (index < 0 || index >= caprc)
			{
				throw new IndexOutOfRangeException("offset");
			}
		}

		/// <summary>
		/// Maps a view index to a segment and an offset within that segment's own indexing.
		/// position is start+index in the concatenation of all segments; the loop adds up segment
		/// ends until one passes position, stepping over empty segments. Example: lengths 4 and 6,
		/// start 2, index 3 give position 5; the ends are 4 then 10, so the result is segment 1 at
		/// offset 5-4=1. position must be below the total length of all segments.
		/// </summary>
		private void LocateChunk(int index, out int segmentIndex, out int segmentOffset)
		{
			int position = vhtrj + index;
			if (index == caprc)
			{
				segmentIndex = segments.Length - 1;
				segmentOffset = segments[segmentIndex].caprc - 1;
				return;
			}
			int end = 0;
			segmentIndex = -1;
			urpyx<T0> segment;
			do
			{
				segmentIndex++;
				segment = segments[segmentIndex];
				end += segment.caprc;
			}
			while (position >= end);
			int segmentLength = segment.caprc;
			int segmentStart = end - segmentLength;
			segmentOffset = position - segmentStart;
		}

		private T0 GetChained(int index)
		{
			// Keeps index inside the window, which LocateChunk needs.
			CheckIndex(index);
			int segmentIndex;
			int segmentOffset;
			LocateChunk(index, out segmentIndex, out segmentOffset);
			return segments[segmentIndex][segmentOffset];
		}

		private void SetChained(int index, T0 value)
		{
			CheckIndex(index);
			int segmentIndex;
			int segmentOffset;
			LocateChunk(index, out segmentIndex, out segmentOffset);
			segments[segmentIndex][segmentOffset] = value;
		}

		/// <summary>
		/// Succeeds when every item in the window comes from one array, in order and without gaps,
		/// and returns that array and the array index of the first item. Each covered segment is
		/// cut to the window and empty parts are skipped. Each remaining part is checked
		/// recursively, must use the same array reference and, after the first, must start where
		/// the previous part ended.
		/// </summary>
		private bool TryGetContiguous(out T0[] contiguousArray, out int? contiguousOffset)
		{
			if (ileaz)
			{
				contiguousArray = dcwdo;
				contiguousOffset = vhtrj;
				return true;
			}
			contiguousArray = null;
			contiguousOffset = null;
			int firstSegment;
			int firstOffset;
			LocateChunk(0, out firstSegment, out firstOffset);
			int lastSegment;
			int lastOffset;
			// length is above 0 here because the constructor returns early for empty windows, so
			// length-1 is a valid index.
			LocateChunk(length - 1, out lastSegment, out lastOffset);
			T0[] sharedArray = null;
			contiguousOffset = firstOffset;
			int? expectedOffset = firstOffset;
			for (int i = firstSegment; i <= lastSegment; i++)
			{
				urpyx<T0> segment = segments[i];
				if (i == firstSegment)
				{
					segment = segment.xborl(firstOffset);
				}
				if (i == lastSegment)
				{
					// When the first and last segments are the same, the segment has already been
					// cut by firstOffset, so lastOffset-firstOffset+1 items remain. Example:
					// offsets 1 and 3 keep 3 items.
					segment = ((firstSegment != lastSegment) ? segment.qqqbi(0, lastOffset + 1) : segment.qqqbi(0, lastOffset - firstOffset + 1));
				}
				if (segment.yoipz)
				{
					continue;
				}
				T0[] segmentArray;
				int? segmentOffset;
				if (!segment.TryGetContiguous(out segmentArray, out segmentOffset) || (sharedArray != null && sharedArray != segmentArray) || (i != firstSegment && segment.vhtrj != expectedOffset))
				{
					contiguousArray = null;
					contiguousOffset = null;
					return false;
				}
				sharedArray = segmentArray;
				contiguousArray = segmentArray;
				if (i == firstSegment)
				{
					contiguousOffset = segmentOffset;
					expectedOffset = segmentOffset;
				}
				int segmentLength = segment.caprc;
				// expectedOffset moves to the end of this part in the array. Example: start 2 and
				// length 3 set it to 5.
				expectedOffset = (expectedOffset.HasValue ? new int?(expectedOffset.GetValueOrDefault() + segmentLength) : ((int?)null));
			}
			return true;
		}

		private static void ThrowNoContiguousBuffer()
		{
			throw new InvalidOperationException(NoContiguousBufferMessage);
		}
	}
}
