namespace Rebex
{
	/// <summary>
	/// Views over plain arrays, and back: none of these copy unless they say so.
	/// </summary>
	internal static class ArrayViewArrayExtensions
	{
		/// <summary>
		/// Views the whole array.
		/// </summary>
		public static ArrayView<T> AsArrayView<T>(this T[] array)
		{
			return new ArrayView<T>(array);
		}

		/// <summary>
		/// Views the whole array; same as <see cref="AsArrayView{T}"/>.
		/// </summary>
		public static ArrayView<T> Slice<T>(this T[] array)
		{
			return new ArrayView<T>(array);
		}

		/// <summary>
		/// Views the array from offset to its end.
		/// </summary>
		public static ArrayView<T> Slice<T>(this T[] array, int offset)
		{
			return new ArrayView<T>(array, offset);
		}

		/// <summary>
		/// Views count items of the array from offset.
		/// </summary>
		public static ArrayView<T> Slice<T>(this T[] array, int offset, int count)
		{
			return new ArrayView<T>(array, offset, count);
		}

		/// <summary>
		/// Returns the array behind the view when the view spans all of it, else a new array with the view's items.
		/// </summary>
		public static T[] AsArray<T>(this ArrayView<T> view)
		{
			return view.CoalesceToArray();
		}
	}
}
