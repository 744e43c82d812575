namespace blhug {
	/// <summary>
	/// An async callback that takes an ArraySegment&lt;T&gt; and returns an int.
	/// </summary>
	internal delegate System.Threading.Tasks.Task<int> SegmentReadCallback<T>(System.ArraySegment<T> segment);
}
